/*
 * Sets or clears the protection of one equip through hero_protectequip, then calls ToLocalTime on
 * the single equip returned. The protect argument goes straight into Is_protected.
 */
namespace com.evlalix.network {
	class ProtectEquipRequest : PayloadRequest<MsgHeroProtectequipResponse>
	{	
		private MsgHeroProtectequipRequest req;
		
		internal ProtectEquipRequest(LzServer server, string equipId, bool protect) : base(server) 
		{
			req = new MsgHeroProtectequipRequest();
			req.Equip_id = equipId;
			req.Is_protected = protect;
		}
		protected override void Send(API.APIClient api) {
			api.hero_protectequip (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgHeroProtectequipResponse payload)
		{
			payload.Equip.ToLocalTime();
		}
	}
}
