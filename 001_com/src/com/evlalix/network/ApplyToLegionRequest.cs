
/*
 * Sends an application to a legion, given the legion id and a report id, and converts the returned
 * lord's times to local time.
 */
namespace com.evlalix.network {
    class ApplyToLegionRequest : PayloadRequest<MsgLegionApplyResponse> {
        MsgLegionApplyRequest req;
        internal ApplyToLegionRequest(LzServer server, string legionId, string reportId)
            : base(server) {
            // The request body is built once in the constructor and reused by Send.
            req = new MsgLegionApplyRequest();
            req.Legion_id = legionId;
            req.Report_id = reportId;
        }
        protected override void Send(API.APIClient api) {
            api.legion_apply(req, ApiCallback, ErrorCallback);
        }
        protected override void Preprocess(MsgLegionApplyResponse payload) {
            payload.Lord.ToLocalTime();
        }
    }
}
