/*
 * Sends hero_refineequipcancel with the given equip's id; Preprocess is empty, so no part of the
 * response is converted.
 */
namespace com.evlalix.network {
	class RefineItemCancelRequest : PayloadRequest<MsgHeroRefineequipcancelResponse>
	{	
		private MsgHeroRefineequipcancelRequest req;
		
		/// <summary>
		/// equip is dereferenced at once and must not be null.
		/// </summary>
		internal RefineItemCancelRequest(LzServer server, MsgEquip equip) : base(server) 
		{
			req = new MsgHeroRefineequipcancelRequest();
			req.Equip_id = equip.Equip_id;
		}
		protected override void Send(API.APIClient api) {
			api.hero_refineequipcancel (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgHeroRefineequipcancelResponse payload)
		{
		}
	}
}
