/*
 * Black-hole request for a field, with Enter taken from isEnter. Send calls land_blackhole, and
 * Preprocess passes the returned field and lord through the local-time converters.
 */
using UnityEngine;
using API;

namespace com.evlalix.network {
  class ExploreBlackholeRequest : PayloadRequest<MsgLandBlackholeResponse> {
    MsgLandBlackholeRequest req;

    internal ExploreBlackholeRequest(LzServer server, string fieldId, bool isEnter)
      : base(server) {
      req = new MsgLandBlackholeRequest();
      req.Field_id = fieldId;
      req.Enter = isEnter;
    }
    protected override void Send(APIClient api) {
      api.land_blackhole(req, ApiCallback, ErrorCallback);
    }
    protected override void Preprocess(MsgLandBlackholeResponse payload) {
      LocalTime.ToLocalTime(payload.Field);
      MsgLordEx.ToLocalTime(payload.Lord);
    }
  }
}
