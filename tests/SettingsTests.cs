/*
 * Checks the settings popup opened from the home sound button. Each toggle flips its label and
 * sprite only inside the popup. No closes the popup and leaves the player untouched. Yes writes
 * the bgm, sound-effect and push flags back to the player and mutes the audio sources to match.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Scripts.Home;
using Scripts.Home.PopContent;
using Scripts.Manager;

public class SettingsTests
{
    [Fact]
    public void YesCommitsTheFlagsAndNoKeepsThePlayer()
    {
        HomePage home = Home.Load().GetComponent<HomePage>();
        Assert.Equal("Home/sound_on", home.soundBtn.image.sprite.name);
        RefManager.player.bgmMute = true;
        // InitPrefab reads the player again, so the home button's sprite switches to sound_off
        // once bgmMute is set.
        home.InitPrefab();
        Assert.Equal("Home/sound_off", home.soundBtn.image.sprite.name);

        home.soundBtn.onClick.Invoke();
        SettingPopupContent settings = HomeScene.NewestPopup().GetComponent<SettingPopupContent>();
        Assert.Equal("OFF", settings.bgmBtn.GetComponentInChildren<Text>().text);
        Assert.Equal("ON", settings.seBtn.GetComponentInChildren<Text>().text);
        Assert.Equal("ON", settings.pushBtn.GetComponentInChildren<Text>().text);
        settings.bgmBtn.onClick.Invoke();
        // The popup now shows bgm as ON, while the player still has bgmMute true until Yes is
        // pressed.
        Assert.Equal("ON", settings.bgmBtn.GetComponentInChildren<Text>().text);
        Assert.Equal("Home/button_yes", settings.bgmBtn.image.sprite.name);
        settings.noBtn.onClick.Invoke();
        Assert.True(settings == null);
        Assert.True(RefManager.player.bgmMute);

        // A fresh popup starts from the player's values again (bgm off, se and push on), so the
        // three clicks give bgm on, se muted and push off.
        home.soundBtn.onClick.Invoke();
        settings = HomeScene.NewestPopup().GetComponent<SettingPopupContent>();
        settings.bgmBtn.onClick.Invoke();
        settings.seBtn.onClick.Invoke();
        settings.pushBtn.onClick.Invoke();
        settings.yesBtn.onClick.Invoke();

        Assert.False(RefManager.player.bgmMute);
        Assert.True(RefManager.player.seMute);
        Assert.False(RefManager.player.pushNoti);
        Assert.False(RefManager.audioManager.bgmSource.mute);
        Assert.True(RefManager.audioManager.seSource.mute);
        Assert.True(settings == null);
    }
}
