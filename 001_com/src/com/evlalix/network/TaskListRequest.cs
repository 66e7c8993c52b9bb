
/*
 * Fetches the task index through task_index and converts every task to local time before success
 * callbacks receive it.
 */
namespace com.evlalix.network {
	internal class TaskListRequest : PayloadRequest<MsgTaskIndexResponse> {
		
		internal TaskListRequest(LzServer server) : base (server) {
		}
	
		protected override void Send(API.APIClient api) {
			api.task_index(ApiCallback, this.ErrorCallback);
		}
	
		protected override void Preprocess(MsgTaskIndexResponse payload) {
			payload.Tasks.ForEach((MsgTask t) => {
				t.ToLocalTime();
			});
		}
	}
}
