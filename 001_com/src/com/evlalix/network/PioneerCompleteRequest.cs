
/*
 * Completes a pioneer task by id, with a quick flag, through task_pioneer. It converts the pick
 * result, the hero and each discovery to local time before success callbacks run.
 */
using valvanor.threading;

namespace com.evlalix.network {
	internal class PioneerCompleteRequest : PayloadRequest<MsgTaskPioneerResponse> {
		private MsgTaskPioneerRequest req;
		
		internal PioneerCompleteRequest(LzServer server, string taskId, bool quick) : base (server) {
			this.req = new MsgTaskPioneerRequest();
			req.Task_id = taskId;
			req.Is_quick = quick;
		}

		protected override void Send(API.APIClient api) {
			api.task_pioneer(req, ApiCallback, this.ErrorCallback);
		}
	
		protected override void Preprocess(MsgTaskPioneerResponse payload) {
			payload.Pick_result.ToLocalTime();
			payload.Hero.ToLocalTime();
			payload.Discoveries.ForEachEx((MsgDevan d) => {
				d.ToLocalTime();
			});
		}
	}
}
