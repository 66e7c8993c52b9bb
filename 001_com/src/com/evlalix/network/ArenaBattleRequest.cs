/*
 * Network request for an arena battle. Send passes the stored request body to the arena_battle
 * API. Preprocess fills in missing fields and converts the report, the lord summary and each hero
 * to local time before the payload is used.
 */
using API;

namespace com.evlalix.network
{
    class ArenaBattleRequest : PayloadRequest<MsgArenaBattleResponse>
    {
        private MsgArenaBattleRequest req;
        internal ArenaBattleRequest(LzServer server, MsgArenaBattleRequest req) : base(server)
        {
            this.req = req;
        }

        protected override void Send(APIClient api)
        {
            api.arena_battle(req, ApiCallback, this.ErrorCallback);
        }

        protected override void Preprocess(MsgArenaBattleResponse payload)
        {
            payload.ReplaceMissing();
            payload.Report.ToLocalTime();
            payload.Lord_simple.ToLocalTime();
            payload.Heroes.ForEachEx(h => h.ToLocalTime());
        }
    }
}
