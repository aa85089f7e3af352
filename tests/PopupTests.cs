/*
 * Checks that PopupDefaultContentA sets its height from the message's line count and from whether
 * a title is shown. It also checks that pressing OK destroys the popup before the OK callback
 * runs.
 */
using UnityEngine;
using Xunit;
using Scripts.Home.PopContent;
using Scripts.Manager;

public class PopupTests
{
    [Fact]
    public void PopupSizesItselfByTheMessageAndClosesBeforeItsCallback()
    {
        Home.Load();
        PopupDefaultContentA popup = null;
        bool okRan = false;
        RefManager.pageManager.PushPopupPage("Title", "one\ntwo\nthree", () =>
        {
            okRan = true;
            // popup is set after PushPopupPage returns, so when OK fires this holds only if Unity
            // has already destroyed the component, which then compares equal to null.
            Assert.True(popup == null);
        }, null, "OK", "Cancle");
        popup = HomeScene.NewestPopup().GetComponent<PopupDefaultContentA>();
        // Three lines of 14: 800 + (42 - 100).
        Assert.Equal(742, popup.GetComponent<RectTransform>().sizeDelta.y);
        Assert.True(popup.cancleBtn.gameObject.activeSelf);
        popup.okBtn.onClick.Invoke();
        Assert.True(okRan);

        // Loaded straight from the prefab rather than through PushPopupPage, so the sizing and
        // hidden parts checked below come from InitData alone.
        popup = RefManager.resourceManager.LoadPrefab<PopupDefaultContentA>("PopupContents/PopupDefaultContentA");
        popup.InitData(null, "", "one line");
        // No title: 600 + (14 - 100), the message moved up into the title's place.
        Assert.Equal(514, popup.GetComponent<RectTransform>().sizeDelta.y);
        Assert.Equal(new Vector2(0, 100), popup.message.rectTransform.anchoredPosition);
        Assert.False(popup.title.gameObject.activeSelf);
        Assert.False(popup.cancleBtn.gameObject.activeSelf);
    }
}
