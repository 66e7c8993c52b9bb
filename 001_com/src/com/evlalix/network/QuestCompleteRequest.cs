/*
 * Completes one quest: the constructor wraps the quest id in a request body that Send passes to
 * quest_complete, and Preprocess converts the returned quests, lord, pick results and equips to
 * local time.
 */
using UnityEngine;

namespace com.evlalix.network {
	class QuestCompleteRequest : PayloadRequest<MsgQuestCompleteResponse> {
		private MsgQuestCompleteRequest req;

		internal QuestCompleteRequest(LzServer server, string questId) : base(server) {
			req = new MsgQuestCompleteRequest();
			req.Quest_id = questId;
		}

		protected override void Send(API.APIClient api) {
			api.quest_complete(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess (MsgQuestCompleteResponse payload) {
			payload.Quests.ForEach(q => {
				q.ToLocalTime();
			});
			payload.Lord.ToLocalTime();
			payload.Pick_results.ForEach(p=>p.ToLocalTime());
			payload.Equips.ForEach(e=>e.ToLocalTime());
		}
	}
}
