using UnityEngine;

namespace com.evlalix.network
{
	///<summary>
	///聊天历史
	///</summary>
	class LegionChatHistoryRequest : PayloadRequest<MsgChatRecentResponse>
	{
		private MsgChatRecentRequest req = null;

		///构建一个聊天历史请求
		///@param server 请求的服务器
		///@param legion 哪个军团
		///@param channelId 游戏内频道ID
		///@param timelineTail 上次的时间轴最后ID 在首次读取时应填null
		///@param timelineSize 消息数量 如果是最近聊天 30 如果是历史聊天 最大50
		internal LegionChatHistoryRequest(LzServer server, string legionId, int channelId, string timelineTail, int timelineSize) :
			base(server)
		{
			req = new MsgChatRecentRequest();
			req.Legion_id = legionId;
			req.Channel_id = channelId;
			req.Timeline_tail = timelineTail;
			req.Timeline_size = timelineSize;
		}

		protected override void Send(API.APIClient api)
		{
			api.chat_recent(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgChatRecentResponse payload)
		{
			// Both lists are converted in place before any callback reads the payload.
			payload.Channel_payloads.ForEach(c => c.ToLocalTime());
			payload.Timeline_payloads.ForEach(c => c.ToLocalTime());

			// Time_box_remain is converted only when the server marked it as set. Otherwise it
			// becomes -1, so readers treat a negative value as no time box.
			payload.Time_box_remain = payload.__isset.time_box_remain ? payload.Time_box_remain.TimeLeftToLocalTime() : -1;
		}
	}
}
