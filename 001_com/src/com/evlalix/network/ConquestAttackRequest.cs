/*
 * Launches a fortress attack in the conquest mode using a caller-built MsgConquestAttackRequest,
 * sent through conquest_attack. The response's conquest state, lord, areas, heroes and each battle
 * report are converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
    /// <summary> 
    /// 争夺要塞攻击
    /// </summary>
    class ConquestAttackRequest : PayloadRequest<MsgConquestAttackResponse>
	{
		private MsgConquestAttackRequest req = null;
		
		/// <summary> 
		/// 构建争夺要塞攻击请求
		/// @server: 请求的服务器
		/// @req: 要进行攻击的要塞 军团id是要塞属于的军团的id
		/// 已经缓存着对方军团的id 对方军团的稻草人id 以及最终选择的英雄id </summary>
        internal ConquestAttackRequest(LzServer server, MsgConquestAttackRequest req) :
            base(server)
		{
			this.req = req;
		}

		protected override void Send(API.APIClient api)
		{
			api.conquest_attack(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgConquestAttackResponse payload)
		{
            LocalTime.ToLocalTime(payload.Conquest);
            MsgLordEx.ToLocalTime(payload.Lord);
            payload.Areas.ForEachEx(area => LocalTime.ToLocalTime(area));
            payload.Heroes.ForEachEx(hero => hero.ToLocalTime());
            // Only the Reports list inside payload.Report is walked; the Report object itself gets
            // no conversion.
            payload.Report.Reports.ForEachEx(report => report.ToLocalTime());
		}
	}
}
