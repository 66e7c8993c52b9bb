/*
 * Opens the status help popup when the button is clicked, but only while statView is active.
 */
using UnityEngine;

public class OnHelpStat : MonoBehaviour 
{
	public UIButton			btn;
	public GameObject		statView;
	private string			key_id;
	
	void Awake()
	{
		UIButtonEx.SetCallback( btn, new EventDelegate.Callback(this.OnBtn), false );
	}

	public void Init(string key_id)
	{
		this.key_id = key_id;
	}

	void OnBtn()
	{
		if (statView.activeSelf)
		{
			HelpInfoPopup.Open(null, "status", null);
		}
	}
}
