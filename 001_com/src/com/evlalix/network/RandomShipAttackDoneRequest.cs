/*
 * Sends land_shipfightdone for a field. Preprocess runs ReplaceMissing on the battle report before
 * the report's own local-time pass, and converts the field, the lord and every party hero in
 * between.
 */
using UnityEngine;
using API;

namespace com.evlalix.network {
  class RandomShipAttackDoneRequest : PayloadRequest<MsgLandShipfightdoneResponse> {
    MsgLandShipfightdoneRequest req;
    internal RandomShipAttackDoneRequest(LzServer server, string fieldId)
    : base(server) {
      req = new MsgLandShipfightdoneRequest();
      req.Field_id = fieldId;
    }
    protected override void Send(APIClient api) {
      api.land_shipfightdone(req, ApiCallback, ErrorCallback);
    }


    protected override void Preprocess(MsgLandShipfightdoneResponse payload) {
      MsgBattleReportEx.ReplaceMissing(payload.Report);
      LocalTime.ToLocalTime(payload.Field);
      MsgLordEx.ToLocalTime(payload.Lord);
      payload.Party_heroes.ForEach(h => MsgHeroEx.ToLocalTime(h));
      MsgBattleReportEx.ToLocalTime(payload.Report);
    }
  }
}
