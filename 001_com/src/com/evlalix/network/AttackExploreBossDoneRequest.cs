/*
 * Sends land_bossdone for one field id. Preprocess calls ReplaceMissing on the whole payload
 * first, then converts times on heroes, rewards, quests, lord, pick result and report. ForEachEx
 * walks each list.
 */
using UnityEngine;
using com.evlalix;
using com.evlalix.network;

namespace com.evlalix.network {
	class AttackExploreBossDoneRequest : PayloadRequest<MsgLandBossdoneResponse>
	{
		MsgLandBossdoneRequest req;
		
		internal AttackExploreBossDoneRequest(LzServer server, string fieldId) : base(server) {
			req = new MsgLandBossdoneRequest();
			req.Field_id = fieldId;
		}

		protected override void Send(API.APIClient api){
			api.land_bossdone(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgLandBossdoneResponse payload)
		{
			// Runs before the time conversions below, which then act on the replaced values.
			payload.ReplaceMissing();
			payload.Party_heroes.ForEachEx(h=>{h.ToLocalTime();});
			payload.Boss_kill_rewards.ForEachEx(r=>{r.ToLocalTime();});
			payload.Cleared_main_quest.ToLocalTime();
			payload.Lord_simple.ToLocalTime();
			payload.Main_quest.ToLocalTime();
			payload.Pick_result.ToLocalTime();
			payload.Report.ToLocalTime();
			payload.Mission_quest_simple.ToLocalTime();
		}
	}
}
