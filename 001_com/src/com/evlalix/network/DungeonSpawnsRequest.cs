/*
 * Asks for the encounter state of one dungeon, named by the ID given to the constructor. The
 * returned dungeon is converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 迷宫的遇敌状况
    /// </summary>
    class DungeonSpawnsRequest : PayloadRequest<MsgLandDungeonspawnsResponse>
    {
        private MsgLandDungeonspawnsRequest req = null;

        /// <summary>
        /// 构建出一个迷宫的遇敌状况请求
        /// @server: 请求的服务器
        /// @mazeId: 迷宫ID
        /// </summary>
        internal DungeonSpawnsRequest(LzServer server, string mazeId) : base(server)
        {
            // Only Dungeon_id is set on the request, and mazeId fills it.
            req = new MsgLandDungeonspawnsRequest();
            req.Dungeon_id = mazeId;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.land_dungeonspawns(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgLandDungeonspawnsResponse payload)
		{
            LocalTime.ToLocalTime(payload.Dungeon);
		}
	}
}
