/*
 * Sends legion_useticket, where the type argument fills Type_pack and count fills Use_count;
 * Preprocess converts the same three parts as the ticket branch of PickHeroQuestConductRequest.
 */
namespace com.evlalix.network {
	class UseHeroTicketRequest: PayloadRequest<MsgLegionUseticketResponse> {
		
		private MsgLegionUseticketRequest req;
		
		internal UseHeroTicketRequest(LzServer server, string type, int count) : base(server)
		{
			req = new MsgLegionUseticketRequest();
			req.Type_pack = type;
			req.Use_count = count;
		}
		protected override void Send(API.APIClient api) {
			api.legion_useticket(req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgLegionUseticketResponse payload)
		{
			payload.Lord.ToLocalTime();
			payload.Pick_results.ForEach(p=>p.ToLocalTime());
			payload.Visitor.ToLocalTime();
		}
	}	
}
