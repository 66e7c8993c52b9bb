/*
 * Pulls the player's party back from a fortress via conquest_retreatparty, which sends no request
 * body. The returned conquest state and each area are converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 从要塞撤退和广告
    /// </summary>
    class ConquestRetreatPartyRequest : PayloadRequest<MsgConquestRetreatpartyResponse>
    {
        /// <summary> 
        /// 构建出撤退和发弹幕请求
        /// @server: 请求的服务器
        /// </summary>
        internal ConquestRetreatPartyRequest(LzServer server) :base(server) { }
		
		protected override void Send(API.APIClient api)
		{
			api.conquest_retreatparty(ApiCallback, ErrorCallback);		
		}
		
		protected override void Preprocess(MsgConquestRetreatpartyResponse payload)
		{
            // Unlike the defense and offense requests, no legion list is converted here.
            LocalTime.ToLocalTime(payload.Conquest);
            payload.Areas.ForEachEx(area => LocalTime.ToLocalTime(area));
		}
	}
}
