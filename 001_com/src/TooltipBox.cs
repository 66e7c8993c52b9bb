/*
 * Shows a tooltip panel with a fade-in, then lets a button dismiss it with a fade-out, after which
 * the stored callback runs. The button is visible only between the end of the fade-in and the
 * click.
 */
using System;
using UnityEngine;

public class TooltipBox : MonoBehaviour {
  public GameObject obj;
  public Animation anim;
  public UIButton btn;
  public Action callbackNext;
  public UITexture texFocus;
  public UIBorderExtender focus_ex;
  public Transform trans;

  void OnEnable() {
    btn.SetCallback(new EventDelegate.Callback(OnBtn), false);
    btn.gameObject.SetActive(false);
    obj.SetActiveEx(false);
  }

  internal void Set(Action callback, Transform form = null) {
    if (form != null) {
      Vector2 size = gameObject.GetScreenSize();
      // Places the box from the given transform's local position, measured against half the screen
      // size, with y mirrored.
      transform.SetLocalPositionX(size.x / 2 - form.transform.localPosition.x);
      transform.SetLocalPositionY(-(size.y / 2 + form.transform.localPosition.y));
    }

    if (trans != null && texFocus != null && focus_ex != null) {
      texFocus.SetRect(0, 0, (float)(focus_ex.centerSize.x + 46), (float)(focus_ex.centerSize.y + 38));
      trans.SetLocalPositionX(0);
      trans.SetLocalPositionY(0);
    }
    obj.SetActiveEx(true);
    callbackNext = callback;
    // The button appears only when the fade-in ends, so it cannot be pressed mid-animation.
    anim.PlayEx("obj_alpha_on", s => { btn.gameObject.SetActive(true); });
  }

  internal void OnBtn() {
    btn.gameObject.SetActive(false);
    anim.PlayEx("obj_alpha_off", s => {
      obj.SetActiveEx(false);
      callbackNext.Call();
    });
  }

  internal bool IsActiveBox() {
    return obj.activeSelf && btn.gameObject.activeSelf;
  }
}
