/*
 * Assigns a hero party to a dungeon through land_dungeonparty. The response's lord, party heroes
 * and dungeon are then converted to local time.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 挑战迷宫 给迷宫准备队伍
    /// </summary>
    class EnterDungeonRequest : PayloadRequest<MsgLandDungeonpartyResponse>
    {
        private MsgLandDungeonpartyRequest req = null;

        /// <summary> 
        /// 构建出一个前试迷宫请求
        /// @server: 请求的服务器
        /// @mazeId: 要去探索的迷宫ID
        /// @heroIds: 要给迷宫准备的队伍 当第一次设定队伍时 heroIds为NULL
        /// </summary>
        internal EnterDungeonRequest(LzServer server, string mazeId, List<string> heroIds) : base(server)
        {
            // Each instance builds a fresh request object from the dungeon ID and hero list.
            req = new MsgLandDungeonpartyRequest();
            req.Dungeon_id = mazeId;
            // The list is stored as given, including null, which the constructor's doc reserves
            // for the first time a party is set.
            req.Hero_ids = heroIds;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.land_dungeonparty(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgLandDungeonpartyResponse payload)
		{
            MsgLordEx.ToLocalTime(payload.Lord);
            payload.Party_heroes.ForEachEx(h => h.ToLocalTime());
            LocalTime.ToLocalTime(payload.Dungeon);
		}
	}
}
