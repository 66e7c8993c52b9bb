/*
 * Opens pioneer exploration of a dungeon with the caller's MsgLandDungeonpioneerRequest via
 * land_dungeonpioneer, then converts the returned hero, lord, gain and invader data to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 开通迷宫使徒探索
    /// </summary>
    class ClearDungeonSpawnRequest : PayloadRequest<MsgLandDungeonpioneerResponse>
	{
        private MsgLandDungeonpioneerRequest req = null;

        /// <summary> 
        /// 构建出一个开通迷宫使徒探索的请求
        /// @server: 请求的服务器
        /// @req: 开通的迷宫
        /// </summary>
        internal ClearDungeonSpawnRequest(LzServer server, MsgLandDungeonpioneerRequest req) : base(server)
        {
            this.req = req;
        }
		
		protected override void Send(API.APIClient api)
		{
			api.land_dungeonpioneer(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgLandDungeonpioneerResponse payload)
		{
            // Unlike the two attack requests, no ReplaceMissing call comes before these
            // conversions, so the payload's parts are used as received.
            payload.Hero.ToLocalTime();
            MsgLordEx.ToLocalTime(payload.Lord);
            LocalTime.ToLocalTime(payload.Gain);
            LocalTime.ToLocalTime(payload.Devan_invader);
		}
	}
}
