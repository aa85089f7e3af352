/*
 * Checks ScrollViewCon's grid setup and paging. InitData sets a fixed column count and equal
 * spacing, parents the items under the content, and hides both scrollbars when everything fits.
 * The callback given to InitPage fires only when the view is scrolled near the bottom. ClearObject
 * destroys every item rather than just detaching it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Scripts.Common.Prefabs;

public class ScrollViewConTests
{
    [Fact]
    public void GridSpreadsTheItemsEvenlyAndPagesAtTheBreakPoint()
    {
        Home.Load();
        ScrollViewCon scroll = ScrollViewCon.CreateScrollView(new Vector2(20, 20), Vector2.zero);
        var items = new List<GameObject> { new GameObject("1"), new GameObject("2"), new GameObject("3") };
        scroll.InitData(new Vector2(20, 20), Vector2.zero, new Vector2(0, 1), 3, items);

        Assert.Equal(GridLayoutGroup.Constraint.FixedColumnCount, scroll.scrollContent.constraint);
        Assert.Equal(3, scroll.scrollContent.constraintCount);
        // Content 100 wide, three cells of 20: (100 - 60) / 4.
        Assert.Equal(new Vector2(10, 10), scroll.scrollContent.spacing);
        Assert.All(items, item => Assert.Same(scroll.scrollContent.transform, item.transform.parent));
        Assert.False(scroll.scrollBarVer.gameObject.activeSelf);
        Assert.False(scroll.scrollBarHor.gameObject.activeSelf);

        var pages = new List<int>();
        scroll.InitPage(pages.Add);
        // The page callback below receives 3, the loadedCount set here.
        scroll.loadedCount = 3;
        // A frame runs before the scroll events are sent, so the view's setup takes effect first.
        Engine.RunFrames();
        ScrollRect scrollRect = scroll.GetComponent<ScrollRect>();
        // Near the top (1) nothing loads; near the bottom (0) the next page does.
        scrollRect.onValueChanged.Invoke(new Vector2(0, 0.9f));
        Assert.Empty(pages);
        scrollRect.onValueChanged.Invoke(new Vector2(0, 0.1f));
        Assert.Equal(new[] { 3 }, pages);

        scroll.ClearObject();
        Assert.Equal(0, scroll.scrollContent.transform.childCount);
        // Unity's destroyed GameObjects compare equal to null, so this checks destruction, not
        // just removal from the content.
        Assert.True(items.All(item => item == null));
    }
}
