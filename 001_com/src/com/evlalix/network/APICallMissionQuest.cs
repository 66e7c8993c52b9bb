/*
 * Defines the mission-quest network requests. Each pairs a Send that calls one APIClient endpoint
 * with a Preprocess that runs ToLocalTime on the time-bearing parts of the response. Only the
 * building-invader attack request carries a request body; the others send none. Both attack
 * requests call ReplaceMissing on the report before converting it.
 */
using UnityEngine;

namespace com.evlalix.network {
	class MissionQuestIndexRequest : PayloadRequest<MsgMissionQuestindexResponse> {
		internal MissionQuestIndexRequest(LzServer server) : base(server) {}

		protected override void Send(API.APIClient api) {
			api.mission_questindex(ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess (MsgMissionQuestindexResponse payload) {
			// The index response tests the __isset flag for mission_quest, while accept, decline
			// and complete test Mission_quest for null.
			if(payload.__isset.mission_quest) {
				payload.Mission_quest.Mission_quest_simple.ToLocalTime();
			}
			
			// Invader heroes are converted without a null check, so the list must be present.
			payload.Invader_heroes.ForEach(h => {h.ToLocalTime();});

		}
	}
	
	class MissionQuestAcceptRequest : PayloadRequest<MsgMissionQuestacceptResponse> {
		internal MissionQuestAcceptRequest(LzServer server) : base(server) {}

		protected override void Send(API.APIClient api) {
			api.mission_questaccept(ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess (MsgMissionQuestacceptResponse payload) {
			if(payload.Mission_quest != null) {
				payload.Mission_quest.Mission_quest_simple.ToLocalTime();
			}
		}
	}
	
	class MissionQuestDeclineRequest : PayloadRequest<MsgMissionQuestdeclineResponse> {
		internal MissionQuestDeclineRequest(LzServer server) : base(server) {}

		protected override void Send(API.APIClient api) {
			api.mission_questdecline(ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess (MsgMissionQuestdeclineResponse payload) {
			if(payload.Mission_quest != null) {
				payload.Mission_quest.Mission_quest_simple.ToLocalTime();
			}
		}
	}
	
	class MissionQuestCompleteRequest : PayloadRequest<MsgMissionQuestcompleteResponse> {
		internal MissionQuestCompleteRequest(LzServer server) : base(server) {}

		protected override void Send(API.APIClient api) {
			api.mission_questcomplete(ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess (MsgMissionQuestcompleteResponse payload) {
			// Lord_simple and Reward_bonus are converted without a null check, unlike the quest.
			payload.Lord_simple.ToLocalTime();
			if(payload.Mission_quest != null)
				payload.Mission_quest.Mission_quest_simple.ToLocalTime();
			payload.Reward_bonus.ToLocalTime();
		}
	}

	class AttackMissionQuestRequest : PayloadRequest<MsgMissionQuestbuildinginvaderResponse>
	{
		/// <summary>
		/// Request body supplied by the caller and passed unchanged to the endpoint on Send.
		/// </summary>
		private MsgMissionQuestbuildinginvaderRequest req;

		internal AttackMissionQuestRequest(LzServer server, MsgMissionQuestbuildinginvaderRequest req)
				: base(server)
		{
			this.req = req;
		}
		
		protected override void Send (API.APIClient api) {
			api.mission_questbuildinginvader(req, ApiCallback, ErrorCallback);
		}
		
		protected override void Preprocess(MsgMissionQuestbuildinginvaderResponse payload)
		{
			payload.Report.ReplaceMissing();
			payload.Report.ToLocalTime();
		}
	}

	class AttackMissionQuestDoneRequest : PayloadRequest<MsgMissionQuestbuildinginvaderdoneResponse>
	{
		internal AttackMissionQuestDoneRequest(LzServer server) : base(server) {
		}
		
		protected override void Send (API.APIClient api) {
			api.mission_questbuildinginvaderdone(ApiCallback, ErrorCallback);
		}

		protected override void Preprocess(MsgMissionQuestbuildinginvaderdoneResponse payload)
		{
			// Converts the lord, the report, the player's heroes and the invader heroes; each of
			// these must be present in the response.
			payload.Report.ReplaceMissing();
			payload.Lord.ToLocalTime();
			payload.Report.ToLocalTime();
			payload.Heroes.ForEach(h=>h.ToLocalTime());
			payload.Invader_heroes.ForEach(h => {h.ToLocalTime();});
		}
	}
}
