/*
 * Mirrors onto this object's UIWidget the color of the UIWidget on obj, copying it in Update
 * whenever it differs from the last color seen, which Start seeds from this widget.
 */
using UnityEngine;
using valvanor.ngui;
using UnityEngine.Sprites;

/// <summary>
/// 대상 오브젝트의 색상을 추적해서 따르게함 
/// </summary>
public class ButtonTracker : MonoBehaviour {
  public GameObject obj;
  UIButtonColor.State mObj_state;
  Color mCurrentColor;

  void Start() {
    mCurrentColor = gameObject.GetComponent<UIWidget>().color;
  }

  void Update() {
    if(mCurrentColor != obj.GetComponent<UIWidget>().color) {
      mCurrentColor = obj.GetComponent<UIWidget>().color;
      gameObject.GetComponent<UIWidget>().color = mCurrentColor;
    }
  }
}
