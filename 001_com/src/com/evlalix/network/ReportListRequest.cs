

/*
 * Fetches the report index through report_index, then converts every returned report to local time
 * before callers get it.
 */
namespace com.evlalix.network {
	internal class ReportListRequest : PayloadRequest<MsgReportIndexResponse> {
		
		internal ReportListRequest(LzServer server) : base (server) {
		}
	
		protected override void Send(API.APIClient api) {
			api.report_index(ApiCallback, this.ErrorCallback);
		}
	
		protected override void Preprocess(MsgReportIndexResponse payload) {
			payload.Reports.ForEach((MsgReport r) => {
				r.ToLocalTime();
			});
		}
	}
}
