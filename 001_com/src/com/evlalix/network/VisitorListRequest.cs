/*
 * Requests the visitor list through legion_visitor with no parameters, then converts each visitor
 * and the simple lord record to local time in Preprocess.
 */
using API;

namespace com.evlalix.network
{
    class VisitorListRequest : PayloadRequest<MsgLegionVisitorResponse>
    {
        internal VisitorListRequest(LzServer server) : base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.legion_visitor(ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionVisitorResponse payload)
        {
            payload.Visitors.ForEach(v =>{ LocalTime.ToLocalTime(v); });
            MsgLordEx.ToLocalTime(payload.Lord_simple);
        }
    }
}
