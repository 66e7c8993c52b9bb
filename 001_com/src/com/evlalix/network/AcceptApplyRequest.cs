
/*
 * Sends a request that accepts a lord's application to the legion, and converts each returned
 * member's times to local time.
 */
namespace com.evlalix.network {
    class AcceptApplyRequest : PayloadRequest<MsgLegionAcceptResponse> {
        MsgLegionAcceptRequest req;
        internal AcceptApplyRequest(LzServer server, string lordId)
            : base(server) {
            req = new MsgLegionAcceptRequest();
            req.Apply_lord_id = lordId;
        }
        protected override void Send(API.APIClient api) {
            api.legion_accept(req, ApiCallback, ErrorCallback);
        }
        protected override void Preprocess(MsgLegionAcceptResponse payload) {
            // Each member in the response is converted with ToLocalTime.
            payload.Members.ForEachEx(m => m.ToLocalTime());
        }
    }
}
