/*
 * Recalls the party from a dungeon through land_dungeonrecall. The lord and each recalled hero are
 * then converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 撤出迷宫
    /// </summary>
    class RetreatDungeonRequest : PayloadRequest<MsgLandDungeonrecallResponse>
    {
        private MsgLandDungeonrecallRequest req = null;

        /// <summary> 
        /// 构建出一个撤出迷宫请求
        /// @server: 请求的服务器
        /// @mazeId: 迷宫ID
        /// </summary>
        internal RetreatDungeonRequest(LzServer server, string mazeId) : base(server)
        {
            // The request carries only the dungeon ID taken from mazeId.
            req = new MsgLandDungeonrecallRequest();
            req.Dungeon_id = mazeId;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.land_dungeonrecall(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgLandDungeonrecallResponse payload)
		{
            MsgLordEx.ToLocalTime(payload.Lord);
            // The hero list here is Recalled_heroes, not Party_heroes as in the enter and attack
            // requests.
            payload.Recalled_heroes.ForEachEx(h => h.ToLocalTime());
		}
	}
}
