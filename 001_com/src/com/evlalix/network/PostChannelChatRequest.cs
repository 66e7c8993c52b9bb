/*
 * Posts a message to an in-game chat channel through chat_chpost. Each payload in the response is
 * converted to local time.
 */
using UnityEngine;

namespace com.evlalix.network
{
	///<summary>
	///向频道发送消息
	///@param server 请求的服务器
	///@param message 发送的请求
	///@param channedId 频道ID
	///</summary>
	class PostChannelChatRequest : PayloadRequest<MsgChatChpostResponse>
	{
		private MsgChatChpostRequest req = null;

		///构建一个发送信息的请求
		internal PostChannelChatRequest(LzServer server, 
		                                int channelId,
		                                string message) : 
			base(server)
		{
			// Arguments arrive as channel ID then message, the order the constructor declares.
			req = new MsgChatChpostRequest();
			req.Channel_id = channelId;
			req.Message = message;
		}

		protected override void Send(API.APIClient api)
		{
			api.chat_chpost(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgChatChpostResponse payload)
		{
			payload.Payloads.ForEach(c => c.ToLocalTime());
		}
	}
}
