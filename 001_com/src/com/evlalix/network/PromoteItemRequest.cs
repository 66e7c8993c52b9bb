/*
 * Sends hero_enchantequip for a target equip fed by any number of ingredient equips, sent by id in
 * the order the sequence yields them; Preprocess calls ToLocalTime on the lord summary, equips,
 * hero and target equip.
 */
using System.Collections.Generic;

namespace com.evlalix.network {
	class PromoteItemRequest : PayloadRequest<MsgHeroEnchantequipResponse>
	{	
		private MsgHeroEnchantequipRequest req;
		
		internal PromoteItemRequest(LzServer server, MsgEquip equip, IEnumerable<MsgEquip> ingredients) : base(server) 
		{
			var equipIds = ingredients.ConvertAll(e=>e.Equip_id);
			
			req = new MsgHeroEnchantequipRequest();
			// equip is dereferenced here, so it must not be null.
			req.Equip_id = equip.Equip_id;
			req.Ingredient_equip_ids = equipIds;
		}
		protected override void Send(API.APIClient api) {
			api.hero_enchantequip (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgHeroEnchantequipResponse payload)
		{
			payload.Lord_simple.ToLocalTime();
			payload.Equips.ForEach(e=>e.ToLocalTime());
			payload.Hero.ToLocalTime();
			payload.Target_equip.ToLocalTime();
		}
	}
}
