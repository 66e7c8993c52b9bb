/*
 * Sends the recommending lord's name through auth_recommender, with the base PayloadRequest
 * handling the callbacks. Preprocess passes the returned Lord to MsgLordEx.ToLocalTime.
 */
using LitJson;
using com.evlalix.network;
using API;

namespace com.evlalix.network {
	internal class RecommendLordRequest : PayloadRequest<MsgAuthRecommenderResponse> {
		private MsgAuthRecommenderRequest req;

		internal RecommendLordRequest(LzServer server, string lordName) : base(server) {
			req = new MsgAuthRecommenderRequest();
			req.Lord_name = lordName;
		}
		
		override protected void Send (APIClient api){
			api.auth_recommender(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess (MsgAuthRecommenderResponse payload) {
			MsgLordEx.ToLocalTime(payload.Lord);
		}
	}
}
