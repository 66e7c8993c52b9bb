/*
 * Wraps network calls for one explore field, keyed by the id given at construction: it fetches the
 * field's spawns, clears a spawn for a hero, and reads the field's party and original spawn count
 * through Net.Instance.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;

public class ExploreNetSpawn : NetSpawn 
{
    public readonly string fieldId;

    /// <summary>
    /// ボスがいるかどうか
    ///  いない場合　false
    ///  いる場合    true
    /// </summary>
    private bool hasBoss = false;

    public ExploreNetSpawn(string id)
    {
        this.fieldId = id;
    }

    public void ClearSpawn(MsgSpawn spawn, string heroId, System.Action<MsgLandPioneerResponse> callback, Action errorCallback)
    {
        // The three error values from the network call are discarded, so errorCallback learns only
        // that clearing failed.
        Net.Instance.ClearExploreSpawn(fieldId, heroId, spawn, callback, (c, m, mc) => errorCallback.Call());
    }

    /// <summary>
    /// When the field has a boss, no request is sent and callback is never invoked.
    /// </summary>
    public void GetSpawns(Action<IList<MsgSpawn>> callback)
    {
        //field bossでない場合のみspawnを取得する
        if(GetField().Field.Field_boss == null)
            Net.Instance.GetExploreSpawns(fieldId, callback, null);
    }

    public MsgParty GetParty()
    {
        return Net.Instance.GetParties().Get(fieldId);
    }

    
    private FieldData GetField()
    {
        return Net.Instance.GetField(fieldId);
    }

    public int GetOriginalSpawnCount()
    {
        return GetField().Field.Original_spawn_count;
    }
}
