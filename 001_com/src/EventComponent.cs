using System;
using System.Collections.Generic;
using valvanor.log;

/// <summary>
/// The game-wide event board: listeners register under an event name and every SendEvent of that
/// name calls them, with or without the sent object, until they deregister.
/// </summary>
public static class EventComponent
{
    public static readonly Loggerx log = LogManager.GetLogger(typeof(EventComponent));
    private static readonly Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

    public static void RegisterListener(string id, Action listener)
    {
        Add(id, listener);
    }

    public static void RegisterListener(string id, Action<object> listener)
    {
        Add(id, listener);
    }

    public static void DeregisterListener(string id, Action listener)
    {
        Remove(id, listener);
    }

    public static void DeregisterListener(string id, Action<object> listener)
    {
        Remove(id, listener);
    }

    public static void SendEvent<T>(string id, T arg)
    {
        SendEvent(id, (object)arg);
    }

    /// <summary>
    /// Calls the listeners registered at the time of the call; one that fails is logged and the
    /// rest still run.
    /// </summary>
    public static void SendEvent(string id, object arg = null)
    {
        List<Delegate> list;
        if (id == null || !listeners.TryGetValue(id, out list))
        {
            return;
        }
        foreach (Delegate d in list.ToArray())
        {
            try
            {
                Action a = d as Action;
                if (a != null)
                {
                    a();
                }
                else
                {
                    ((Action<object>)d)(arg);
                }
            }
            catch (Exception e)
            {
                log.Error(null, e);
            }
        }
    }

    public static void Clear()
    {
        listeners.Clear();
    }

    private static void Add(string id, Delegate listener)
    {
        if (listener == null)
        {
            return;
        }
        List<Delegate> list;
        if (!listeners.TryGetValue(id, out list))
        {
            list = new List<Delegate>();
            listeners[id] = list;
        }
        if (!list.Contains(listener))
        {
            list.Add(listener);
        }
    }

    private static void Remove(string id, Delegate listener)
    {
        List<Delegate> list;
        if (listener != null && listeners.TryGetValue(id, out list))
        {
            list.Remove(listener);
            if (list.Count == 0)
            {
                listeners.Remove(id);
            }
        }
    }
}
