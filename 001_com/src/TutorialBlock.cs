/*
 * Switches input to the tutorial UICamera: SetVisible enables it, disables every other UICamera
 * found and routes unhandled touches here through fallThrough. The camera list is cached until a
 * level loads.
 */
using UnityEngine;

public class TutorialBlock : MonoBehaviour {
    private UICamera[] cams;
	public UICamera tutorialCam;
	public UIButton fakeButton;
	private UIButton actualButton;
	
	public void SetVisible(bool visible) {
		if (cams == null) {
			cams = GameObject.FindObjectsOfType<UICamera>();
		}
		tutorialCam.enabled = visible;
		UICamera.fallThrough = visible ? this.gameObject : null;
		foreach(var cam in cams){
			if (cam != tutorialCam) cam.enabled = !visible;
		}
	}
	
	void OnLevelWasLoaded(int level){
		cams = null;
	}

	[valvanor.type.NoObfuscate]
	public void OnFakeButton(){
		// Forwards a click to actualButton when set, then releases the block.
		if (actualButton != null) actualButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		SetVisible(false);
	}
	
	void OnClick(){
		Debug.Log("Fall Through");
	}
}
