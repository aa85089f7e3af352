/*
 * Drives the Twitter login and tweet flow from the home page's Twitter button, starting from the
 * PlayerPrefs that Home.Load clears. A return string without oauth_token leaves the status false.
 * One with both oauth_token and oauth_verifier completes login, fires twitterLoginSuccess and
 * stores the four user keys. Once logged in, the button's popup posts a single screenshot tweet on
 * OK and nothing on Cancel.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Scripts.Home;
using Scripts.Home.PopContent;
using Scripts.Manager;

public class TwitterTests
{
    [Fact]
    public void LoginGetsTheAccessTokenOnlyForAWellFormedReturn()
    {
        GameObject screen = Home.Load();
        bool loginSucceeded = false;
        TwitterAPI.Instance.twitterLoginSuccess = () => loginSucceeded = true;
        int children = screen.transform.childCount;

        screen.GetComponent<HomePage>().twitterBtn.onClick.Invoke();
        Engine.RunFrames();
        // Before login, the button adds no child to the screen, so no popup appears.
        Assert.Equal(children, screen.transform.childCount);

        TwitterAPI.Instance.AuthorizationSuccess("oauth_verifier=v");
        Engine.RunFrames();
        Assert.False(TwitterAPI.Instance.GetStatus());

        TwitterAPI.Instance.AuthorizationSuccess("oauth_token=t&oauth_verifier=v");
        Engine.RunFrames();
        Assert.True(TwitterAPI.Instance.GetStatus());
        Assert.True(loginSucceeded);
        foreach (string key in new[] { "TwitterUserID", "TwitterUserScreenName", "TwitterUserToken", "TwitterUserTokenSecret" })
        {
            Assert.NotEqual("", PlayerPrefs.GetString(key));
        }
    }

    [Fact]
    public void OkPostsTheScreenshotWithTheNextLifeAndCancelPostsNothing()
    {
        HomePage home = Home.Load().GetComponent<HomePage>();
        home.twitterBtn.onClick.Invoke();
        Engine.RunFrames();
        TwitterAPI.Instance.AuthorizationSuccess("oauth_token=t&oauth_verifier=v");
        Engine.RunFrames();
        // Posts made during login setup are cleared, so only the tweet from this button press is
        // counted.
        Twitter.API.Posted.Clear();
        RefManager.player.deadCount = 4;

        home.twitterBtn.onClick.Invoke();
        HomeScene.NewestPopup().GetComponent<PopupDefaultContentA>().okBtn.onClick.Invoke();
        Engine.RunFrames(2);

        var tweet = Assert.Single(Twitter.API.Posted);
        // deadCount 4 puts 5 into the text, one more than the deaths so far.
        Assert.Equal(string.Format(LanguageJP.Home_Twitter_DefStr_Txt, 5), tweet.Text);
        // The attached image starts like a PNG file.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, tweet.Image.Take(4));
        // A successful post sets speedUpTime to 30; the Cancel path below neither adds a tweet nor
        // changes this value.
        Assert.Equal(30, RefManager.battleManager.speedUpTime);

        home.twitterBtn.onClick.Invoke();
        HomeScene.NewestPopup().GetComponent<PopupDefaultContentA>().cancleBtn.onClick.Invoke();
        Engine.RunFrames(2);

        Assert.Single(Twitter.API.Posted);
        Assert.Equal(30, RefManager.battleManager.speedUpTime);
    }
}
