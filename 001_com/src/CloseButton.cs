/*
 * Wires this button to close its popup, finding the popup among its parents when none is set. The
 * button is shown only for the HIDE or STAY UI modes.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(UIButton))]
public class CloseButton : MonoBehaviour {
	public PopupBase popup;

	void Awake () {
		if( null == popup ){
			popup = GetComponentInParent<PopupBase>();
		}
		if( null != popup && Application.isPlaying ){
			popup.GetComponent<ButtonHandler>().AddButton(gameObject, popup.Close);
		
			if (popup.GetUiMode() == TopMenu.UI_MODE.HIDE || popup.GetUiMode() == TopMenu.UI_MODE.STAY)
			{
				this.gameObject.SetActive(true);
			}
			else
			{
				this.gameObject.SetActive(false);
			}
		}
	}
}
