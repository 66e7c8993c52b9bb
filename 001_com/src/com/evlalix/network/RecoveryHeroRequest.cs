/*
 * Asks the server to recover a hero, optionally spending a rune. The constructor turns the rune
 * count into a flag, Send posts the body to hero_recover, and Preprocess converts the lord
 * summary's times to local time.
 */
using API;

namespace com.evlalix.network
{
    class RecoveryHeroRequest : PayloadRequest<MsgHeroRecoverResponse>
    {
        private MsgHeroRecoverRequest req;
        internal RecoveryHeroRequest(LzServer server, string hero_id, int rune) : base(server)
        {
            req = new MsgHeroRecoverRequest();
            req.Hero_id = hero_id;
            // Only the sign matters: 3 gives true, while 0 or a negative count gives false; the
            // count itself is not sent.
            req.Use_rune = rune > 0 ? true : false;
        }
    
        protected override void Send(APIClient api)
        {
            api.hero_recover(req, ApiCallback, ErrorCallback);
        }
        protected override void Preprocess(MsgHeroRecoverResponse payload) {
            payload.Lord_simple.ToLocalTime();
        }
    }
}
