using UnityEngine;

namespace com.evlalix.network
{
	///<summary>
	///向军团发送消息
	///</summary>
	class PostLegionChatRequest : PayloadRequest<MsgChatTlpostResponse>
	{
		/// <summary>
		/// This post also carries a tail and size, so the reply returns the timeline after the new
		/// message.
		/// </summary>
		private MsgChatTlpostRequest req = null;

		///构建一个发送信息的请求
		///@param server请求的服务器
		///@param legionId 军团ID
		///@param message 发送的消息
		///@param tail 最大的消息ID
		///@param size 要获取的信息
		internal PostLegionChatRequest(LzServer server, 
		                               string legionId,
		                               string message,
		                               string tail,
		                               int size) : 
			base(server)
		{
			req = new MsgChatTlpostRequest();
			req.Legion_id = legionId;
			req.Message = message;
			// The tail is passed through unchanged, including null.
			req.Tail = tail;
			req.Size = size;
		}

		protected override void Send(API.APIClient api)
		{
			api.chat_tlpost(req, ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgChatTlpostResponse payload)
		{
			// The returned timeline payloads are converted in place to local time.
			payload.Payloads.ForEach(c => c.ToLocalTime());
		}
	}
}
