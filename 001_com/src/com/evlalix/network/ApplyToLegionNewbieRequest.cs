
/*
 * Sends the newbie legion-apply request, which has no parameters, and converts the returned lord's
 * times to local time.
 */
namespace com.evlalix.network {
    class ApplyToLegionNewbieRequest : PayloadRequest<MsgLegionApplynewbieResponse> {
        internal ApplyToLegionNewbieRequest(LzServer server)
            : base(server) {
        }
        protected override void Send(API.APIClient api) {
            api.legion_applynewbie(ApiCallback, ErrorCallback);
        }
        protected override void Preprocess(MsgLegionApplynewbieResponse payload) {
            payload.Lord.ToLocalTime();
        }
    }
}
