/*
 * Loads talk rows from a CSV into an index keyed by lower-cased id, and follows chains of talks
 * linked through nextId. GetList starts from an id and collects talks until an id is empty or
 * unknown, or a talk repeats.
 */
using valvanor;
using UnityEngine;

public class HeroEventTalkTable : IndexTable<HeroEventTalkTable, TalkData>
{
    protected override void Init()
    {
        trimSpace = true;
        // Both id and nextId are lower-cased, so the nextId links followed in GetList match the
        // keys.
        Load("hero_event_talk.csv", d => {
            if (d.id.IsNotEmpty())
                d.id = d.id.ToLower();
            if (d.nextId.IsNotEmpty())
                d.nextId = d.nextId.ToLower();
            return d.id;
        });
    }

    public System.Collections.Generic.List<TalkData> GetList(string id)
    {
        System.Collections.Generic.List<TalkData> res = new System.Collections.Generic.List<TalkData>();
        string cur_id = id;
        while (cur_id.IsNotEmpty() && Indexer.ContainsKey(cur_id))
        {
            TalkData talk = Indexer[cur_id];
            if (!res.Contains(talk))
            {
                res.Add(talk);
                cur_id = talk.nextId;
            }
            else
            {
                // A talk seen twice means the chain loops, so the walk stops and returns what it
                // has collected.
                log.Error("Circular link {0}", cur_id);
                cur_id = null;
            }
        }
        return res;
    }
}
