/*
 * Advances a dungeon to its next encounter pick through land_dungeonproceed for the given dungeon
 * ID. The returned dungeon is then converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 迷宫next pick遇敌
    /// </summary>
    class NextDungeonSpawnsRequest : PayloadRequest<MsgLandDungeonproceedResponse>
    {
        private MsgLandDungeonproceedRequest req = null;
		
		/// <summary> 
		/// 构建出一个迷宫next pick遇敌请求
		/// @server: 请求的服务器
		/// @mazeId: 迷宫ID
		/// </summary>
		internal NextDungeonSpawnsRequest(LzServer server, string mazeId) : base(server)
		{
			// Same single-field request shape as the spawn query, but Send posts it to a different
			// endpoint.
			req = new MsgLandDungeonproceedRequest();
			req.Dungeon_id = mazeId;
		}
		
		protected override void Send(API.APIClient api)
		{
			api.land_dungeonproceed(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgLandDungeonproceedResponse payload)
		{
            LocalTime.ToLocalTime(payload.Dungeon);
		}
	}
}
