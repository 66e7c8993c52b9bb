/*
 * Calls hero_defendinfo, which takes no request body. Preprocess converts the lord and each
 * returned hero to local time.
 */
using API;

namespace com.evlalix.network
{
    internal class GetDefenseCommanderRequest:PayloadRequest<MsgHeroDefendinfoResponse>
    {
		internal GetDefenseCommanderRequest(LzServer server) : base(server) {
		}

		protected override void Send(APIClient api)
		{ 
			api.hero_defendinfo(ApiCallback, ErrorCallback);
		}
		protected override void Preprocess (MsgHeroDefendinfoResponse payload)
		{
			payload.Lord.ToLocalTime();
			payload.Heroes.ForEachEx(delegate(MsgHero h) {
				h.ToLocalTime();
			});
		}
	}
}
