/*
 * Fetches the legion battle list. Preprocess converts the legion pair and every opponent entry to
 * local time through LocalTime.ToLocalTime, with ForEachEx visiting each opponent.
 */
using API;

namespace com.evlalix.network
{
    class LegionBattleListRequest : PayloadRequest<MsgLegionBattlelistResponse>
    {
        internal LegionBattleListRequest(LzServer server) : base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.legion_battlelist(ApiCallback, this.ErrorCallback);
        }

        protected override void Preprocess(MsgLegionBattlelistResponse payload)
        {
            LocalTime.ToLocalTime(payload.Legion_pair);
            payload.Opponents.ForEachEx(member => LocalTime.ToLocalTime(member));
        }
    }
}
