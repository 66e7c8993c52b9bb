/*
 * Claims the reward at the end of a conquest via conquest_reward, with no request body. The
 * returned active conquest and lord are converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 争夺要塞结束收获奖励
    /// </summary>
    class ConquestRewardRequest : PayloadRequest<MsgConquestRewardResponse>
    {
        /// <summary> 
        /// 构建出要塞结束收获奖励请求
        /// @server: 请求的服务器
        /// </summary>
        internal ConquestRewardRequest(LzServer server) : base(server) {}
		
		protected override void Send(API.APIClient api)
		{
			api.conquest_reward(ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgConquestRewardResponse payload)
		{
            // The field read here is Active_conquest, not Conquest as in the other conquest
            // requests.
            LocalTime.ToLocalTime(payload.Active_conquest);
            MsgLordEx.ToLocalTime(payload.Lord);
		}
	}
}
