/*
 * Claims an area clear reward through land_areaclearreward; the area id and reward id both come
 * from the constructor, and the lord is the only part of the response given ToLocalTime.
 */
namespace com.evlalix.network {
	class ExploreStarRewardRequest : PayloadRequest<MsgLandAreaclearrewardResponse>
	{	
		private MsgLandAreaclearrewardRequest req;
		
		internal ExploreStarRewardRequest(LzServer server, string area_id, string reward_id) : base(server) 
		{
			req = new MsgLandAreaclearrewardRequest();
			req.Area_id = area_id;
			req.Reward_id = reward_id;
		}

		protected override void Send(API.APIClient api) {
			api.land_areaclearreward (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgLandAreaclearrewardResponse payload)
		{
			payload.Lord.ToLocalTime();
		}
	}
}
