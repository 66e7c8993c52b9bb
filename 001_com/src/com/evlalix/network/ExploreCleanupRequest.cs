/*
 * Sends land_fieldsweep naming one field and one hero, and calls ToLocalTime only on the lord
 * summary in the response.
 */
namespace com.evlalix.network {
	class ExploreCleanupRequest : PayloadRequest<MsgLandFieldsweepResponse>
	{	
		private MsgLandFieldsweepRequest req;

		internal ExploreCleanupRequest(LzServer server, string field_id, string hero_id) : base(server) 
		{
			req = new MsgLandFieldsweepRequest();
			req.Field_id = field_id;
			req.Hero_id = hero_id;
		}
		protected override void Send(API.APIClient api) {
			api.land_fieldsweep (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgLandFieldsweepResponse payload)
		{
			payload.Lord_simple.ToLocalTime();
		}
	}
}
