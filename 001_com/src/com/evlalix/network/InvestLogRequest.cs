/*
 * Fetches a visitor's history by visitor id through legion_visitorhistory, and in Preprocess
 * converts each entry's times to local time.
 */
using API;

namespace com.evlalix.network
{
    class InvestLogRequest : PayloadRequest<MsgLegionVisitorhistoryResponse>
    {
        MsgLegionVisitorhistoryRequest req;
        internal InvestLogRequest(LzServer server, string visitorId) : base(server)
        {
            req = new MsgLegionVisitorhistoryRequest();
            req.Visitor_id = visitorId;
        }

        protected override void Send(APIClient api)
        {
            api.legion_visitorhistory(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionVisitorhistoryResponse payload)
        {
            // A missing list becomes empty, so the loop and later readers get a list rather than
            // null.
            if (payload.Histories == null)
                payload.Histories = new System.Collections.Generic.List<MsgVisitorHistory>();
            payload.Histories.ForEach(h=> { LocalTime.ToLocalTime(h); });
        }
    }
}
