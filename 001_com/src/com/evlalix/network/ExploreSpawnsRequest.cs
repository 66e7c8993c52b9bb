/*
 * Requests one field's spawns through land_spawns, sending only the field id, and calls
 * ToLocalTime on the single field in the response.
 */
namespace com.evlalix.network {
	class ExploreSpawnsRequest : PayloadRequest<MsgLandSpawnsResponse>
	{	
		private MsgLandSpawnsRequest req;

		internal ExploreSpawnsRequest(LzServer server, string fieldId) : base(server)
		{
			req = new MsgLandSpawnsRequest();
			req.Field_id = fieldId;
		}
		protected override void Send(API.APIClient api) {
			api.land_spawns (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgLandSpawnsResponse payload)
		{
			payload.Field.ToLocalTime();
		}
	}
}
