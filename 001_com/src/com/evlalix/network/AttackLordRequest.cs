/*
 * Sends a caller-built legion battle request through the API client with the shared success and
 * error callbacks. Preprocess fills missing response fields, then converts the lord summary, the
 * report and each returned hero to local time.
 */
using UnityEngine;
using API;

namespace com.evlalix.network
{
    internal class AttackLordRequest:PayloadRequest<MsgLegionBattleResponse>
    {
		private MsgLegionBattleRequest req;
		internal AttackLordRequest(LzServer server, MsgLegionBattleRequest req):base(server)
		{
			this.req = req;
		}

        protected override void Send(APIClient api)
        {
            api.legion_battle(req, ApiCallback, ErrorCallback);
        }

		protected override void Preprocess (MsgLegionBattleResponse payload)
		{
			payload.ReplaceMissing();
			payload.Lord_simple.ToLocalTime();
			payload.Report.ToLocalTime();
			payload.Heroes.ForEachEx(delegate(MsgHero h) {
				h.ToLocalTime();
			});
		}
    }
}
