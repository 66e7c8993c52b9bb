/*
 * Sends quest_conduct with a main quest id and a quest parameter; the response may carry a ticket
 * result, a hero pick result, both or neither.
 */
namespace com.evlalix.network {
	class PickHeroQuestConductRequest : PayloadRequest<MsgQuestConductResponse>
	{	
		private MsgQuestConductRequest req;
		
		internal PickHeroQuestConductRequest(LzServer server, string quest_id, string param) : base(server) 
		{
			req = new MsgQuestConductRequest();
			req.Main_quest_id = quest_id;
			req.Quest_param = param;
		}
		protected override void Send(API.APIClient api) {
			api.quest_conduct (req, new API.SuccessCallback(ApiCallback), new API.FailCallback(ErrorCallback));
		}

		protected override void Preprocess(MsgQuestConductResponse payload)
		{
			// Each branch runs only when its __isset flag is set, so a sub-result that was not
			// sent is never touched; the ticket branch converts the same parts as
			// UseHeroTicketRequest.
			if (payload.__isset.legion_useticket) {
				payload.Legion_useticket.Lord.ToLocalTime();
				payload.Legion_useticket.Pick_results.ForEach(p=>p.ToLocalTime());
				payload.Legion_useticket.Visitor.ToLocalTime();
			}
			if (payload.__isset.hero_pick) {
				payload.Hero_pick.Lord_simple.ToLocalTime();
				payload.Hero_pick.Pick_results.ForEachEx(p=>p.ToLocalTime());
				payload.Hero_pick.Equips.ForEachEx(p=>p.ToLocalTime());
				payload.Hero_pick.Picks.ForEachEx(p=>p.ToLocalTime());
			}
		}
	}
}
