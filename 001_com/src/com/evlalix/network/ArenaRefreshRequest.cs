/*
 * Asks the server for a refreshed arena. It applies the same conversion as the index request:
 * Can_fight_in goes from time left to local time, and the lord's times are converted as well.
 */
using API;

namespace com.evlalix.network
{
    class ArenaRefreshRequest : PayloadRequest<MsgArenaRefreshResponse>
    {
        internal ArenaRefreshRequest(LzServer server) : base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.arena_refresh(ApiCallback, this.ErrorCallback);
        }

        protected override void Preprocess(MsgArenaRefreshResponse payload)
        {
            payload.Arena.Can_fight_in = LocalTime.TimeLeftToLocalTime(payload.Arena.Can_fight_in);
            payload.Lord.ToLocalTime();
        }
    }
}
