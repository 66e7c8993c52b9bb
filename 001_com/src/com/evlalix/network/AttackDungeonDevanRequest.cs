/*
 * Sends an attack on a dungeon's secondary boss via land_dungeoninvader. The response has its
 * missing fields filled, then its lord, report and party heroes converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 攻击迷宫 次级BOSS
    /// </summary>
    class AttackDungeonDevanRequest : PayloadRequest<MsgLandDungeoninvaderResponse>
    {
        private MsgLandDungeoninvaderRequest req = null;

        /// <summary> 
        /// 构建出一个攻击迷宫次级BOSS的请求
        /// @server: 请求的服务器
        /// @req: 攻击的迷宫
        /// </summary>
        internal AttackDungeonDevanRequest(LzServer server, MsgLandDungeoninvaderRequest req) : base(server)
        {
            this.req = req;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.land_dungeoninvader(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgLandDungeoninvaderResponse payload)
		{
            // Runs first, ahead of the three conversions, in the same order as the boss attack
            // request.
            payload.ReplaceMissing();
            MsgLordEx.ToLocalTime(payload.Lord);
            payload.Report.ToLocalTime();
            payload.Party_heroes.ForEachEx(h => h.ToLocalTime());
		}
	}
}
