/*
 * Sends land_shipfight for a field with the chosen hero ids and slot ids; both lists go into the
 * request as given, not copied. Preprocess runs ReplaceMissing on the report, then converts the
 * field and the report to local time.
 */
using UnityEngine;
using System.Collections.Generic;
using API;

namespace com.evlalix.network {
  class RandomShipAttackRequest : PayloadRequest<MsgLandShipfightResponse> {
    MsgLandShipfightRequest req;
    internal RandomShipAttackRequest(LzServer server, string fieldId, List<string> heroIds, List<int> slotIds)
    : base(server) {
      req = new MsgLandShipfightRequest();
      req.Field_id = fieldId;
      req.Hero_ids = heroIds;
      req.Slot_ids = slotIds;
    }
    protected override void Send(APIClient api) {
      api.land_shipfight(req, ApiCallback, ErrorCallback);
    }

    protected override void Preprocess(MsgLandShipfightResponse payload) {
      MsgBattleReportEx.ReplaceMissing(payload.Report);
      LocalTime.ToLocalTime(payload.Field);
      MsgBattleReportEx.ToLocalTime(payload.Report);
    }

  }
}
