using System;

/// <summary>
/// Where a spawn scene's spawns come from and are cleared through (ExploreNetSpawn for an explore
/// field): the members the spawn views call.
/// </summary>
public interface NetSpawn
{
    void ClearSpawn(MsgSpawn spawn, string heroId, Action<MsgLandPioneerResponse> callback, Action errorCallback);
    MsgParty GetParty();
}
