/*
 * Sends item_bag pairing a bag slot with an item, where the type argument becomes Item_id.
 */
namespace com.evlalix.network {
	class ItemBagRequest: PayloadRequest<MsgItemBagResponse> {
		
		private MsgItemBagRequest req;
		
		internal ItemBagRequest(LzServer server, string slotId, string type) : base(server)
		{
			req = new MsgItemBagRequest();
			req.Bag_slot = slotId;
			req.Item_id = type;
		}
		protected override void Send(API.APIClient api) {
			api.item_bag(req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
		
		/// <summary>
		/// Empty: no part of the response is converted.
		/// </summary>
		protected override void Preprocess(MsgItemBagResponse payload)
		{

		}
	}	
}
