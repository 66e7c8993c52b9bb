/*
 * Fetches the hero list for the defense feature through hero_defendinfo, with no request body. It
 * then converts the lord and each hero to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 获取防守功能的英雄信息列表
    /// </summary>
    class DefendInfoRequest : PayloadRequest<MsgHeroDefendinfoResponse>
    {
        /// <summary>
        /// 构建一个获取防守功能的英雄信息列表请求
        /// @param server:请求的服务器
        /// </summary>
        internal DefendInfoRequest(LzServer server) : base(server){}
		
		protected override void Send(API.APIClient api)
		{
			api.hero_defendinfo(ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgHeroDefendinfoResponse payload)
		{
            // The lord goes through the static MsgLordEx helper, while each hero converts itself.
            MsgLordEx.ToLocalTime(payload.Lord);
            payload.Heroes.ForEachEx(hero => hero.ToLocalTime());
		}
	}
}
