/*
 * Assigns an equip to a hero's slot through hero_assignequip, with the hero, equip and slot ids
 * all set once in the constructor.
 */
namespace com.evlalix.network {
	class ArmEquipRequest : PayloadRequest<MsgHeroAssignequipResponse>
	{	
		private MsgHeroAssignequipRequest req;
		
		internal ArmEquipRequest(LzServer server, string heroId, string equipId, string slotId) : base(server) 
		{
			req = new MsgHeroAssignequipRequest();
			req.Hero_id = heroId;
			req.Equip_id = equipId;
			req.Slot_id = slotId;
		}
		protected override void Send(API.APIClient api) {
			api.hero_assignequip (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		/// <summary>
		/// Calls ToLocalTime on the returned hero, on each returned equip and on the lord.
		/// </summary>
		protected override void Preprocess(MsgHeroAssignequipResponse payload)
		{
			payload.Hero.ToLocalTime();
			payload.Equips.ForEachEx(e=>e.ToLocalTime());
			payload.Lord.ToLocalTime();
		}
	}
}
