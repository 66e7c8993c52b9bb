/*
 * Draws an outline copy of a UITexture. Start adds a disabled child texture that uses an outline
 * shader, and SetOutlineVisible turns it on and copies the source's texture, size and depth. A
 * selected flag keeps it on through hover and press changes.
 */
using UnityEngine;
using valvanor.ngui;

[RequireComponent(typeof(UITexture))]
public class UITextureOutline : MonoBehaviour {
	private UITexture src;
	private UITexture outline;
	private bool selected;

	void Start() {
		src = GetComponent<UITexture>();
		CreateOutline();
	}
	
	private void CreateOutline() {
		GameObject go = gameObject.CreateChild("outline");
		outline = go.AddComponent<UITexture>();
		outline.shader = Shader.Find("Unlit/Transparent Colored Outline");
		outline.enabled = false;
	}
	
	public void Select(bool sel) {
		selected = sel;
		SetOutlineVisible(sel);
	}
	
	void OnHover(bool isOver) {
		SetOutlineVisible(isOver || selected);
	}
	
	void OnPress(bool press) {
		SetOutlineVisible(press || selected);
	}
	
	public void SetOutlineVisible(bool visible) {
		// Calls made before Start has created the child do nothing, so a Select made that early is
		// stored but not shown until the next hover or press.
		if (outline == null) return;
		outline.enabled = visible;
		if (visible) {
			// These are copied on every show, so changes made to the source while the outline was
			// hidden are picked up.
			outline.mainTexture = src.mainTexture;
			outline.width = src.width;
			outline.height = src.height;
			outline.depth = src.depth;
		}
	}
}
