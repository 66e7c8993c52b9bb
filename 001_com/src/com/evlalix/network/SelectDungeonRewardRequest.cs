/*
 * Sends the player's reward choice for a dungeon via land_dungeonchoice and converts the returned
 * dungeon to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 新的ADD ON选择
    /// </summary>
    class SelectDungeonRewardRequest : PayloadRequest<MsgLandDungeonchoiceResponse>
    {
        private MsgLandDungeonchoiceRequest req = null;

        /// <summary> 
        /// 构建出一个新的ADD ON选择请求
        /// @server: 请求的服务器
        /// @mazeId: 迷宫ID
        /// @index: 奖励类型 第几个奖励 从1开始
        /// </summary>
        internal SelectDungeonRewardRequest(LzServer server, string mazeId, int index) : base(server)
        {
        	req = new MsgLandDungeonchoiceRequest();
			req.Dungeon_id = mazeId;
			// The index goes through unchanged, so it stays 1-based as the constructor doc states:
			// picking the second reward passes 2, not 1.
			req.Reward_index = index;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.land_dungeonchoice(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgLandDungeonchoiceResponse payload)
		{
            LocalTime.ToLocalTime(payload.Dungeon);
		}
	}
}
