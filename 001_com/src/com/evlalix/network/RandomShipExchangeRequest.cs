/*
 * Sends land_shipexchange for the given field; the request is built once in the constructor.
 * Preprocess converts only the returned field to local time.
 */
using UnityEngine;
using API;

namespace com.evlalix.network {
  class RandomShipExchangeRequest : PayloadRequest<MsgLandShipexchangeResponse> {
    MsgLandShipexchangeRequest req;
    internal RandomShipExchangeRequest(LzServer server, string fieldId)
    : base(server) {
      req = new MsgLandShipexchangeRequest();
      req.Field_id = fieldId;
    }
    protected override void Send(APIClient api) {
      api.land_shipexchange(req, ApiCallback, ErrorCallback);
    }

    protected override void Preprocess(MsgLandShipexchangeResponse payload) {
      LocalTime.ToLocalTime(payload.Field);
    }
  }
}
