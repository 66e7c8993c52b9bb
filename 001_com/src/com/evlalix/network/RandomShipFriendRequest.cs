/*
 * Sends land_shipfollow for the given field; the request is built once in the constructor.
 * Preprocess converts only the returned field to local time.
 */
using UnityEngine;
using API;

namespace com.evlalix.network {
  class RandomShipFriendRequest : PayloadRequest<MsgLandShipfollowResponse> {
    MsgLandShipfollowRequest req;
    internal RandomShipFriendRequest(LzServer server, string fieldId)
    : base(server) {
      req = new MsgLandShipfollowRequest();
      req.Field_id = fieldId;
    }
    protected override void Send(APIClient api) {
      api.land_shipfollow(req, ApiCallback, ErrorCallback);
    }
    protected override void Preprocess(MsgLandShipfollowResponse payload) {
      LocalTime.ToLocalTime(payload.Field);
    }
  }
}
