/*
 * Renames a hero through hero_rename, using the hero id and new nick from the constructor, then
 * calls ToLocalTime on the single hero in the response.
 */
namespace com.evlalix.network {
	class ChangeHeroNickNameRequest : PayloadRequest<MsgHeroRenameResponse>
	{	
		private MsgHeroRenameRequest req;

		internal ChangeHeroNickNameRequest(LzServer server, string heroId, string nick) : base(server) 
		{
			req = new MsgHeroRenameRequest();
			req.Hero_id = heroId;
			req.New_nick = nick;
		}
		protected override void Send(API.APIClient api) {
			api.hero_rename (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
		protected override void Preprocess(MsgHeroRenameResponse payload)
		{
			payload.Hero.ToLocalTime();
		}
	}
}
