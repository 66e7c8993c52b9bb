/*
 * Fetches the time box through auth_gettimebox. Time_box_remain is converted to local time when
 * the server set it, otherwise it becomes -1; the lord and reward are converted too.
 */
using UnityEngine;
using com.evlalix.network;

namespace com.evlalix.network {
	internal class GetDailyRequest : PayloadRequest<MsgAuthGettimeboxResponse> {
		internal GetDailyRequest(LzServer server) : base(server) {
		}
		protected override void Send(API.APIClient api) {
			api.auth_gettimebox(ApiCallback, ErrorCallback);
		}
		protected override void Preprocess(MsgAuthGettimeboxResponse payload) {
			payload.Time_box_remain = payload.__isset.time_box_remain ? payload.Time_box_remain.TimeLeftToLocalTime() : -1;
			payload.Lord.ToLocalTime();
			payload.Reward.ToLocalTime();
		}
	}
}
