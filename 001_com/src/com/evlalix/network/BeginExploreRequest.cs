/*
 * Sends land_setparty with a request message built by the caller and stored as is; Preprocess
 * calls ToLocalTime on the previous heroes, the new heroes and the lord.
 */
namespace com.evlalix.network {
	class BeginExploreRequest : PayloadRequest<MsgLandSetpartyResponse>
	{	
		private MsgLandSetpartyRequest req;

		internal BeginExploreRequest(LzServer server, MsgLandSetpartyRequest req) : base(server) 
		{
			this.req = req;
		}
		protected override void Send(API.APIClient api) {
			api.land_setparty (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgLandSetpartyResponse payload)
		{
			payload.Previous_heroes.ForEachEx(h=>h.ToLocalTime());
			payload.New_heroes.ForEachEx(h=>h.ToLocalTime());
			payload.Lord.ToLocalTime();
		}
	}
}
