/*
 * Sends land_rescueignore for the given field, the counterpart of AcceptRescueRequest's call.
 * Preprocess converts only the returned field to local time.
 */
using UnityEngine;
using API;

namespace com.evlalix.network {
  class RefuseRescueRequest : PayloadRequest<MsgLandRescueignoreResponse> {
    MsgLandRescueignoreRequest req;

    internal RefuseRescueRequest(LzServer server, string fieldId)
    : base(server) {
      req = new MsgLandRescueignoreRequest();
      req.Field_id = fieldId;
    }
    protected override void Send(APIClient api) {
      api.land_rescueignore(req, ApiCallback, ErrorCallback);
    }
    protected override void Preprocess(MsgLandRescueignoreResponse payload) {
      LocalTime.ToLocalTime(payload.Field);
    }
  }
}
