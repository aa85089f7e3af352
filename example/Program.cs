// The start: plays Unity's part for the home screen. It loads the home scene, runs frames and taps
// as a player would, printing what comes back after each step.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Scripts.Home;
using Scripts.Home.PopContent;
using Scripts.Manager;

GameObject screen = HomeScene.Load();
HomePage home = screen.GetComponent<HomePage>();

Console.WriteLine("Tap the Twitter button, logged out:");
home.twitterBtn.onClick.Invoke();
Engine.RunFrames(2);

TwitterAPI.Instance.AuthorizationSuccess("oauth_token=from-page&oauth_verifier=example-verifier");
Engine.RunFrames(2);
Console.WriteLine("Back from the authorization page, logged in: " + TwitterAPI.Instance.GetStatus());

RefManager.player.deadCount = 2;
home.twitterBtn.onClick.Invoke();
PopupDefaultContentA popup = HomeScene.NewestPopup().GetComponent<PopupDefaultContentA>();
Console.WriteLine("Popup: " + popup.title.text + " / " + popup.message.text);
popup.okBtn.onClick.Invoke();
Engine.RunFrames(2);
foreach (var tweet in Twitter.API.Posted)
{
    Console.WriteLine("Posted: " + tweet.Text + " with a PNG of " + tweet.Image.Length + " bytes");
}
Console.WriteLine("Speed-up time: " + RefManager.battleManager.speedUpTime);

home.soundBtn.onClick.Invoke();
SettingPopupContent settings = HomeScene.NewestPopup().GetComponent<SettingPopupContent>();
settings.bgmBtn.onClick.Invoke();
settings.yesBtn.onClick.Invoke();
Console.WriteLine("Settings, BGM then Yes: bgmMute " + RefManager.player.bgmMute + ", seMute " + RefManager.player.seMute
    + ", pushNoti " + RefManager.player.pushNoti + "; BGM source mute " + RefManager.audioManager.bgmSource.mute
    + ", SE source mute " + RefManager.audioManager.seSource.mute);

/// <summary>
/// The home scene as Unity would load it: one object tagged MainScreen holding the managers and the page.
/// </summary>
public static class HomeScene
{
    public static GameObject Load()
    {
        SceneManager.LoadScene("Home");
        GameObject screen = Resources.MakePlaceholder("MainScreen", typeof(ActionManager), typeof(LanManager), typeof(ResourceManager),
            typeof(PageManager), typeof(AudioManager), typeof(BattleManager), typeof(Body), typeof(HomePage));
        screen.tag = "MainScreen";
        screen.SetActive(true);
        Engine.RunFrames();
        return screen;
    }

    public static Transform NewestPopup()
    {
        Transform pages = RefManager.pageManager.transform;
        return pages.GetChild(pages.childCount - 1);
    }
}
