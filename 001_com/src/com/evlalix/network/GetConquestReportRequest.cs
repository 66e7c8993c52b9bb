/*
 * Fetches the conquest battle report for one link ID through report_replayconquest. Every report
 * inside the returned battle report is converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 取得要塞战况
    /// </summary>
    class GetConquestReportRequest : PayloadRequest<MsgReportReplayconquestResponse>
    {
        private MsgReportReplayconquestRequest req = null;

        /// <summary> 
        /// 构建出取得要塞战况请求
        /// @server: 请求的服务器
        /// @rink_id: 进入争霸链ID
        /// </summary>
        internal GetConquestReportRequest(LzServer server, string rink_id) : base(server)
        {
            // The constructor's rink_id argument becomes the request's Link_id.
            req = new MsgReportReplayconquestRequest();
            req.Link_id = rink_id;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.report_replayconquest(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgReportReplayconquestResponse payload)
		{
            // Only the Reports list is walked; Battle_report itself gets no conversion.
            payload.Battle_report.Reports.ForEachEx(report => report.ToLocalTime());
		}
	}
}
