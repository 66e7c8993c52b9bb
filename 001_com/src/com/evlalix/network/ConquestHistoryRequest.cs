/*
 * Fetches the conquest standings for one link ID through conquest_history. Its preprocessing
 * converts the conquest state plus the defense-area, offense-area and legion lists to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 获取争夺要塞排名情况
    /// </summary>
    class ConquestHistoryRequest : PayloadRequest<MsgConquestHistoryResponse>
    {
        private MsgConquestHistoryRequest req = null;

        /// <summary> 
        /// 构建出争夺要塞排名情况请求
        /// @server: 请求的服务器
        /// @link_id: 进入争霸链ID
        /// </summary>
        internal ConquestHistoryRequest(LzServer server, string link_id) : base(server)
        {
            // The request wraps only the link ID; no other field of MsgConquestHistoryRequest is
            // set here.
            req = new MsgConquestHistoryRequest();
            req.Link_id = link_id;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.conquest_history(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgConquestHistoryResponse payload)
		{
            LocalTime.ToLocalTime(payload.Conquest);
            // Defense and offense areas arrive as separate lists, and each is converted on its
            // own.
            payload.Defense_areas.ForEachEx(area => LocalTime.ToLocalTime(area));
            payload.Offense_areas.ForEachEx(area => LocalTime.ToLocalTime(area));
            payload.Legions.ForEachEx(legion => LocalTime.ToLocalTime(legion));
		}
	}
}
