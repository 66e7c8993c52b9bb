/*
 * Shows the mark object only while the current server alert reports a new prisoner, re-checking
 * whenever an "alert" or "prison.changed" event fires.
 */
using UnityEngine;
using com.evlalix.network;

public class CityPrisonNewMark : MonoBehaviour {
    public GameObject mark;

    void Awake()
    {
        // The mark starts hidden, and the immediate Refresh then sets its real state before any
        // event arrives.
        mark.SetActive(false);
        Refresh();
        EventComponent.RegisterListener("alert", Refresh);
        EventComponent.RegisterListener("prison.changed", Refresh);
    }

    void OnDestroy()
    {
        mark = null;
        EventComponent.DeregisterListener("alert", Refresh);
        EventComponent.DeregisterListener("prison.changed", Refresh);
    }

    void Refresh()
    {
        var alert = Net.Instance.GetAlert().Alert;
        mark.SetActive(alert.Has_new_prisoner);
    }
}
