using input.ex;
using UnityEngine;
using Xunit;

// A popup of the sources opens through PopupManager from its view, a
// click on its button runs the popup's handler, and the popup closes and calls back.
[Collection("UnityEngine")]
public class PopupManagerTests
{
    public PopupManagerTests()
    {
        EngineLoop.Reset();
    }

    [Fact]
    public void AMessagePopupOpensThroughThePopupManagerAndItsOkButtonClosesIt()
    {
        var manager = (PopupManager)EngineLoop.CreatePlaceholder("PopupManager", typeof(PopupManager));
        var popup = (MessagePopup)manager.GetInstance(typeof(MessagePopup).Name);

        MessagePopup closed = null;
        MessagePopup.Open("Title", "Text", "OK", p => closed = p);
        Assert.False(popup.IsVisible());
        Assert.True(EngineLoop.RunFrames(30, popup.IsVisible));
        Assert.Equal("Text", popup.message.text);
        Assert.Same(popup, InputListenerStack.Instance.GetStackTop());

        UICamera.Notify(popup.GetButtonObject(MessagePopup.OK), "OnClick", null);
        Assert.True(EngineLoop.RunFrames(30, () => closed != null));
        Assert.Same(popup, closed);
        Assert.True(closed.IsOk());
        Assert.False(popup.IsVisible());
        Assert.NotSame(popup, InputListenerStack.Instance.GetStackTop());
    }
}
