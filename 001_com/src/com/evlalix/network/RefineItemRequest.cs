/*
 * Starts a refine of one equip through hero_refineequip, sending only its id, and calls
 * ToLocalTime on the lord and on each refine result returned.
 */
namespace com.evlalix.network {
	class RefineItemRequest : PayloadRequest<MsgHeroRefineequipResponse>
	{	
		private MsgHeroRefineequipRequest req;
		
		internal RefineItemRequest(LzServer server, MsgEquip equip) : base(server) 
		{
			req = new MsgHeroRefineequipRequest();
			req.Equip_id = equip.Equip_id;
		}
		protected override void Send(API.APIClient api) {
			api.hero_refineequip (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgHeroRefineequipResponse payload)
		{
			payload.Lord.ToLocalTime();
			payload.Refine_results.ForEach(e=>e.ToLocalTime());
		}
	}
}
