/*
 * Wraps Tapjoy calls: event and purchase tracking go through TrackEventSender, which queues them
 * and runs at most one per duration seconds from Update, while user level, id and cohort calls go
 * to Tapjoy straight away.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TapjoyUnity;

public static class TapjoyBridge
{
	public static void TrackEvent(object category, object eventName, object param1, object param2, long val = 1)
	{
        // Arguments are turned into text only when the queued action runs, not at call time.
        TrackEventSender.Send(() => Tapjoy.TrackEvent(category.ToText(), eventName.ToText(), param1.ToText(), param2.ToText(), val));
	}

    public static void TrackEvent(object category, object eventName, long val = 1)
    {
        TrackEventSender.Send(() => Tapjoy.TrackEvent(category.ToText(), eventName.ToText(), val));
    }

    public static void TrackEvent(object category, object eventName, object tag)
    {
        TrackEventSender.Send(() => Tapjoy.TrackEvent(category.ToText(), eventName.ToText(), tag.ToText(), null, 0));
    }
	
	public static void SetUserLevel(int level)
	{
		Tapjoy.SetUserLevel(level);
	}
	
	public static void SetUserID(string id)
	{
		Tapjoy.SetUserID(id);
	}

    public static void TrackPurchase(string productId, string currencyCode, double price, string campaignId = null)
    {
        TrackEventSender.Send(() => Tapjoy.TrackPurchase(productId, currencyCode, price, campaignId));
    }

    public static void SetUserCohort(int index, string value)
    {
        Tapjoy.SetUserCohortVariable(index, value);
    }
}

public class TrackEventSender : SingletonBehaviour<TrackEventSender>
{
    /// <summary>
    /// Both Add and Update lock on this instance around queue access.
    /// </summary>
    Queue<Action> actions = new Queue<Action>();
    float time = 0;
    public float duration = 0.5f;
    protected override void AwakeImpl()
    {
    }

    protected override void OnDestroyImpl()
    {
    }

    void Update()
	{
        // Time keeps growing while the queue is empty, so the first action after an idle period
        // runs on the next frame; after each run time resets to zero, giving about half a second
        // between events by default.
        if (actions.Count > 0 && time >= duration)
        {
			time = 0;
            Action a = null;
            lock(this) {
                a = actions.Dequeue();
            }
            a();
        }
        else
        {
            time += UnityEngine.Time.unscaledDeltaTime;
        }
	}

    public static void Send(Action a)
    {
        Instance.Add(a);
    }

    void Add(Action a)
    {
        if (a != null) {
            lock (this) {
                actions.Enqueue(a);
            }
        }
    }
}
