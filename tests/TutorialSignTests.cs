/*
 * Checks the tutorial sign on the home screen: it is parented to the MainScreen object and placed
 * at the given position, then its tap effect grows and hides while the finger jumps to (80, -45)
 * and slides back to the origin frame by frame.
 */
using UnityEngine;
using Xunit;
using Scripts.Home.Tutorial;

public class TutorialSignTests
{
    [Fact]
    public void FingerTapsThenSlidesBack()
    {
        GameObject screen = Home.Load();
        TutorialSign sign = TutorialSign.Create();
        Assert.Same(screen.transform, sign.transform.parent);
        sign.InitData(new Vector2(10, 20));
        Assert.Equal(new Vector2(10, 20), sign.GetComponent<RectTransform>().anchoredPosition);

        // The effect grows 0.05 a frame from 0.5 until it reaches 2: 31 frames, as float sums fall short at 30.
        Engine.RunFrames(31);
        Assert.True(sign.effectRect.activeSelf);
        // The upper bound allows one step of 0.05 past 2.
        Assert.InRange(sign.effectRect.transform.localScale.x, 2f, 2.05f);
        Engine.RunFrames();
        Assert.False(sign.effectRect.activeSelf);
        // sqrt(80² + 45²) = sqrt(8425) ≈ 91.8.
        Assert.Equal(new Vector2(80, -45), sign.fingerRect.anchoredPosition);

        // 91.8 away, one a frame.
        Engine.RunFrames(91);
        Assert.NotEqual(Vector2.zero, sign.fingerRect.anchoredPosition);
        Engine.RunFrames();
        // The 92nd frame covers the last 0.8 and lands on zero.
        Assert.Equal(Vector2.zero, sign.fingerRect.anchoredPosition);
    }
}
