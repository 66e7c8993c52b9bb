/*
 * Fetches the conquest contribution ranking for one link ID and converts the member record of each
 * returned ranker to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 查看要塞贡献排名
    /// </summary>
    class ConquestContributeRankRequest : PayloadRequest<MsgConquestRankingResponse>
    {
        private MsgConquestRankingRequest req = null;

        /// <summary> 
        /// 构建出查看要塞贡献排名请求
        /// @server: 请求的服务器
        /// @rink_id: 进入争霸链ID
        /// </summary>
        internal ConquestContributeRankRequest(LzServer server, string rink_id) : base(server)
        {
            // The request object is built here from the single ID, so callers pass only a string;
            // the rink_id argument fills Link_id.
            req = new MsgConquestRankingRequest();
            req.Link_id = rink_id;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.conquest_ranking(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgConquestRankingResponse payload)
		{
            payload.Rankers.ForEachEx(ranker => LocalTime.ToLocalTime(ranker.Member));
		}
	}
}
