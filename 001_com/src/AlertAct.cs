/*
 * Tutorial step that is over once the server's alert-refresh reply arrives; the callback then
 * raises a tutorial event.
 */
using UnityEngine;
using com.evlalix.network;

public class AlertAct : TutorialAct {
	bool over;

	public void Execute() {
		Net.Instance.RefreshAlert(delegate(MsgAuthAlertResponse res) {
			over = true;
			EventComponent.SendEvent("tutorial.trjgger.delay");
		});
	}

	public bool IsOver() {
		return over;
	}

	public void Dispose() {
	}
}
