using System.Collections.Generic;
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 设定应对野外兽 副本守护灵 军团野兽 要塞的队伍
    /// </summary>
    class SetDefendRequest : VoidRequest
    {
		/// <summary>
		/// As a VoidRequest this class has no Preprocess, so there is nothing to convert on
		/// success.
		/// </summary>
		private MsgHeroDefendRequest req = null;
		
		/// <summary> 
		/// 构建一个设定应对野外兽 副本守护灵 军团野兽 要塞的队伍请求
		/// @param hero_ids: 英雄ID
		/// @param slot_ids: 要做的应对的槽位的ID
		/// @param commander_ids: 指挥官ID
		/// </summary>
		internal SetDefendRequest(LzServer server, List<string> hero_ids, List<int> slot_ids, List<string> commander_ids) : 
            base(server, true)
		{
			req = new MsgHeroDefendRequest();
			// The three lists are sent side by side as given, with no check of their lengths here.
			req.Hero_ids = hero_ids;
			req.Slot_ids = slot_ids;
			req.Commander_ids = commander_ids;
		}
		
		protected override void Send(API.APIClient api)
		{
			api.hero_defend(req, ApiCallback, ErrorCallback);
		}
	}
}
