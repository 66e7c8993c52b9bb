/*
 * Sends an expand request whose type is the ExpandType value's name. In Preprocess, it converts
 * the times on the returned lord to local time.
 */
using UnityEngine;
using API;

namespace com.evlalix.network
{
	class ExpandItemSlotRequest : PayloadRequest<MsgAuthExpandResponse>
	{
		MsgAuthExpandRequest req = new MsgAuthExpandRequest();

		internal ExpandItemSlotRequest(LzServer server, ExpandType expandType):
			base(server)
		{
            req.Type_expand = expandType.ToString();
		}
		
		protected override void Send(APIClient api)
		{			
			API.SuccessCallback cb = new API.SuccessCallback(this.ApiCallback);
			API.FailCallback fail = new API.FailCallback(this.ErrorCallback);
            api.auth_expand(this.req, cb, fail);
		}
		
		protected override void Preprocess(MsgAuthExpandResponse payload)
		{
			MsgLordEx.ToLocalTime(payload.Lord);
		}
	}
}
