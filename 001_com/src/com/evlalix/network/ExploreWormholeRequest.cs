/*
 * Wormhole request for a field, with Recall taken from isRecall. Preprocess converts the field and
 * lord to local time, then each recalled hero and each task.
 */
using UnityEngine;
using API;

namespace com.evlalix.network {
  class ExploreWormholeRequest : PayloadRequest<MsgLandWormholeResponse> {
    MsgLandWormholeRequest req;

    internal ExploreWormholeRequest(LzServer server, string fieldId, bool isRecall) 
    : base(server) {
      req = new MsgLandWormholeRequest();
      req.Field_id = fieldId;
      req.Recall = isRecall;
    }
    protected override void Send(APIClient api) {
      api.land_wormhole(req, ApiCallback, ErrorCallback);
    }
      
    protected override void Preprocess(MsgLandWormholeResponse payload) {
      LocalTime.ToLocalTime(payload.Field);
      MsgLordEx.ToLocalTime(payload.Lord);
      // The hero and task lists may be absent from the response, so each is converted only when
      // present.
      if (payload.Recalled_heroes != null) {
        payload.Recalled_heroes.ForEach(h => MsgHeroEx.ToLocalTime(h));
      }
      if (payload.Tasks != null) {
        payload.Tasks.ForEach(t => LocalTime.ToLocalTime(t));
      }
    }
  }
}
