/*
 * Checks Body's hundred-frame background cross-fade in both directions, and that DrawLine leaves
 * GUI.color white.
 */
using UnityEngine;
using Xunit;
using Scripts.Home;
using Scripts.Manager;

public class BodyTests
{
    [Fact]
    public void BackgroundsCrossFadeOverAHundredFrames()
    {
        Home.Load();
        Body body = RefManager.body;
        body.ChangeBG(0);
        Engine.RunFrames(50);
        // After 50 of 100 frames, bg1 is half faded.
        Assert.Equal(0.5f, body.bg1.color.a, 3);
        Engine.RunFrames(50);
        Assert.Equal(0f, body.bg1.color.a, 3);
        Assert.Equal(1f, body.bg2.color.a, 3);

        // ChangeBG(1) fades the other way, ending with bg1 fully shown and bg2 hidden.
        body.ChangeBG(1);
        Engine.RunFrames(100);
        Assert.Equal(1f, body.bg1.color.a, 3);
        Assert.Equal(0f, body.bg2.color.a, 3);

        body.DrawLine(Vector2.zero, new Vector2(10, 10), new Color(1, 0, 0, 1), 2);
        Assert.Equal(Color.white, GUI.color);
    }
}
