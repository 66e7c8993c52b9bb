/*
 * Scouts one fortress of a given legion through conquest_scout. The returned conquest state, areas
 * and parties are converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 侦查要塞
    /// </summary>
    class ConquestScoutRequest : PayloadRequest<MsgConquestScoutResponse>
    {
        private MsgConquestScoutRequest req = null;
		
		/// <summary> 
		/// 构建一个侦查要塞请求
		/// @server: 请求的服务器
		/// @legionId: 军团ID
		/// @fortId: 选中的要塞ID
		/// </summary>
		internal ConquestScoutRequest(LzServer server, string legionId, string fortId) : base(server)
		{
			// The request is assembled from the two IDs, legion first and fort second. Both are
			// strings, so swapped arguments would put each ID in the other's field.
			req = new MsgConquestScoutRequest();
			req.Legion_id = legionId;
			req.Fort_id = fortId;
		}
		
		protected override void Send(API.APIClient api)
		{
			api.conquest_scout(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgConquestScoutResponse payload)
		{
            LocalTime.ToLocalTime(payload.Conquest);
            payload.Areas.ForEachEx(area => LocalTime.ToLocalTime(area));
            payload.Parties.ForEachEx(party => LocalTime.ToLocalTime(party));
		}
	}
}
