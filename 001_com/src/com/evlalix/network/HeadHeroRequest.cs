/*
 * Sets the head hero through hero_setheadhero by hero id; the lord in the response goes through
 * ToLocalTime and nothing else in it is touched.
 */
namespace com.evlalix.network {
	class HeadHeroRequest : PayloadRequest<MsgHeroSetheadheroResponse>
	{	
		private MsgHeroSetheadheroRequest req;
		
		internal HeadHeroRequest(LzServer server, string heroId) : base(server) 
		{
			req = new MsgHeroSetheadheroRequest();
			req.Hero_id = heroId;
		}
		protected override void Send(API.APIClient api) {
			api.hero_setheadhero (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgHeroSetheadheroResponse payload)
		{
			payload.Lord.ToLocalTime();
		}
	}
}
