/*
 * Buys an arena attempt through arena_buy. Preprocess converts the lord, the opponent lord and
 * each opponent hero to local time, and turns the remaining Can_fight_in time into local time.
 */
using UnityEngine;
using com.evlalix.network;

namespace com.evlalix.network {
	internal class BuyArenaRequest : PayloadRequest<MsgArenaBuyResponse> {
		internal BuyArenaRequest(LzServer server) : base(server) {
		}
		protected override void Send(API.APIClient api) {
			api.arena_buy(ApiCallback, ErrorCallback);
		}
		protected override void Preprocess(MsgArenaBuyResponse payload) {
			payload.Lord.ToLocalTime();
			payload.Arena.Opponent.Opp_lord.ToLocalTime();
			payload.Arena.Opponent.Heroes.ForEachEx(h=>h.ToLocalTime());
			payload.Arena.Can_fight_in = payload.Arena.Can_fight_in.TimeLeftToLocalTime();
		}
	}
}
