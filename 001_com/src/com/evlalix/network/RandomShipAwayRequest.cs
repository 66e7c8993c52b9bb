/*
 * Sends land_shipleave for the given field; the request is built once in the constructor.
 * Preprocess converts only the returned field to local time.
 */
using UnityEngine;
using API;

namespace com.evlalix.network {
  class RandomShipAwayRequest : PayloadRequest<MsgLandShipleaveResponse> {
    MsgLandShipleaveRequest req;
    internal RandomShipAwayRequest(LzServer server, string fieldId)
    : base(server) {
      req = new MsgLandShipleaveRequest();
      req.Field_id = fieldId;
    }
    protected override void Send(APIClient api) {
      api.land_shipleave(req, ApiCallback, ErrorCallback);
    }

    protected override void Preprocess(MsgLandShipleaveResponse payload) {
      LocalTime.ToLocalTime(payload.Field);
    }
  }
}
