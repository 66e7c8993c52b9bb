/*
 * Puts a screen-covering click catcher behind a popup, and on click closes the root popup if it is
 * showing, or hides the root when it has no PopupBase.
 */
using UnityEngine;

public class UIBlock : MonoBehaviour {
  public GameObject root;
  public UIWidget popupBg;

	// Use this for initialization
	void Start () {
    var win = gameObject.GetComponentEx<UIWidget>();
    var block = gameObject.GetComponentEx<BoxCollider2D>();
    block.isTrigger = true;
    // A 10000 × 10000 trigger covers the screen to catch clicks outside the popup.
    block.size = new Vector2(10000, 10000);
    if (popupBg == null) {
      return;
    }
    var popup = popupBg.gameObject.GetComponentEx<BoxCollider2D>();
    popup.isTrigger = true;
    popupBg.ResizeCollider();

    // Keeps the blocker at least one depth below the popup background and never above 0.
    win.depth = Mathf.Min(popupBg.depth - 1, 0);
	}

  [valvanor.type.NoObfuscate]
	void OnClick() {
    if (root == null) {
      return;
    }
    var popup = root.GetComponent<PopupBase>();
    if (popup == null) {
      root.SetActive(false);
    } else {
      if (popup.Window.Status.IsShowing()) {
        popup.Close();
      }
    }
  }
}
