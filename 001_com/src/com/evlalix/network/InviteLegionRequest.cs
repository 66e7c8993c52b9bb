/*
 * Sends a legion invite for one lord. The constructor stores the target lord id, Send passes it to
 * api.legion_invite with the base class's success and error callbacks, and Preprocess leaves the
 * response unchanged.
 */
using UnityEngine;
using System.Collections.Concurrent;

namespace com.evlalix.network 
{
	/// <summary>
	/// 길드에 영주를 초대하는 API요청.
	/// </summary>
	internal class InviteLegionRequest: PayloadRequest<MsgLegionInviteResponse>
	{
        private MsgLegionInviteRequest req;


        internal InviteLegionRequest( LzServer server, string lordId) : base(server){
            this.req = new MsgLegionInviteRequest();
            req.Target_lord_id = lordId;
        }

        protected override void Send(API.APIClient api)
        {
            api.legion_invite(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionInviteResponse payload)
        {
        }
	}
}
