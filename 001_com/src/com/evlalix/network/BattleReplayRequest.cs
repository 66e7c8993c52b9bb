/*
 * Builds a replay request carrying only a link id and sends it through report_replaybattle.
 * Preprocess fills missing fields in the returned battle report and converts its times to local
 * time.
 */
using API;

namespace com.evlalix.network
{
    internal class BattleReplayRequest:PayloadRequest<MsgReportReplaybattleResponse>
    {
		MsgReportReplaybattleRequest req;
		internal BattleReplayRequest(LzServer server, string linkId) : base(server) {
			req = new MsgReportReplaybattleRequest();
			req.Link_id = linkId;
		}

		protected override void Send(APIClient api)
		{ 
			api.report_replaybattle(req, ApiCallback, ErrorCallback);
		}
		protected override void Preprocess (MsgReportReplaybattleResponse payload)
		{
			payload.Battle_report.ReplaceMissing();
			payload.Battle_report.ToLocalTime();
		}
	}
}
