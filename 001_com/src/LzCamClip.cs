/*
 * Narrows the camera viewport, centered, to `width` pixels of the parent panel's screen size when
 * enabled, and restores the full viewport on disable.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class LzCamClip : MonoBehaviour {
	public bool execInEditMode;
	public int width = 720;
	
	void OnEnable() {
		if (!execInEditMode && !Application.isPlaying) return; 

		var wsize = GetWindowSize();
		if (wsize.x > width) {
			var diff= wsize.x - width;
			// For a 1080 wide screen: margin 1/3, giving rect x 1/6 and width 2/3.
			var margin = diff/wsize.x;
			GetComponent<Camera>().rect = new Rect(margin*0.5f, 0, 1-margin, 1);
		}
	}

	void OnDisable() {
		GetComponent<Camera>().rect = new Rect(0,0,1,1);
	}

	private Vector2 GetWindowSize() {
		return GetComponentInParent<UIPanel>().GetScreenSize();
	}
}
