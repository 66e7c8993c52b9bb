/*
 * Requests a legion's info by id. The constructor builds the request with Legion_id, Send passes
 * it to api.legion_info with the base class's callbacks, and Preprocess calls ToLocalTime on the
 * returned legion.
 */
using UnityEngine;
using System.Collections.Concurrent;

namespace com.evlalix.network 
{
	/// <summary>
	/// 길드의 정보를 요청하는 API요청.
	/// </summary>
	internal class FriendLegionRequest: PayloadRequest<MsgLegionInfoResponse>
	{
        private MsgLegionInfoRequest req;


        internal FriendLegionRequest(LzServer server, string legionId) : base(server){
            this.req = new MsgLegionInfoRequest();
            req.Legion_id = legionId;
		}

		
		protected override void Send (API.APIClient api)
		{
            api.legion_info(req, ApiCallback, ErrorCallback);
		}

        protected override void Preprocess(MsgLegionInfoResponse payload)
        {
            payload.Legion.ToLocalTime();
        }
	}
}
