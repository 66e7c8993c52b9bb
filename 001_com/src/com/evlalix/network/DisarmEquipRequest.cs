/*
 * Removes an equip through hero_disarmequip2; the request holds only the equip id and the Use_rune
 * flag taken from bUseRune.
 */
namespace com.evlalix.network {
	class DisarmEquipRequest : PayloadRequest<MsgHeroDisarmequip2Response>
	{	
		private MsgHeroDisarmequip2Request req;
		
		internal DisarmEquipRequest(LzServer server, string equipId, bool bUseRune) : base(server) 
		{
			req = new MsgHeroDisarmequip2Request();
			req.Equip_id = equipId;
			req.Use_rune = bUseRune;
		}
		protected override void Send(API.APIClient api) {
			api.hero_disarmequip2 (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		/// <summary>
		/// Calls ToLocalTime on the hero, on each returned equip and on the lord.
		/// </summary>
		protected override void Preprocess(MsgHeroDisarmequip2Response payload)
		{
			payload.Hero.ToLocalTime();
			payload.Equips.ForEachEx(e=>e.ToLocalTime());
			payload.Lord.ToLocalTime();
		}
	}
}
