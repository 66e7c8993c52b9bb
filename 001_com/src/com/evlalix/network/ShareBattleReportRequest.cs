/*
 * Shares a battle report id with a chat message through chat_tlshare. The base call passes
 * blockInput true, so the blocker shows and server errors may be retried automatically.
 */
using API;
namespace com.evlalix.network
{
    internal class ShareBattleReportRequest : VoidRequest
    {
        private MsgChatTlshareRequest req;
        internal ShareBattleReportRequest(LzServer server, string message, string reportId)
            : base(server, true)
        {
            req = new MsgChatTlshareRequest();
            req.Message = message;
            req.Battle_report_id = reportId;
        }

        protected override void Send(APIClient api)
        {
            api.chat_tlshare(req, ApiCallback, ErrorCallback);
        }
    }
}
