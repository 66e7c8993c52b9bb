/*
 * Sends an attack on a dungeon boss through the API client's land_dungeonboss call with the
 * caller's request object. When a MsgLandDungeonbossResponse payload comes back, its missing
 * fields are filled and each time-bearing part is then run through a local-time conversion.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 攻击迷宫 BOSS
    /// </summary>
    class AttackDungeonBossRequest : PayloadRequest<MsgLandDungeonbossResponse>
    {
        private MsgLandDungeonbossRequest req = null;

        /// <summary> 
        /// 构建出一个攻击迷宫BOSS的请求
        /// @server: 请求的服务器
        /// @req: 攻击的迷宫
        /// </summary>
        internal AttackDungeonBossRequest(LzServer server ,MsgLandDungeonbossRequest req) : base(server)
        {
            this.req = req;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.land_dungeonboss(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgLandDungeonbossResponse payload)
		{
            // ReplaceMissing runs first, ahead of every conversion below.
            payload.ReplaceMissing();
            MsgLordEx.ToLocalTime(payload.Lord);
            LocalTime.ToLocalTime(payload.Dungeon);
            payload.Report.ToLocalTime();
            payload.Party_heroes.ForEachEx(h => h.ToLocalTime());
            LocalTime.ToLocalTime(payload.Pick_result);
            LocalTime.ToLocalTime(payload.Reward_equip);
		}
	}
}
