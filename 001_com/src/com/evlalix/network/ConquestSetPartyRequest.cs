/*
 * Sets the siege or defense party using a caller-built MsgConquestSetpartyRequest, sent unchanged
 * through conquest_setparty. The response's conquest state and areas are converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 设定攻城守城队伍
    /// </summary>
    class ConquestSetPartyRequest : PayloadRequest<MsgConquestSetpartyResponse>
    {
        /// <summary>
        /// Stored as passed in; this class reads none of its fields.
        /// </summary>
        private MsgConquestSetpartyRequest req = null;

        /// <summary> 
        /// 构建出设定攻城守城队伍请求
        /// @server: 请求的服务器
        /// @req: 队伍信息
        /// </summary>
        internal ConquestSetPartyRequest(LzServer server, MsgConquestSetpartyRequest req) : base(server)
        {
            this.req = req;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.conquest_setparty(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgConquestSetpartyResponse payload)
		{
            LocalTime.ToLocalTime(payload.Conquest);
            payload.Areas.ForEachEx(area => LocalTime.ToLocalTime(area));
		}
	}
}
