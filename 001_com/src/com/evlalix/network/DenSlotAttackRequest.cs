
/*
 * Server request that attacks a den slot using a MsgDenAttackslotRequest built by the caller and
 * sent through den_attackslot. Preprocess converts the response's lord summary and battle report
 * to local time.
 */
namespace com.evlalix.network
{
    class DenSlotAttackRequest : PayloadRequest<MsgDenAttackslotResponse> {
        MsgDenAttackslotRequest req;
        
        internal DenSlotAttackRequest(LzServer server, MsgDenAttackslotRequest req) : base(server) {
            this.req = req;
        }

        protected override void Send(API.APIClient api)
        {
            api.den_attackslot(this.req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
        }

        protected override void Preprocess(MsgDenAttackslotResponse payload)
        {
            payload.Lord_simple.ToLocalTime();
            payload.Report.ToLocalTime();
            // Heroes and reward gains are lists, so each entry is converted to local time on its
            // own.
            payload.Heroes.ForEachEx(delegate (MsgHero h){
                h.ToLocalTime();
            });
            payload.Gain_rewards.ForEachEx(delegate (MsgRewardGain h) {
                h.ToLocalTime();
            });
        }
    }
}
