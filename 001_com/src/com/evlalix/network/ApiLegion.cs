/*
 * Wraps each legion-related server call in its own request class built on PayloadRequest. The
 * constructor stores or builds the request message from its arguments. Send passes that message,
 * or nothing for calls without a body, to the matching APIClient method together with the
 * inherited ApiCallback and ErrorCallback. Preprocess then adjusts the typed response: whole
 * records go through LocalTime, MsgLordEx, MsgDevanEliteEx or MsgRewardGainEx, while single
 * remaining or elapsed durations are reassigned through TimeLeftToLocalTime or
 * TimePassedToLocalTime. Every constructor hands the server to the base constructor.
 */
using API;
using Thrift.Protocol;

namespace com.evlalix.network
{
    /// <summary>
    /// Creates a legion from a MsgLegionCreateRequest the caller fills in. The response carries
    /// both the new legion record and the updated lord, so Preprocess converts the times on both of
    /// them.
    /// </summary>
    internal class CreateLegionRequest : PayloadRequest<MsgLegionCreateResponse>
    {
        private MsgLegionCreateRequest req;

        internal CreateLegionRequest(LzServer server, MsgLegionCreateRequest req) :
            base(server)
        {
            this.req = req;
        }

        protected override void Send(APIClient api)
        {
            api.legion_create(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionCreateResponse payload)
        {
            LocalTime.ToLocalTime(payload.Legion_single);
            MsgLordEx.ToLocalTime(payload.Lord);
        }
    }

    /// <summary>
    /// Rejects the application of one lord, identified by lordId. The reply's Members list is
    /// converted entry by entry, the same way GetApplyListRequest converts it.
    /// </summary>
    internal class DeclineApplyRequest : PayloadRequest<MsgLegionRejectResponse>
    {
        private MsgLegionRejectRequest req;

        internal DeclineApplyRequest(LzServer server, string lordId) :
            base(server)
        {
            req = new MsgLegionRejectRequest();
            req.Apply_lord_id = lordId;
        }

        protected override void Send(APIClient api)
        {
            api.legion_reject(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionRejectResponse payload)
        {
            payload.Members.ForEachEx(m => LocalTime.ToLocalTime(m));
        }
    }

    /// <summary>
    /// Sets the legion's community link to the given text. Only the single legion record in the
    /// reply needs its times converted.
    /// </summary>
    internal class EditLegionLinkRequest : PayloadRequest<MsgLegionCommunitylinkResponse>
    {
        private MsgLegionCommunitylinkRequest req;

        internal EditLegionLinkRequest(LzServer server, string link) :
            base(server)
        {
            req = new MsgLegionCommunitylinkRequest();
            req.Community_link = link;
        }

        protected override void Send(APIClient api)
        {
            api.legion_communitylink(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionCommunitylinkResponse payload)
        {
            LocalTime.ToLocalTime(payload.Legion_single);
        }
    }

    /// <summary>
    /// Fetches the pending application list. legion_applylist takes no request body, only the two
    /// callbacks, so this class keeps no req field.
    /// </summary>
    internal class GetApplyListRequest : PayloadRequest<MsgLegionApplylistResponse>
    {
        internal GetApplyListRequest(LzServer server) :
            base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.legion_applylist(ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionApplylistResponse payload)
        {
            payload.Members.ForEachEx(m => LocalTime.ToLocalTime(m));
        }
    }

    internal class LeaveLegionRequest : PayloadRequest<MsgLegionLeaveResponse>
    {
        private MsgLegionLeaveRequest req;

        internal LeaveLegionRequest(LzServer server) :
            base(server)
        {
            req = new MsgLegionLeaveRequest();
            // Leaving always sends To_auto_join as false; this constructor offers no way to ask
            // for anything else.
            req.To_auto_join = false;
        }

        protected override void Send(APIClient api)
        {
            api.legion_leave(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionLeaveResponse payload)
        {
            MsgLordEx.ToLocalTime(payload.Lord);
            LocalTime.ToLocalTime(payload.Legion_single);
        }
    }

    /// <summary>
    /// Uses one legion active skill. Unlike most classes here, the constructor takes the skill id
    /// before the server. It stores only the id, and Send builds a new MsgLegionActiveskillRequest
    /// from it on each call.
    /// </summary>
    internal class LegionActiveskillRequest : PayloadRequest<MsgLegionActiveskillResponse>
    {
        private MsgLegionActiveskillRequest req;

        private string skillID;

        internal LegionActiveskillRequest(string skillId, LzServer server) :
            base(server)
        {
            this.skillID = skillId;
        }

        protected override void Send(APIClient api)
        {
            req = new MsgLegionActiveskillRequest();
            req.Skill_id = skillID;
            api.legion_activeskill(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionActiveskillResponse payload)
        {
            // The reply returns the legion, the used skill and the full buff list. All three are
            // converted, so any buff timers read from this payload are in local time.
            LocalTime.ToLocalTime(payload.Legion);
            LocalTime.ToLocalTime(payload.Active_skill);
            payload.Legion_buff.ForEachEx(buff => LocalTime.ToLocalTime(buff));
        }
    }

    /// <summary>
    /// Hands leadership to lord_id. Both the lord record and the legion record in the reply are
    /// converted.
    /// </summary>
    internal class LegionAppointLeaderRequest : PayloadRequest<MsgLegionAppointleaderResponse>
    {
        private MsgLegionAppointleaderRequest req;

        internal LegionAppointLeaderRequest(LzServer server, string lord_id) :
            base(server)
        {
            req = new MsgLegionAppointleaderRequest();
            req.Appoint_lord_id = lord_id;
        }

        protected override void Send(APIClient api)
        {
            api.legion_appointleader(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionAppointleaderResponse payload)
        {
            MsgLordEx.ToLocalTime(payload.Lord);
            LocalTime.ToLocalTime(payload.Legion_single);
        }
    }

    internal class LegionAppointViceLeaderRequest : PayloadRequest<MsgLegionViceleaderResponse>
    {
        private MsgLegionViceleaderRequest req;

        /// <summary>
        /// is_vice_leader is sent unchanged, so this one request type covers both values of the
        /// flag for the lord lord_id.
        /// </summary>
        internal LegionAppointViceLeaderRequest(LzServer server, string lord_id, bool is_vice_leader) :
            base(server)
        {
            req = new MsgLegionViceleaderRequest();
            req.Appoint_lord_id = lord_id;
            req.Is_vice_leader = is_vice_leader;
        }

        protected override void Send(APIClient api)
        {
            api.legion_viceleader(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionViceleaderResponse payload)
        {
            LocalTime.ToLocalTime(payload.Legion_single);
        }
    }

    /// <summary>
    /// Removes the member lord_id from the legion; the updated legion record comes back and is
    /// converted.
    /// </summary>
    internal class LegionKickRequest : PayloadRequest<MsgLegionKickResponse>
    {
        private MsgLegionKickRequest req;

        internal LegionKickRequest(LzServer server, string lord_id) :
            base(server)
        {
            req = new MsgLegionKickRequest();
            req.Kick_lord_id = lord_id;
        }

        protected override void Send(APIClient api)
        {
            api.legion_kick(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionKickResponse payload)
        {
            LocalTime.ToLocalTime(payload.Legion_single);
        }
    }

    /// <summary>
    /// Edits legion settings from a MsgLegionEditRequest the caller fills in. The message is stored
    /// as passed, not rebuilt.
    /// </summary>
    internal class LegionEditRequest : PayloadRequest<MsgLegionEditResponse>
    {
        private MsgLegionEditRequest req;

        internal LegionEditRequest(LzServer server, MsgLegionEditRequest req) :
            base(server)
        {
            this.req = req;
        }

        protected override void Send(APIClient api)
        {
            api.legion_edit(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionEditResponse payload)
        {
            LocalTime.ToLocalTime(payload.Legion_single);
        }
    }

    /// <summary>
    /// Posts new legion notice text; the reply carries the updated single legion record.
    /// </summary>
    internal class LegionNoticeRequest : PayloadRequest<MsgLegionNoticeResponse>
    {
        private MsgLegionNoticeRequest req;

        internal LegionNoticeRequest(LzServer server, string notice) :
            base(server)
        {
            req = new MsgLegionNoticeRequest();
            req.Notice = notice;
        }

        protected override void Send(APIClient api)
        {
            api.legion_notice(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionNoticeResponse payload)
        {
            LocalTime.ToLocalTime(payload.Legion_single);
        }
    }

    /// <summary>
    /// Loads the legion index data, which has no request body.
    /// </summary>
    internal class LegionInfoRequest : PayloadRequest<MsgLegionIndexResponse>
    {
        internal LegionInfoRequest(LzServer server) : base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.legion_index(ApiCallback, ErrorCallback);
        }

	    protected override void Preprocess(MsgLegionIndexResponse payload)
	    {
            // The legion pair, the elite data and the conquest data are converted as whole
            // records.
            LocalTime.ToLocalTime(payload.Legion_pair);
			MsgDevanEliteEx.ToLocalTime(payload.Devan_elite);
			// Guild_battle_resets_in is a remaining duration rather than a record, so it is
			// replaced with the result of TimeLeftToLocalTime.
			payload.Guild_battle_resets_in = LocalTime.TimeLeftToLocalTime(payload.Guild_battle_resets_in);
			LocalTime.ToLocalTime(payload.Conquest);
		}
    }

    /// <summary>
    /// Fetches the legion message board, which has no request body.
    /// </summary>
    internal class LegionMessageRequest : PayloadRequest<MsgLegionMessagesResponse>
    {
        internal LegionMessageRequest(LzServer server) :
            base(server)
        {
            
        }

        protected override void Send(APIClient api)
        {
            api.legion_messages(ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionMessagesResponse payload)
        {
            // Created_ago is an elapsed duration, so each message's value is replaced with the
            // result of TimePassedToLocalTime.
            payload.Messages.ForEachEx(mes => mes.Created_ago = LocalTime.TimePassedToLocalTime(mes.Created_ago));
        }
    }

    /// <summary>
    /// Posts a message. Posting and deleting both answer with the refreshed message list, so their
    /// Preprocess matches the fetch request.
    /// </summary>
    internal class LegionMessageSendRequest : PayloadRequest<MsgLegionMessagepostResponse>
    {
        private MsgLegionMessagepostRequest req;

        internal LegionMessageSendRequest(LzServer server, string text) :
            base(server)
        {
            req = new MsgLegionMessagepostRequest();
            req.Message = text;
        }

        protected override void Send(APIClient api)
        {
            api.legion_messagepost(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionMessagepostResponse payload)
        {
            payload.Messages.ForEachEx(mes => mes.Created_ago = LocalTime.TimePassedToLocalTime(mes.Created_ago));
        }
    }

    /// <summary>
    /// Deletes the message whose id is mes_id and receives the remaining messages back.
    /// </summary>
    internal class LegionMessageDelRequest : PayloadRequest<MsgLegionMessagedeleteResponse>
    {
        private MsgLegionMessagedeleteRequest req;

        internal LegionMessageDelRequest(LzServer server, string mes_id) :
            base(server)
        {
            req = new MsgLegionMessagedeleteRequest();
            req.Message_id = mes_id;
        }

        protected override void Send(APIClient api)
        {
            api.legion_messagedelete(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionMessagedeleteResponse payload)
        {
            payload.Messages.ForEachEx(mes => mes.Created_ago = LocalTime.TimePassedToLocalTime(mes.Created_ago));
        }
    }

    internal class LegionHistoryRequest : PayloadRequest<MsgLegionHistoryResponse>
    {
        internal LegionHistoryRequest(LzServer server) :
            base(server)
        {

        }

        protected override void Send(APIClient api)
        {
            api.legion_history(ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionHistoryResponse payload)
        {
            // Battle histories and member histories arrive as two separate lists, and each entry
            // in both has its elapsed time converted the same way.
            payload.Battle_histories.ForEachEx(his => his.Created_ago = LocalTime.TimePassedToLocalTime(his.Created_ago));
            payload.Member_histories.ForEachEx(his => his.Created_ago = LocalTime.TimePassedToLocalTime(his.Created_ago));
        }
    }

    /// <summary>
    /// Requests one page of the legion ranking. rank and pageSize are copied into the message as
    /// given, with no range check in this class.
    /// </summary>
    internal class LegionRankRequest : PayloadRequest<MsgRankingLegionResponse>
    {
        private MsgRankingLegionRequest req;

        internal LegionRankRequest(LzServer server, int rank, int pageSize) :
            base(server)
        {
            req = new MsgRankingLegionRequest();
            req.Rank = rank;
            req.Page_size = pageSize;
        }

        protected override void Send(APIClient api)
        {
            api.ranking_legion(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgRankingLegionResponse payload)
        {
            payload.Legions.ForEachEx(l => LocalTime.ToLocalTime(l));
        }
    }

    internal class LegionSealDonateRequest : PayloadRequest<MsgLegionDonateResponse>
    {
        /// <summary>
        /// This field is public, unlike the others in this file, so code holding the instance can
        /// change the seal id or amount before Send runs.
        /// </summary>
        public MsgLegionDonateRequest req;

        internal LegionSealDonateRequest(string seal_id, int amount, LzServer server) :
            base(server)
        {
            req = new MsgLegionDonateRequest();
            req.Seal_id = seal_id;
            req.Amount = amount;
        }

        protected override void Send(APIClient api)
        {
            api.legion_donate(req, ApiCallback, ErrorCallback);
        }

        /// <summary>
        /// Only the lord in the reply is converted; it is the only part of the response this class
        /// adjusts.
        /// </summary>
        protected override void Preprocess(MsgLegionDonateResponse payload)
        {
            MsgLordEx.ToLocalTime(payload.Lord);
        }
    }

    /// <summary>
    /// Loads the legion's active skill list, with no request body. LegionSkillUpRequest receives
    /// the same Active_skills list after a level-up and converts it the same way.
    /// </summary>
    internal class LegionSkillRequest : PayloadRequest<MsgLegionSkillResponse>
    {
        internal LegionSkillRequest(LzServer server) :
            base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.legion_skill(ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionSkillResponse payload)
        {
            payload.Active_skills.ForEachEx(skill => LocalTime.ToLocalTime(skill));
        }
    }

    /// <summary>
    /// Raises the level of the skill skill_id; the reply holds the whole active skill list, not
    /// only the raised skill.
    /// </summary>
    internal class LegionSkillUpRequest : PayloadRequest<MsgLegionSkillupResponse>
    {
        private MsgLegionSkillupRequest req;

        internal LegionSkillUpRequest(string skill_id, LzServer server) :
            base(server)
        {
            req = new MsgLegionSkillupRequest();
            req.Skill_id = skill_id;
        }

        protected override void Send(APIClient api)
        {
            api.legion_skillup(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionSkillupResponse payload)
        {
            payload.Active_skills.ForEachEx(skill => LocalTime.ToLocalTime(skill));
        }
    }

    /// <summary>
    /// Sends the attendance call with no body; the reply's lord and reward are converted.
    /// </summary>
    internal class LegionAttendRequest : PayloadRequest<MsgLegionAttendResponse>
    {
        internal LegionAttendRequest(LzServer server) :
            base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.legion_attend(ApiCallback, ErrorCallback);
        }

		protected override void Preprocess(MsgLegionAttendResponse payload)
		{
			MsgLordEx.ToLocalTime(payload.Lord);
			MsgRewardGainEx.ToLocalTime(payload.Reward);
		}
	}

    internal class MyLegionMemberRequest : PayloadRequest<MsgLegionMembersResponse>
    {
        private MsgLegionMembersRequest req;

        /// <summary>
        /// A null req is replaced with a new, empty MsgLegionMembersRequest, so the stored message
        /// is never null and Send always has something to pass to legion_members.
        /// </summary>
        internal MyLegionMemberRequest(LzServer server, MsgLegionMembersRequest req = null) :
            base(server)
        {
            if (req != null)
            {
                this.req = req;
            }
            else
            {
                this.req = new MsgLegionMembersRequest();
            }
        }

        protected override void Send(APIClient api)
        {
            api.legion_members(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionMembersResponse payload)
        {
            payload.Members.ForEach(m => LocalTime.ToLocalTime(m));
        }
    }

    /// <summary>
    /// Loads the player's own legion, with no request body.
    /// </summary>
    internal class MyLegionRequest : PayloadRequest<MsgLegionMylegionResponse>
    {

        internal MyLegionRequest(LzServer server) :
            base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.legion_mylegion(ApiCallback, ErrorCallback);
        }

	    protected override void Preprocess(MsgLegionMylegionResponse payload)
	    {
		    LocalTime.ToLocalTime(payload.Legion_single);
		    // Allience_meeting_expires_in and each buff's Expires_in are remaining durations, so
		    // each is replaced with the result of TimeLeftToLocalTime rather than converted as a
		    // record.
		    payload.Allience_meeting_expires_in = LocalTime.TimeLeftToLocalTime(payload.Allience_meeting_expires_in);
		    payload.Legion_buff.ForEach(buff => buff.Expires_in = LocalTime.TimeLeftToLocalTime(buff.Expires_in));
		    LocalTime.ToLocalTime(payload.Conquest);
	    }
    }

    /// <summary>
    /// Queries members through the same legion_members call as MyLegionMemberRequest. Here the
    /// caller must supply the request message, and no empty default is created.
    /// </summary>
    internal class OppLegionMemberRequest : PayloadRequest<MsgLegionMembersResponse>
    {
        private MsgLegionMembersRequest req;

        /// <summary>
        /// This private constructor leaves req unset. Only code inside this class can use it.
        /// </summary>
        private OppLegionMemberRequest(LzServer server) : base(server)
        {
        }

        internal OppLegionMemberRequest(LzServer server, MsgLegionMembersRequest req) :
            base(server)
        {
            this.req = req;
        }

        protected override void Send(APIClient api)
        {
            api.legion_members(req, ApiCallback, ErrorCallback);
        }

	    protected override void Preprocess(MsgLegionMembersResponse payload)
	    {
		    payload.Members.ForEach(m => LocalTime.ToLocalTime(m));
		}
    }

    /// <summary>
    /// Fetches recommended legions, with no request body; each legion in the list is converted.
    /// </summary>
    internal class RecommendLegionRequest : PayloadRequest<MsgLegionRecommendResponse>
    {
        internal RecommendLegionRequest(LzServer server) :
            base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.legion_recommend(ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionRecommendResponse payload)
        {
            payload.Legions.ForEachEx(l => LocalTime.ToLocalTime(l));
        }
    }

    /// <summary>
    /// Resets the legion move cooldown. Only the lord in the reply is converted.
    /// </summary>
    internal class ResetLegionMoveCoolRequest : PayloadRequest<MsgLegionResetmovecoolResponse>
    {
        internal ResetLegionMoveCoolRequest(LzServer server) :
            base(server)
        {
        }

        protected override void Send(APIClient api)
        {
            api.legion_resetmovecool(ApiCallback, ErrorCallback);
        }

	    protected override void Preprocess(MsgLegionResetmovecoolResponse payload)
	    {
		    MsgLordEx.ToLocalTime(payload.Lord);
	    }
    }

    /// <summary>
    /// Searches legions by keyword. Each result is converted the same way as the recommendation and
    /// ranking lists.
    /// </summary>
    internal class SearchLegionRequest : PayloadRequest<MsgLegionSearchResponse>
    {
        private MsgLegionSearchRequest req;

        internal SearchLegionRequest(LzServer server, string keyword) :
            base(server)
        {
            req = new MsgLegionSearchRequest();
            req.Keyword = keyword;
        }

        protected override void Send(APIClient api)
        {
            api.legion_search(req, ApiCallback, ErrorCallback);
        }

        protected override void Preprocess(MsgLegionSearchResponse payload)
        {
            payload.Legions.ForEachEx(l => LocalTime.ToLocalTime(l));
        }
    }
}
