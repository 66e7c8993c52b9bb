/*
 * Sends the arena_resetcool call with no request body. Preprocess converts Can_fight_in from time
 * left to local time and shifts the lord's times to local time.
 */
using API;

namespace com.evlalix.network
{
    class ArenaResetCoolRequest : PayloadRequest<MsgArenaResetcoolResponse>
    {
        internal ArenaResetCoolRequest(LzServer server) : base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.arena_resetcool(ApiCallback, this.ErrorCallback);
        }

        protected override void Preprocess(MsgArenaResetcoolResponse payload)
        {
            payload.Arena.Can_fight_in = LocalTime.TimeLeftToLocalTime(payload.Arena.Can_fight_in);
            payload.Lord.ToLocalTime();
        }
    }
}
