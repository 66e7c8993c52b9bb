/*
 * Shows the new-prisoner mark from the alert data, and updates it on each "alert" event while the
 * component is enabled.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;
using valvanor;

public class PrisonNewMark : MonoBehaviour
{
	public GameObject mark;

	void OnEnable()
	{
		EventComponent.RegisterListener("alert", Refresh);
		Refresh();
	}

	void OnDisable()
	{
		EventComponent.DeregisterListener("alert", Refresh);
	}

	void Refresh()
	{
		var alert = Net.Instance.GetAlert().Alert;
		mark.SetActive(alert.Has_new_prisoner);
	}
}
