/*
 * Builds a hero_evoluteequip call for one target equip, with at most one ingredient equip and at
 * most one ingredient item.
 */
using System;
using System.Collections.Generic;

namespace com.evlalix.network {
	class EvolveItemRequest : PayloadRequest<MsgHeroEvoluteequipResponse>
	{	
		private MsgHeroEvoluteequipRequest req;

		internal EvolveItemRequest(LzServer server, MsgEquip equip, MsgEquip stuff_equip, MsgItem stuff_item) : base(server) 
		{
			req = new MsgHeroEvoluteequipRequest();
			req.Equip_id = equip.Equip_id;
			// Both ingredient lists are always created, so a null ingredient leaves its list empty
			// rather than unset; e.g. a null stuff_equip with a set stuff_item sends zero equip
			// ids and one item id.
			req.Ingredient_equip_ids = new List<string>();
			req.Ingredient_item_ids = new List<string>();
			if(stuff_equip != null) {
				req.Ingredient_equip_ids.Add(stuff_equip.Equip_id);
			}
			if(stuff_item != null) {
				// The item ingredient is sent by its Type value.
				req.Ingredient_item_ids.Add(stuff_item.Type);
			}
		}
		protected override void Send(API.APIClient api) {
			api.hero_evoluteequip (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgHeroEvoluteequipResponse payload)
		{
			payload.Lord_simple.ToLocalTime();
			payload.Equips.ForEach(e=>e.ToLocalTime());
			payload.Hero.ToLocalTime();
			payload.Target_equip.ToLocalTime();
		}
	}
}
