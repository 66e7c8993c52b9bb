/*
 * Calls legion_raidinfo with no request body. Preprocess converts the active elite, reward elite,
 * lord summary, Legion and Opp_legion objects in the response to local time.
 */
using API;
namespace com.evlalix.network
{
    internal class RaidInfoRequest : PayloadRequest<MsgLegionRaidinfoResponse>
    {
        internal RaidInfoRequest(LzServer server) : base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.legion_raidinfo(ApiCallback, ErrorCallback);
        }
        protected override void Preprocess(MsgLegionRaidinfoResponse payload)
        {
			payload.Active_elite.ToLocalTime();
			payload.Reward_elite.ToLocalTime();
			payload.Lord_simple.ToLocalTime();
            payload.Legion.ToLocalTime();
            payload.Opp_legion.ToLocalTime();
        }
    }
}
