/*
 * Checks that ActionManager's allow list filters button clicks. With no entries, every registered
 * button runs its callback. After AddAllowBtn, only the listed button runs. After SetAllowBtn,
 * only the button matched by name runs, followed by the entry's callback.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Scripts.Manager;

public class ActionManagerTests
{
    [Fact]
    public void AllowListsLetOnlyTheListedButtonsRun()
    {
        Home.Load();
        ActionManager actions = RefManager.actionManager;
        var clicks = new List<string>();
        Button a = new GameObject("a").AddComponent<Button>();
        Button b = new GameObject("b").AddComponent<Button>();
        actions.ButtonClick(() => clicks.Add("a"), a);
        actions.ButtonClick(() => clicks.Add("b"), b);

        a.onClick.Invoke();
        b.onClick.Invoke();
        Assert.Equal(new[] { "a", "b" }, clicks);

        clicks.Clear();
        // The entry's callback is null, yet a still runs its own handler, while b, being unlisted,
        // is dropped.
        actions.AddAllowBtn(new KeyValuePair<Button, ActionManager.BtnCallBack>(a, null));
        a.onClick.Invoke();
        b.onClick.Invoke();
        Assert.Equal(new[] { "a" }, clicks);

        clicks.Clear();
        // This entry is keyed by the GameObject name "b", and a, which was allowed before, no
        // longer runs: b's own handler fires first, then the entry's callback.
        actions.SetAllowBtn(new KeyValuePair<string, ActionManager.BtnCallBack>("b", () => clicks.Add("allowed b")));
        a.onClick.Invoke();
        b.onClick.Invoke();
        Assert.Equal(new[] { "b", "allowed b" }, clicks);
    }
}
