/*
 * Keeps a button and an ObjSwitch in step, and assigning a callback turns both on.
 */
using UnityEngine;
using valvanor.scene;

public class BtnObjSwitch : MonoBehaviour {
	public UIButton btn;
	public ObjSwitch obj_switch;
	public void SetCallback(EventDelegate.Callback callback) {
		UIButtonEx.SetCallback(btn, callback, false);
		SetButtonActive(true);
	}
	public void SetButtonActive(bool active) {
		UIButtonEx.SetButtonActive(btn, active, true);
		obj_switch.Set(active);
	}
}
