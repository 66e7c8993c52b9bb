/*
 * Sends land_fieldproceed for one field and calls ToLocalTime on the returned field;
 * RefreshBossRequest builds the same message and does the same preprocessing.
 */
namespace com.evlalix.network {
	class NextExploreSpawnsRequest : PayloadRequest<MsgLandFieldproceedResponse>
	{	
		private MsgLandFieldproceedRequest req;

		internal NextExploreSpawnsRequest(LzServer server, string fieldId) : base(server) 
		{
			req = new MsgLandFieldproceedRequest();
			req.Field_id = fieldId;
		}

		protected override void Send(API.APIClient api) {
			api.land_fieldproceed (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgLandFieldproceedResponse payload)
		{
			payload.Field.ToLocalTime();
		}
	}
}
