/*
 * Requests the hero equipment list with Reset_new set. In Preprocess, it converts the times on
 * each returned equip to local time.
 */
using UnityEngine;
using API;

namespace com.evlalix.network
{
	class EquipListRequest : PayloadRequest<MsgHeroEquiplistResponse>
	{
		MsgHeroEquiplistRequest req = new MsgHeroEquiplistRequest();

		internal EquipListRequest(LzServer server):
			base(server)
		{}
		
		protected override void Send(APIClient api)
		{
            API.SuccessCallback cb = new API.SuccessCallback(this.ApiCallback);
            API.FailCallback fail = new API.FailCallback(this.ErrorCallback);
            req.Reset_new = true;
            api.hero_equiplist(req, cb, fail);
		}
		
        protected override void Preprocess(MsgHeroEquiplistResponse payload)
        {
            payload.Equips.ForEachEx(e =>
            {
                LocalTime.ToLocalTime(e);
            });
        }
    }
}
