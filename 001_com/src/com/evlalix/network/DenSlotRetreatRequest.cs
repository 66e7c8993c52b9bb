
/*
 * Server request for retreating from a den slot. Send posts the MsgDenRetreatRequest built by the
 * caller through den_retreat, and Preprocess converts each hero in the response to local time.
 */
namespace com.evlalix.network {
    class DenSlotRetreatRequest : PayloadRequest<MsgDenRetreatResponse> {
        MsgDenRetreatRequest req;

        internal DenSlotRetreatRequest(LzServer server, MsgDenRetreatRequest req) : base(server) {
            this.req = req;
        }

        protected override void Send(API.APIClient api) {
            api.den_retreat(this.req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
        }

        protected override void Preprocess(MsgDenRetreatResponse payload) {
            payload.Heroes.ForEachEx(delegate (MsgHero h) {
                h.ToLocalTime();
            });
        }
    }
}
