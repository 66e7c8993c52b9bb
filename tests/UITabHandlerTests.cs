/*
 * Builds a tab handler with two child tabs and checks that Open activates the first one. A click
 * on the second tab's button must wait for the move callback's continuation before switching.
 * Calling that continuation switches the active tab, toggles both tabs' objects and notifies the
 * change callback.
 */
using System;
using UnityEngine;
using valvanor.ngui;
using Xunit;

[Collection("UnityEngine")]
public class UITabHandlerTests
{
    /// <summary>
    /// Creates a tab of type T as a child of parent and gives it a button on a separate object.
    /// </summary>
    static T AddTab<T>(Transform parent, string name) where T : UITab
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent, false);
        var tab = go.AddComponent<T>();
        var button = new GameObject(name + "_btn");
        tab.tabButton = button.AddComponent<UIButton>();
        return tab;
    }

    [Fact]
    public void AClickOnATabsButtonOpensItOnceTheMoveCallbackLetsIt()
    {
        EngineLoop.Reset();
        var handler = new GameObject("tabs").AddComponent<UITabHandler>();
        var empty = AddTab<EmptyTab>(handler.transform, "empty_tab");
        var train = AddTab<TrainTab>(handler.transform, "train_tab");
        UITab changedTo = null;
        handler.Init(null);
        handler.AddCallback(t => changedTo = t);
        // Open activates the first tab added, empty_tab, and deactivates the other.
        handler.Open();
        Assert.Same(empty, handler.GetActiveTab());
        Assert.True(empty.gameObject.activeSelf);
        Assert.False(train.gameObject.activeSelf);

        Action held = null;
        // The callback keeps the continuation instead of calling it, so the click alone must not
        // change the active tab.
        handler.SetTabMoveCallback((tab, proceed) => held = proceed);
        train.tabButton.gameObject.SendMessage("OnClick");
        Assert.Same(empty, handler.GetActiveTab());

        // Calling the held continuation completes the switch, and only then does the change
        // callback see train.
        held();
        Assert.Same(train, handler.GetActiveTab());
        Assert.Same(train, changedTo);
        Assert.False(empty.gameObject.activeSelf);
        Assert.True(train.gameObject.activeSelf);
    }
}
