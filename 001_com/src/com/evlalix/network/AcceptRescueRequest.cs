/*
 * Builds a land_rescueaccept request for a field and sends it with the base class callbacks.
 * Preprocess runs the local-time conversion on the returned field and on the rescue hero.
 */
using UnityEngine;
using API;

namespace com.evlalix.network {
  class AcceptRescueRequest : PayloadRequest<MsgLandRescueacceptResponse> {
    MsgLandRescueacceptRequest req;

    internal AcceptRescueRequest(LzServer server, string fieldId)
      : base(server) {
      req = new MsgLandRescueacceptRequest();
      req.Field_id = fieldId;
    }
    protected override void Send(APIClient api) {
      api.land_rescueaccept(req, ApiCallback, ErrorCallback);
    }
    protected override void Preprocess(MsgLandRescueacceptResponse payload) {
      LocalTime.ToLocalTime(payload.Field);
      MsgHero rescueHero = payload.Rescue_hero;
      MsgHeroEx.ToLocalTime(rescueHero);
    }
  }
}
