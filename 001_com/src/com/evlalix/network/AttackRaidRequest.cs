/*
 * Sends a caller-built raid request through legion_raid. Preprocess fills missing response fields,
 * then converts the lord summary, the battle report and each returned hero to local time.
 */
using API;

namespace com.evlalix.network
{
	internal class AttackRaidRequest:PayloadRequest<MsgLegionRaidResponse>
	{
		private MsgLegionRaidRequest req;
		internal AttackRaidRequest(LzServer server, MsgLegionRaidRequest req):base(server)
		{
			this.req = req;
		}

		protected override void Send(APIClient api)
		{
			api.legion_raid(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess (MsgLegionRaidResponse payload)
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
