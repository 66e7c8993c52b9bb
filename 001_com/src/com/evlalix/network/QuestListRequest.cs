/*
 * Fetches the quest list from the server through quest_list. Preprocess converts its time fields
 * to local time before the payload reaches callers such as QuestTab and QuestMissionTab.
 */
using API;

namespace com.evlalix.network
{
    class QuestListRequest : PayloadRequest<MsgQuestListResponse>
    {
        internal QuestListRequest(LzServer server) : base(server) { }
    
        protected override void Send(APIClient api)
        {
            api.quest_list(ApiCallback, ErrorCallback);
        }
        
        protected override void Preprocess(MsgQuestListResponse payload)
        {
            payload.Quests.ForEachEx(q=>q.ToLocalTime());
            payload.Events.ForEachEx(e=>e.ToLocalTime());
            payload.Lord.ToLocalTime();
            payload.Daily_fixed_quests.ForEachEx(e=>e.ToLocalTime());
            // The two daily values use different conversions: elapsed time goes through
            // TimePassedToLocalTime and remaining time through TimeLeftToLocalTime. QuestTab later
            // builds the daily timer from both.
            payload.Daily_fixed_started_ago = payload.Daily_fixed_started_ago.TimePassedToLocalTime();
            payload.Daily_fixed_expires_in = payload.Daily_fixed_expires_in.TimeLeftToLocalTime();
            // The mission quest times are converted only when the payload marks mission_quest as
            // set.
            if (payload.__isset.mission_quest)
            {  
            	payload.Mission_quest.Mission_quest_simple.ToLocalTime();
            }
            payload.Daily_colosseum_fixed_quests.ForEachEx(e=>e.ToLocalTime());
        }
    }
}
