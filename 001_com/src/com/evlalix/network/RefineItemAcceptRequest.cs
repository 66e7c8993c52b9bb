/*
 * Sends hero_refineequipaccept for an equip, picking one refine result by the index sel, and calls
 * ToLocalTime on the returned hero.
 */
namespace com.evlalix.network {
	class RefineItemAcceptRequest : PayloadRequest<MsgHeroRefineequipacceptResponse>
	{	
		private MsgHeroRefineequipacceptRequest req;
		
		/// <summary>
		/// equip must not be null, as its Equip_id is read at once.
		/// </summary>
		internal RefineItemAcceptRequest(LzServer server, MsgEquip equip, int sel) : base(server) 
		{
			req = new MsgHeroRefineequipacceptRequest();
			req.Equip_id = equip.Equip_id;
			req.Result_idx = sel;
		}
		protected override void Send(API.APIClient api) {
			api.hero_refineequipaccept (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgHeroRefineequipacceptResponse payload)
		{
			payload.Hero.ToLocalTime();
		}
	}
}
