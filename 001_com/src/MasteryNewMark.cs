/*
 * Shows mark when the alert reports a new or completed mastery wiki entry, except during the
 * initial tutorial. The state is refreshed on Awake and on alert, gift and mastery events.
 */
using UnityEngine;
using com.evlalix.network;

public class MasteryNewMark : MonoBehaviour {
	public GameObject mark;

	void Awake() {
		// The mark starts hidden, and Refresh sets its real state immediately.
		mark.SetActive(false);
		Refresh();
		EventComponent.RegisterListener("alert", Refresh);
		EventComponent.RegisterListener("gift.changed", Refresh);
		EventComponent.RegisterListener("mastery", Refresh);
	}

	void OnDestroy() {
		mark = null;
		EventComponent.DeregisterListener("alert", Refresh);
		EventComponent.DeregisterListener("gift.changed", Refresh);
		EventComponent.DeregisterListener("mastery", Refresh);

	}

	public void Refresh() {
		MsgAlert alert = Net.Instance.GetAlert().Alert;
		mark.SetActive((alert.Has_new_hero_master_wiki || alert.Has_completed_master_wiki) && !Singleton<TutorialManager>.Instance.IsInitialTutorial());
	}
}
