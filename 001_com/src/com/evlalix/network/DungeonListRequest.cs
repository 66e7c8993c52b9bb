/*
 * Fetches the dungeon list through land_dungeon, sending no request body.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 迷宫列表
    /// </summary>
    class DungeonListRequest : PayloadRequest<MsgLandDungeonResponse>
	{
		/// <summary> 
		/// 构建一个迷宫列表请求
		/// @param server 请求的服务器
		/// </summary>
		internal DungeonListRequest(LzServer server) : base(server) {}
	
		protected override void Send(API.APIClient api)
		{
			api.land_dungeon(ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgLandDungeonResponse payload)
		{
		    // Each dungeon in the list is passed to LocalTime.ToLocalTime; nothing else in the
		    // payload is touched.
		    payload.Dungeons.ForEachEx(d => LocalTime.ToLocalTime(d));
		}
	}
}
