/*
 * Edits the player's BGM, sound-effect and push-notification settings through a popup. InitData
 * copies the current values into three temporaries and shows them, and each toggle flips only its
 * temporary. Yes writes all three back to the player and re-applies muting, while No closes
 * without saving. InitData must be called before the popup is shown, or the buttons keep their
 * prefab look.
 */
using UnityEngine;
using UnityEngine.UI;
using Scripts.Manager;

namespace Scripts.Home.PopContent
{
    public class SettingPopupContent : MonoBehaviour
    {
        public Button bgmBtn;
        public Button seBtn;
        public Button pushBtn;
        public Button yesBtn;
        public Button noBtn;

        /// <summary>
        /// Pending values, separate from the player, so that No can discard every toggle made since
        /// InitData.
        /// </summary>
        private bool bgmTmp;
        private bool seTmp;
        private bool pushTmp;


        // Use this for initialization
        void Awake()
        {
            RefManager.actionManager.ButtonClick(BGMBtnOnClick, bgmBtn);
            RefManager.actionManager.ButtonClick(SEBtnOnClick, seBtn);
            RefManager.actionManager.ButtonClick(PushBtnOnClick, pushBtn);
            RefManager.actionManager.ButtonClick(YesBtnOnClick, yesBtn);
            RefManager.actionManager.ButtonClick(NoBtnOnClick, noBtn);

        }

        public void InitData()
        {
            bgmTmp = RefManager.player.bgmMute;
            seTmp = RefManager.player.seMute;
            pushTmp = RefManager.player.pushNoti;

            ONOFFBtnInit(bgmBtn, bgmTmp);
            ONOFFBtnInit(seBtn, seTmp);

            // pushNoti is true when enabled, the opposite sense of the mute flags, so it is
            // negated to get the isOff display value.
            ONOFFBtnInit(pushBtn, !pushTmp);

        }

        private void BGMBtnOnClick()
        {
            // Flips the pending value only; nothing reaches the player until Yes.
            bgmTmp = bgmTmp ? false : true;
            ONOFFBtnInit(bgmBtn, bgmTmp);
        }

        private void SEBtnOnClick()
        {
            seTmp = seTmp ? false : true;
            ONOFFBtnInit(seBtn, seTmp);
        }

        private void PushBtnOnClick()
        {
            pushTmp = pushTmp ? false : true;
            // Negated for display for the same reason as in InitData, so that ON still means
            // notifications enabled.
            ONOFFBtnInit(pushBtn, !pushTmp);
        }

        private void YesBtnOnClick()
        {
            RefManager.player.bgmMute = bgmTmp;
            RefManager.player.seMute = seTmp;
            RefManager.player.pushNoti = pushTmp;
            // Turning notifications off also removes any already scheduled local notifications;
            // turning them on schedules nothing here.
            if (!RefManager.player.pushNoti)
            {
                SDKTool.Instance.RemoveLocalNotification();
            }
            // Called after the flags are written so that the audio side reads the new mute values.
            RefManager.audioManager.ReCheckMute();

            RefManager.pageManager.PopPopupPage();
        }
        private void NoBtnOnClick()
        {
            // Leaves the player's settings untouched, so every pending toggle is dropped.
            RefManager.pageManager.PopPopupPage();
        }

        /// <summary>
        /// isOff true shows the "no" sprites and the OFF label; false shows "yes" and ON.
        /// </summary>
        private void ONOFFBtnInit(Button btn, bool isOff)
        {
            if (isOff)
            {
                btn.image.sprite = RefManager.resourceManager.LoadLocalSprite("Home/button_no");
                // A fresh SpriteState replaces the whole state, so only the pressed sprite is set
                // and the other state sprites are empty.
                SpriteState ss = new SpriteState();
                ss.pressedSprite = RefManager.resourceManager.LoadLocalSprite("Home/button_no_on");
                btn.spriteState = ss;
                btn.GetComponentInChildren<Text>().text = "OFF";
            }
            else
            {
                btn.image.sprite = RefManager.resourceManager.LoadLocalSprite("Home/button_yes");
                SpriteState ss = new SpriteState();
                ss.pressedSprite = RefManager.resourceManager.LoadLocalSprite("Home/button_yes_on");
                btn.spriteState = ss;
                btn.GetComponentInChildren<Text>().text = "ON";
            }

        }
    }
}
