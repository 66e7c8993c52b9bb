/*
 * A popup with no contents: the window's CLOSE callback closes it, GetContents calls its callback
 * at once so opening is never held up, and the other lifecycle hooks do nothing.
 */
using valvanor.ngui;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class EmptyPopup : PopupBase {
  protected override void Init(UIWindow window) {
    window.AddCallback(CLOSE, Close);
  }

  protected override void PreOpen() {
  }

  protected override void PreClose() {
  }

  protected override void PostOpen() {
  }

  protected override void SetContentsLazy() {
  }

  protected override void GetContents(object seed, System.Action callback) {
    callback();
  }

  protected override void SetContents() {
  }

  protected override void PostClose() {
  }

  protected override void OnFocusImpl(bool focus, object triggerObj) {
  }
}
