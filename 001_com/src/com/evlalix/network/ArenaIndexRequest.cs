/*
 * Fetches the arena index. Preprocess turns the server's time-left value Can_fight_in into a local
 * time through LocalTime, and converts the lord's times to local time.
 */
using API;

namespace com.evlalix.network
{
    class ArenaIndexRequest : PayloadRequest<MsgArenaIndexResponse>
    {
        internal ArenaIndexRequest(LzServer server) : base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.arena_index(ApiCallback, this.ErrorCallback);
        }

        protected override void Preprocess(MsgArenaIndexResponse payload)
        {
            payload.Arena.Can_fight_in = LocalTime.TimeLeftToLocalTime(payload.Arena.Can_fight_in);
            payload.Lord.ToLocalTime();
        }
    }
}
