
/*
 * Completes a search task by id, with a quick flag, through task_search. The task hero, lord
 * summary, tavern info and each pick result are converted to local time before callers see them.
 */
namespace com.evlalix.network {
	internal class SearchCompleteRequest : PayloadRequest<MsgTaskSearchResponse> {
		MsgTaskSearchRequest req;
		
		internal SearchCompleteRequest(LzServer server, string taskId, bool quick) : base (server) {
			this.req = new MsgTaskSearchRequest();
			req.Task_id = taskId;
			req.Is_quick = quick;
		}

		protected override void Send(API.APIClient api) {
			api.task_search(req, ApiCallback, this.ErrorCallback);
		}

		protected override void Preprocess(MsgTaskSearchResponse payload) {
			payload.Task_hero.ToLocalTime();
			payload.Lord_simple.ToLocalTime();
			payload.Tavern_info.ToLocalTime();
			payload.Pick_results.ForEach((MsgPickResult p) => {
				p.ToLocalTime();
			});
		}
	}
}
