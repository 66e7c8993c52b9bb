/*
 * Fetches recent messages in one chat channel through chat_chrecent and converts each returned
 * payload to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
	///<summary>
	///取得最近的频道聊天记录
	///</summary>
	class RecentChannelChatRequest : PayloadRequest<MsgChatChrecentResponse>
	{
		private MsgChatChrecentRequest req = null;

		///构建一个最近频道聊天记录请求
		internal RecentChannelChatRequest(LzServer server, int channelId) : base(server)
		{
			req = new MsgChatChrecentRequest();
			req.Channel_id = channelId;
            // Caching is ignored and the retry count is set to zero, as in the other recent-chat
            // requests.
            callbackCaching = CachingPolicy.Ignore;
			SetRetryCount(0);
		}

		protected override void Send(API.APIClient api)
		{
			api.chat_chrecent(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgChatChrecentResponse payload)
		{
			payload.Payloads.ForEach(c => c.ToLocalTime());
		}
	}
}
