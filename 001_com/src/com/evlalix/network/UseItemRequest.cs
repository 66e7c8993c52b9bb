/*
 * Uses an amount of one item through item_use, with an optional message, and calls ToLocalTime on
 * the effect, the lord and each reward in the response.
 */
using System;

namespace com.evlalix.network {
	class UseItemRequest: PayloadRequest<MsgItemUseResponse> {
		
		private MsgItemUseRequest req;
		
		internal UseItemRequest(LzServer server, string type, int amount) : base(server)
		{
			req = new MsgItemUseRequest();
			req.Type = type;
			req.Amount = amount;
			// Filled with an empty string when no message is given, so Message is never left unset
			// by either constructor.
			req.Message = string.Empty;
		}

		internal UseItemRequest(LzServer server, string type, int amount, string message) : base(server)
		{
			req = new MsgItemUseRequest();
			req.Type = type;
			req.Amount = amount;
			req.Message = message;
		}
		protected override void Send(API.APIClient api) {
			api.item_use(req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgItemUseResponse payload)
		{
			payload.Effect.ToLocalTime();
			payload.Lord.ToLocalTime();
			payload.Rewards.ForEachEx(rew=>rew.ToLocalTime());
		}
	}	
}
