/*
 * Sends land_recall for one field id and calls ToLocalTime on the lord and on each recalled hero
 * in the response.
 */
namespace com.evlalix.network {
	class RetreatExploreRequest : PayloadRequest<MsgLandRecallResponse>
	{	
		private MsgLandRecallRequest req;
		
		internal RetreatExploreRequest(LzServer server, string fieldId) : base(server) 
		{
			req = new MsgLandRecallRequest();
			req.Field_id = fieldId;
		}
		protected override void Send(API.APIClient api) {
			api.land_recall (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgLandRecallResponse payload)
		{
			payload.Lord.ToLocalTime();
			payload.Recalled_heroes.ForEachEx(h=>h.ToLocalTime());
		}
	}
}
