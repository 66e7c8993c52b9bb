/*
 * Fetches the offense-side fortress area data through conquest_offense, which takes no request
 * body. It then converts the conquest state, each legion and each area to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 玩家捡低的要塞地块
    /// </summary>
    class ConquestOffenseRequest : PayloadRequest<MsgConquestOffenseResponse>
    {
        /// <summary> 
        /// 构建出玩家捡低的要塞地块请求
        /// @server: 请求的服务器
        /// </summary>
        internal ConquestOffenseRequest(LzServer server) : base(server){}
		
		protected override void Send(API.APIClient api)
		{
			api.conquest_offense(ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgConquestOffenseResponse payload)
		{
            // Same conversion sequence as the defense request.
            LocalTime.ToLocalTime(payload.Conquest);
            payload.Legions.ForEachEx(legion => LocalTime.ToLocalTime(legion));
            payload.Areas.ForEachEx(area => LocalTime.ToLocalTime(area));
		}
	}
}
