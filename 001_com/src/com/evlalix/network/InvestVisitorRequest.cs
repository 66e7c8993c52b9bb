/*
 * Sends one investment, given by visitor id and option id, through legion_invest. Preprocess
 * converts the returned lord and visitor records to local time.
 */
using valvanor.ngui;
using API;

namespace com.evlalix.network
{
    class InvestVisitorRequest : PayloadRequest<MsgLegionInvestResponse>
    {
        MsgLegionInvestRequest req;

        internal InvestVisitorRequest(LzServer server, string visitorId, string optionId) : base(server)
        {
            req = new MsgLegionInvestRequest();
            req.Visitor_id = visitorId;
            req.Option_id = optionId;
        }

        protected override void Send(APIClient api)
        {
            api.legion_invest(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionInvestResponse payload)
        {
            MsgLordEx.ToLocalTime(payload.Lord);
            LocalTime.ToLocalTime(payload.Visitor);
        }
    }
}
