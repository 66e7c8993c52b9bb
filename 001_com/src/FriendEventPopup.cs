/*
 * Opens an event popup with no data of its own: the lifecycle hooks are empty, and GetContents
 * calls back at once so opening is not held up.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;

public class FriendEventPopup : PopupBase {
    protected override void PostOpen() {
    }
    protected override void PreClose() {
    }
    protected override void Init(UIWindow window) {
    }
    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }
    protected override void PreOpen() {
    }
    protected override void PostClose() {
    }
    protected override void GetContents(object seed,System.Action callback){
        callback.Call();
    }

    protected override void SetContents() {
    }
    protected override void SetContentsLazy() {
    }
    public static void Open() {
        PopupManager.Open<FriendEventPopup>();
    }
}
