/*
 * Sells a batch of equipment. The constructor sends only the Equip_id of each given MsgEquip, and
 * Preprocess converts times on the returned lord summary, equips and heroes to local time.
 */
using UnityEngine;
using API;
using System.Collections.Generic;

namespace com.evlalix.network
{
	class SellItemRequest : PayloadRequest<MsgHeroSellequipResponse>
	{
        MsgHeroSellequipRequest req;

        internal SellItemRequest(LzServer server,List<MsgEquip> equipList):
			base(server)
		{
            // ConvertAll keeps equipList's order, and an empty equipList gives an empty Equip_ids
            // list.
            List<string> idList = equipList.ConvertAll(e => e.Equip_id);

            req = new MsgHeroSellequipRequest();
            req.Equip_ids = idList;
        }
		
		protected override void Send(APIClient api)
		{
			API.SuccessCallback cb = new API.SuccessCallback(this.ApiCallback);
			API.FailCallback fail = new API.FailCallback(this.ErrorCallback);
            api.hero_sellequip(req, cb, fail);
		}
		
		protected override void Preprocess(MsgHeroSellequipResponse payload)
        {
            MsgLordEx.ToLocalTime(payload.Lord_simple);
            payload.Equips.ForEach(e=>
                {
                    LocalTime.ToLocalTime(e);                    
                });

            payload.Heroes.ForEach(h =>
            {
                MsgHeroEx.ToLocalTime(h);
            });
        }
	}
}
