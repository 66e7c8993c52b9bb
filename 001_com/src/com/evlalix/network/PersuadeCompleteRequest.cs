

/*
 * Completes a persuasion task by id, with a quick flag, through task_persuade. Preprocess converts
 * the try hero, pick result, each prisoner and the lord to local time.
 */
namespace com.evlalix.network {
	internal class PersuadeCompleteRequest : PayloadRequest<MsgTaskPersuadeResponse> {
		private MsgTaskPersuadeRequest req;
		
		internal PersuadeCompleteRequest(LzServer server, string taskId, bool quick) : base (server) {
			this.req = new MsgTaskPersuadeRequest();
			req.Task_id = taskId;
			req.Is_quick = quick;
		}
	
		protected override void Send(API.APIClient api) {
			api.task_persuade(req, ApiCallback, this.ErrorCallback);
			
		}
	
		protected override void Preprocess(MsgTaskPersuadeResponse payload) {
			payload.Try_hero.ToLocalTime();
			payload.Pick_result.ToLocalTime();
			payload.Prisoners.ForEachEx((MsgPrisoner p) => {
				p.ToLocalTime();
			});
			payload.Lord.ToLocalTime();
		}
	}
}
