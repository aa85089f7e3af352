/*
 * Runs the home screen's sound and tweet buttons, both registered through ActionManager so that
 * its allow lists can block them. The sound button opens the settings popup. The tweet button
 * confirms with the player, then captures the screen and posts it through TwitterAPI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Scripts.Manager;
using Scripts.Home.PopContent;
using Twitter;


namespace Scripts.Home
{
    public class HomePage : MonoBehaviour
    {
        public Button twitterBtn;
        public Button soundBtn;


        void Awake()
        {
            RefManager.actionManager.ButtonClick(twitterBtnOnClick, twitterBtn);
            RefManager.actionManager.ButtonClick(soundBtnOnClick, soundBtn);
            InitPrefab();
        }



        public void InitPrefab()
        {
            // The sound icon follows the player's BGM mute flag only when this runs, which happens
            // in Awake.
            ChangeSoundImg();
        }

        private void soundBtnOnClick()
        {
            SettingPopupContent settingPopup = RefManager.resourceManager.LoadPrefab<SettingPopupContent>("PopupContents/SettingPopupContent");
            // InitData must run before the push so that the popup shows the player's stored
            // settings.
            settingPopup.InitData();
            RefManager.pageManager.PushPopupPage(settingPopup.gameObject);
        }
        private void ChangeSoundImg()
        {
            if (RefManager.player.bgmMute)
            {
                soundBtn.GetComponent<Image>().sprite = RefManager.resourceManager.LoadLocalSprite("Home/sound_off");
            }
            else
            {
                soundBtn.GetComponent<Image>().sprite = RefManager.resourceManager.LoadLocalSprite("Home/sound_on");
            }
        }

        private void twitterBtnOnClick( )
        {
            // CheckTokenStatus starts the authorization flow and returns false when no login is
            // stored, so the first tap shows no popup.
            if (TwitterAPI.Instance.CheckTokenStatus())
            {
                RefManager.pageManager.PushPopupPage("要发布截图吗？", "スクリーンショットを投稿しますか？",
                        () =>
                        {
                            
                            StartCoroutine(ScreenShot());
                            RefManager.battleManager.AddSpeedUp(30);
                        }, () =>
                        {

                        }, "OK", "Cancle");
            }

        }

        System.Collections.IEnumerator ScreenShot()
        {

            // 等待渲染线程结束   
            yield return new WaitForEndOfFrame();

            // ReadPixels needs the finished frame, hence the end-of-frame wait; the whole screen
            // goes into a non-mipmapped RGB24 texture.
            Texture2D screenShot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            screenShot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, false);
            screenShot.Apply();

            // The format gets deadCount plus one, so a count of 4 is posted as "5".
            TwitterAPI.Instance.PostTwitter(string.Format(RefManager.lanManager.Text(LanguageJP.Home_Twitter_DefStr_Txt), (RefManager.player.deadCount + 1).ToString()), (success) =>
            {

            }, screenShot.EncodeToPNG());
            // EncodeToPNG has already copied the pixels into a byte array, so the texture can be
            // freed at once.
            Destroy(screenShot);
        }



    }
}
