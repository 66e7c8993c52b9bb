/*
 * Requests the exploration map for a given mode through land_index2. Preprocess converts the
 * lord's times to local time and turns each area's event time-left into a local expiry time.
 */
using API;

namespace com.evlalix.network {
    internal class EnterExploreMapRequest : PayloadRequest<MsgLandIndex2Response> {
        private MsgLandIndex2Request req;

        internal EnterExploreMapRequest(LzServer server, string mode) : base(server) {
            req = new MsgLandIndex2Request();
            req.Mode = mode;
        }

        protected override void Send(APIClient api) {
            api.land_index2(req, ApiCallback, this.ErrorCallback);
        }

        protected override void Preprocess(MsgLandIndex2Response payload) {
            payload.Lord.ToLocalTime();
            payload.Area_simples.ForEachEx<MsgAreaSimple>(a => {
                // Areas with no event info are left as they are.
                if(a.Event_info != null) {
                    a.Event_info.Expires_in = LocalTime.TimeLeftToLocalTime(a.Event_info.Expires_in);
                }
            });
        }
    }
}
