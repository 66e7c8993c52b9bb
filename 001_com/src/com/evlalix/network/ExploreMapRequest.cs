/*
 * Loads an area through land_area using the area id from the constructor, then calls ToLocalTime
 * on each field of that area and on the lord.
 */
namespace com.evlalix.network {
	class ExploreMapRequest : PayloadRequest<MsgLandAreaResponse>
	{	
		private MsgLandAreaRequest req;

		internal ExploreMapRequest(LzServer server, string areaId) : base(server)
		{
			req = new MsgLandAreaRequest();
			req.Area_id = areaId;
		}
		protected override void Send(API.APIClient api) {
			api.land_area (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgLandAreaResponse payload)
		{
			payload.Fields.ForEachEx(f=>f.ToLocalTime());
			payload.Lord.ToLocalTime();
		}
	}
}
