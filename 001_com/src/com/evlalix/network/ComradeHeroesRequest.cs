/*
 * Fetches one field's supporter list through land_supporterlist, keyed by the field id from the
 * constructor, and calls ToLocalTime on each supporter in the response.
 */
namespace com.evlalix.network {
	class ComradeHeroesRequest : PayloadRequest<MsgLandSupporterlistResponse>
	{	
		private MsgLandSupporterlistRequest req;

		internal ComradeHeroesRequest(LzServer server, string fieldId) : base(server)
		{
			req = new MsgLandSupporterlistRequest();
			req.Field_id = fieldId;
		}
		protected override void Send(API.APIClient api) {
			api.land_supporterlist (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgLandSupporterlistResponse payload)
		{
			payload.Supporters.ForEachEx(s=>s.ToLocalTime());
		}
	}
}
