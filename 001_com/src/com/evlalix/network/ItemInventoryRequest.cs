/*
 * Fetches the item inventory with Reset_new set. In Preprocess, it replaces any null list in the
 * response with an empty one.
 */
using UnityEngine;
using API;
using System.Collections.Generic;

namespace com.evlalix.network
{
	class ItemInventoryRequest : PayloadRequest<MsgItemInventoryResponse>
	{
		MsgItemInventoryRequest req = new MsgItemInventoryRequest();

		internal ItemInventoryRequest(LzServer server):
			base(server)
		{}
		
		protected override void Send(APIClient api)
		{	
            req.Reset_new = true;
            API.SuccessCallback cb = new API.SuccessCallback(this.ApiCallback);
			API.FailCallback fail = new API.FailCallback(this.ErrorCallback);
            api.item_inventory(req, cb, fail);
		}
		
		protected override void Preprocess(MsgItemInventoryResponse payload)
        {
            // With empty lists in place, later code can loop over Items, Gems, Bags and
            // Unlock_conditions without null checks. Lists that arrived are left as they are.
            if (payload.Items == null)
                payload.Items = new List<MsgItem>();
            if (payload.Gems == null)
                payload.Gems = new List<MsgGem>();
            if (payload.Bags == null)
                payload.Bags = new List<MsgEquipBag>();
            if (payload.Unlock_conditions == null)
                payload.Unlock_conditions = new List<MsgBagUnlock>();

        }
    }
}
