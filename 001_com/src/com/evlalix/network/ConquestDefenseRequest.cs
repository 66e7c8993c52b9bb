/*
 * Asks for the fortresses the player currently holds via conquest_defense, a call that takes no
 * request body.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 玩家目前占领的要塞
    /// </summary>
    class ConquestDefenseRequest : PayloadRequest<MsgConquestDefenseResponse>
    {
        /// <summary>
        /// 构建一个创建玩家目前占领的要塞请求
        /// @param server:请求的服务器
        /// </summary>
        internal ConquestDefenseRequest(LzServer server) : base(server){}
		
		protected override void Send(API.APIClient api)
		{
			api.conquest_defense(ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgConquestDefenseResponse payload)
		{
            // The conquest state is converted to local time in place, then every legion and every
            // area in the response.
            LocalTime.ToLocalTime(payload.Conquest);
            payload.Legions.ForEachEx(legion => LocalTime.ToLocalTime(legion));
            payload.Areas.ForEachEx(area => LocalTime.ToLocalTime(area));
		}
	}
}
