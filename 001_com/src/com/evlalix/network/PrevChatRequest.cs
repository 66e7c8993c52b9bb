/*
 * Fetches older legion chat history via chat_tlhistory, starting from the given head ID and size.
 * Each returned payload is converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
	///<summary>
	///取得旧的聊天记录
	///</summary>
	class PrevChatRequest : PayloadRequest<MsgChatTlhistoryResponse>
	{
		private MsgChatTlhistoryRequest req = null;

		internal PrevChatRequest(LzServer server, string legionId, 
		                       string head, int size) : base(server)
		{
			req = new MsgChatTlhistoryRequest();
			req.Legion_id = legionId;
            req.Head = head == null ? null : head;
			req.Size = size;
            // Callback caching is set to Ignore here; the dungeon and conquest requests never set
            // it and keep the base default.
            callbackCaching = CachingPolicy.Ignore;
		}

		protected override void Send(API.APIClient api)
		{
			api.chat_tlhistory(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgChatTlhistoryResponse payload)
		{
            payload.Payloads.ForEach(c => c.ToLocalTime());
		}
	}
}
