/*
 * Buys action points through item_buyap and converts the returned lord's times to local time
 * before the payload is used.
 */
using UnityEngine;

using com.evlalix.network;

namespace com.evlalix.network {
	internal class BuyApRequest : PayloadRequest<MsgItemBuyapResponse> {
		internal BuyApRequest(LzServer server) : base(server) {
		}
		protected override void Send(API.APIClient api) {
			api.item_buyap(ApiCallback, ErrorCallback);
		}
		protected override void Preprocess(MsgItemBuyapResponse payload) {
			payload.Lord_simple.ToLocalTime();
		}
	}
}
