/*
 * Asks the server for recovery info on one hero. The constructor builds the request body with the
 * hero id, Send passes it to hero_recoverinfo, and Preprocess leaves the payload unchanged.
 */
using API;

namespace com.evlalix.network
{
    class RecoveryHeroInfoRequest : PayloadRequest<MsgHeroRecoverinfoResponse>
    {
        private MsgHeroRecoverinfoRequest req;
        internal RecoveryHeroInfoRequest(LzServer server,string hero_id) : base(server)
        {
            req = new MsgHeroRecoverinfoRequest();
            req.Hero_id = hero_id;
        }
    
        protected override void Send(APIClient api)
        {
            api.hero_recoverinfo(req, ApiCallback, ErrorCallback);
        }
        
        protected override void Preprocess( MsgHeroRecoverinfoResponse payload)
        {
        }
    }
}
