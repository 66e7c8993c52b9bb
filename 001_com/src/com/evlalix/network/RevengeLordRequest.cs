/*
 * Sends a caller-built legion_revenge2 request. Preprocess follows the same steps as the attack
 * requests: it fills missing response fields, then converts the lord summary, the report and each
 * returned hero to local time.
 */
using API;
namespace com.evlalix.network
{
    internal class RevengeLordRequest : PayloadRequest<MsgLegionRevenge2Response>
    {
        private MsgLegionRevenge2Request req;
        internal RevengeLordRequest(LzServer server, MsgLegionRevenge2Request req) : base(server)
        {
            this.req = req;
        }

        protected override void Send(APIClient api)
        {
            api.legion_revenge2(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionRevenge2Response payload)
        {
            payload.ReplaceMissing();
			payload.Lord_simple.ToLocalTime();
            payload.Report.ToLocalTime();
            payload.Heroes.ForEachEx(delegate(MsgHero h) {
                h.ToLocalTime();
            });
        }
    }
}
