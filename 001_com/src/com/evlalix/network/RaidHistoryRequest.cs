/*
 * Requests the raid history for one report id and converts each returned history entry to local
 * time. No missing-field replacement step runs.
 */
using API;

namespace com.evlalix.network
{
    internal class RaidHistoryRequest:PayloadRequest<MsgReportRaidhistoryResponse>
    {
		private MsgReportRaidhistoryRequest req;
		internal RaidHistoryRequest(LzServer server, string reportId) : base(server) {
			req = new MsgReportRaidhistoryRequest();
			req.Report_id = reportId;
		}
		protected override void Send(APIClient api)
		{ 
			api.report_raidhistory(req, ApiCallback, ErrorCallback);
		}
		protected override void Preprocess (MsgReportRaidhistoryResponse payload)
		{
			payload.Histories.ForEach(delegate(MsgRaidHistory h) {
				h.ToLocalTime();
			});
		}
	}
}
