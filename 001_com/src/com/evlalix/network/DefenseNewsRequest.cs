/*
 * Requests the latest city defense report and converts its times to local time before delivery:
 * the time since the attack, the attacker, each defending hero, and the report.
 */
using UnityEngine;
using com.evlalix.network;
using API;
using System;

namespace com.evlalix.network {
	class DefenseNewsRequest : PayloadRequest<MsgReportLastdefenseResponse> {
		internal DefenseNewsRequest(LzServer server) : base(server){}

		protected override void Send(API.APIClient api) {
			api.report_lastdefense(ApiCallback, ErrorCallback);
		}
		
		static Action<MsgHero> cir;
		protected override void Preprocess(MsgReportLastdefenseResponse payload) {
			payload.Attacked_ago = LocalTime.TimePassedToLocalTime(payload.Attacked_ago);
			payload.Attacker.ToLocalTime();
			payload.Defense_heroes.ForEachEx(hero => hero.ToLocalTime());
			payload.Report.ToLocalTime();
		}
	}
}
