/*
 * Server request for den history. The constructor builds an empty MsgDenHistoryRequest, and Send
 * posts it through den_history with the base success and failure callbacks. Preprocess leaves the
 * payload unchanged.
 */
using valvanor.ngui;
using UnityEngine;

namespace com.evlalix.network
{
    class DenHistoryRequest : PayloadRequest<MsgDenHistoryResponse> {
        MsgDenHistoryRequest req;

        internal DenHistoryRequest(LzServer server) : base(server) {
            this.req = new MsgDenHistoryRequest();
        }

        protected override void Send(API.APIClient api)
        {
            api.den_history(this.req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
        }

        protected override void Preprocess(MsgDenHistoryResponse payload)
        {
        }
    }
}
