/*
 * Buys morale through item_buymorale and converts the returned lord's times to local time before
 * the payload is used.
 */
using UnityEngine;
using com.evlalix.network;

namespace com.evlalix.network {
	internal class BuyMoraleRequest : PayloadRequest<MsgItemBuymoraleResponse> {
		internal BuyMoraleRequest(LzServer server) : base(server) {
		}
		protected override void Send(API.APIClient api) {
			api.item_buymorale(ApiCallback, ErrorCallback);
		}
		protected override void Preprocess(MsgItemBuymoraleResponse payload) {
			payload.Lord_simple.ToLocalTime();
		}
	}
}
