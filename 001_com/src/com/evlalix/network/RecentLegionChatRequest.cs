/*
 * Fetches recent legion chat via chat_tlrecent from the given tail and size. Each returned payload
 * is converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
	///<summary>
	///取得最近的军团聊天记录
	///</summary>
	class RecentLegionChatRequest : PayloadRequest<MsgChatTlrecentResponse>
	{
		private MsgChatTlrecentRequest req = null;

		///构建一个最近聊天记录请求
		internal RecentLegionChatRequest(LzServer server, string legionId,
		                               string tail, int size) : base(server)
		{
			req = new MsgChatTlrecentRequest();
			req.Legion_id = legionId;
			// The tail is passed as given, null included; unlike RecentChatRequest, no
			// empty-string substitution happens.
			req.Tail = tail;
			req.Size = size;
            callbackCaching = CachingPolicy.Ignore;
			SetRetryCount(0);
		}

		protected override void Send(API.APIClient api)
		{
			api.chat_tlrecent(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgChatTlrecentResponse payload)
		{
			payload.Payloads.ForEach(c => c.ToLocalTime());
		}
	}
}
