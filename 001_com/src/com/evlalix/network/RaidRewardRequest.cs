/*
 * Calls legion_raidreward with no request body. Preprocess converts the active elite and the lord
 * in the response to local time.
 */
using API;

namespace com.evlalix.network
{
    internal class RaidRewardRequest:PayloadRequest<MsgLegionRaidrewardResponse>
    {
        internal RaidRewardRequest(LzServer server) : base(server)
        {
        }
        protected override void Send(APIClient api)
        {
            api.legion_raidreward(ApiCallback, ErrorCallback);
        }
        protected override void Preprocess(MsgLegionRaidrewardResponse payload)
        {
			payload.Active_elite.ToLocalTime();
            payload.Lord.ToLocalTime();
        }
    }
}
