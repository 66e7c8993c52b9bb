/*
 * Buys an amount of one shop item through item_buy, where the type argument becomes Shop_item_id;
 * only the lord summary in the response gets ToLocalTime.
 */
namespace com.evlalix.network {
	class BuyItemRequest: PayloadRequest<MsgItemBuyResponse> {
		
		private MsgItemBuyRequest req;
		
		internal BuyItemRequest(LzServer server, string type, int amount) : base(server)
		{
			req = new MsgItemBuyRequest();
			req.Shop_item_id = type;
			req.Amount = amount;
		}
		protected override void Send(API.APIClient api) {
			api.item_buy(req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgItemBuyResponse payload)
		{
			payload.Lord_simple.ToLocalTime();
		}
	}	
}
