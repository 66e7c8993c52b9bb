using System;
using com.evlalix.network;

/// <summary>
/// Server access for the spawns of one field, as the spawn manager and boss spawns use it;
/// ExploreNetSpawn serves the explore fields.
/// </summary>
public interface NetSpawn
{
    void ClearSpawn(MsgSpawn spawn, string heroId, Action<MsgLandPioneerResponse> callback, Action errorCallback);

    MsgParty GetParty();
}
