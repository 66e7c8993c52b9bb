/*
 * Sends land_battletarget with a battle id, a target number and the auto-mode flag set in the
 * constructor. Preprocess fills missing report data and then localizes its times.
 */
using UnityEngine;
using com.evlalix;
using com.evlalix.network;

namespace com.evlalix.network {
	class AttackBattleTargetRequest : PayloadRequest<MsgLandBattletargetResponse> {
		MsgLandBattletargetRequest req;
		internal AttackBattleTargetRequest(LzServer server, string battleId, int target, bool auto) : base(server) {
			req = new MsgLandBattletargetRequest();
			req.Battle_id = battleId;
			req.Target = target;
			req.Is_auto_mode = auto;
		}
		
		protected override void Send(API.APIClient api){
			api.land_battletarget(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgLandBattletargetResponse payload)
		{
			payload.Report.ReplaceMissing();
			payload.Report.ToLocalTime();
		}
	}
}
