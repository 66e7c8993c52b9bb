/*
 * Shows a mark with the number of pending friend applicants, fetching the friend list again on
 * each "friend.changed" event. The mark starts hidden, and the listener is removed when the object
 * is destroyed.
 */
using UnityEngine;
using com.evlalix.network;

public class FriendPendingNewMark : MonoBehaviour
{
    public GameObject mark;
    public UILabel count;

    void Awake()
    {
        mark.SetActive(false);
        EventComponent.RegisterListener("friend.changed", this.Refresh);
    }
    void OnDestroy()
    {
        EventComponent.DeregisterListener("friend.changed", this.Refresh);
    }

    void Refresh(object o)
    {
        Net.Instance.GetFriendList(null, res =>
        {
            // Skips the update if the mark is gone by the time the reply arrives.
            if (this.mark != null)
            {
                this.mark.SetActive(res.Applicants.IsNotEmpty());
                this.count.SetPlainNumber(res.Applicants.Count);
            }
        });
    }
}
