
/*
 * Stores a save string under an episode id through trigger_setsave: key becomes Episode_id and tag
 * becomes Save_data.
 */
namespace com.evlalix.network {
	internal class SaveTagRequest : VoidRequest {
		private MsgTriggerSetsaveRequest req;

		internal SaveTagRequest(LzServer server, string key, string tag) : base(server, true) {
			this.req = new MsgTriggerSetsaveRequest();
			req.Episode_id = key;
			req.Save_data = tag;
		}

		protected override void Send(API.APIClient api) {
			api.trigger_setsave(req, ApiCallback, this.ErrorCallback);
		}
	}
}
