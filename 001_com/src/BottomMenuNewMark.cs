/*
 * Drives the bottom menu's new-content badges: the mail badge lights when mail is unlocked and the
 * alert reports a new notice, deposit or report, and the total badge mirrors it.
 */
using UnityEngine;
using com.evlalix.network;

public class BottomMenuNewMark : MonoBehaviour {
	public UIWidget total;
	public UIWidget mail;

	void Awake() {
		SetVisible(false);
		Refresh();
		EventComponent.RegisterListener("alert", Refresh);
		EventComponent.RegisterListener("gift.changed", Refresh);


	}
	void OnDestroy() {
		mail = null;
		EventComponent.DeregisterListener("alert", Refresh);
		EventComponent.DeregisterListener("gift.changed", Refresh);
	}
	public void Refresh() {
		MsgAlert alert = com.evlalix.network.Net.Instance.GetAlert().Alert;
		bool mailEnable = Singleton<TutorialManager>.Instance.IsUnlocked(BottomButton.MAIL);
		mail.enabled = mailEnable && (alert.Has_new_notice || alert.Has_new_deposit || alert.Has_new_report);
		total.enabled = mail.enabled;

	}
	/// <summary>
	/// Open menu shows only the mail badge, closed only the total; neither appears during the
	/// initial tutorial.
	/// </summary>
	public void SetVisible(bool visible) {
		total.SetActiveEx(!visible && !Singleton<TutorialManager>.Instance.IsInitialTutorial());
		mail.SetActiveEx(visible && !Singleton<TutorialManager>.Instance.IsInitialTutorial());
	}
}
