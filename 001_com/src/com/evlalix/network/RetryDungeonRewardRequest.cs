/*
 * Calls land_dungeonretry for one dungeon ID, the call the class doc describes as accepting
 * dungeon rewards. The returned dungeon and lord are then converted to local time.
 */
using UnityEngine;


namespace com.evlalix.network
{
    /// <summary> 
    /// 收下迷宫奖励
    /// </summary>
    class RetryDungeonRewardRequest : PayloadRequest<MsgLandDungeonretryResponse>
    {
        private MsgLandDungeonretryRequest req = null;

        /// <summary> 
        /// 构建出一个收下迷宫奖励请求
        /// @server: 请求的服务器
        /// @mazeId: 迷宫ID
        /// </summary>
        internal RetryDungeonRewardRequest(LzServer server, string mazeId) : base(server)
        {
            req = new MsgLandDungeonretryRequest();
            req.Dungeon_id = mazeId;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.land_dungeonretry(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgLandDungeonretryResponse payload)
		{
            // No ReplaceMissing step runs before these conversions, unlike the boss attack
            // request.
            LocalTime.ToLocalTime(payload.Dungeon);
            MsgLordEx.ToLocalTime(payload.Lord);
		}
	}
}
