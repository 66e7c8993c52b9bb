/*
 * Sends a purchase for one slot of a field's tramp shop, named by field id and slot id. Send
 * routes the response to ApiCallback and failures to ErrorCallback. Preprocess passes the lord
 * summary, reward and tramp shop through their local time helpers.
 */
using UnityEngine;
using Thrift.Protocol;
using Thrift.Transport;

namespace com.evlalix.network {
	class TrampBuyRequest : PayloadRequest<MsgItemTrampbuyResponse> {
		private MsgItemTrampbuyRequest req;

		internal TrampBuyRequest(LzServer server, string fieldId, string slotId) : base(server) {
			req = new MsgItemTrampbuyRequest ();
			req.Field_id = fieldId;
			req.Slot_id = slotId;
		}

		protected override void Send(API.APIClient api) {
			api.item_trampbuy (req, (response) => {
				ApiCallback(response);
			}, (exception) => {
				ErrorCallback(exception);
			});
		}

		protected override void Preprocess (MsgItemTrampbuyResponse payload)
		{
			MsgLordEx.ToLocalTime(payload.Lord_simple );
			MsgRewardGainEx.ToLocalTime(payload.Reward);
			LocalTime.ToLocalTime(payload.Tramp_shop );
		}
	}
}
