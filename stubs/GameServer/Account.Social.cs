// Server stand-in: the social answers of the one account (friends: the list, applying, accepting,
// rejecting and breaking; recommending and searching lords). The other lords are a few fixed
// records kept in memory; one of them has applied to this lord from the start.
using System;
using System.Collections.Generic;
using Thrift.Protocol;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		/// <summary>The other lords of the planet, by id.</summary>
		readonly List<MsgLegionMember> lords = new List<MsgLegionMember>();
		/// <summary>The lords this lord has applied to, who have not answered.</summary>
		readonly List<string> applied = new List<string>();

		public List<MsgFriend> Friends { get { return (List<MsgFriend>)state["Friends"]; } }
		public List<MsgLegionMember> Applicants { get { return (List<MsgLegionMember>)state["Applicants"]; } }

		void SocialState()
		{
			foreach (string name in new[] { "Aldo", "Bree", "Cato" })
			{
				var lord = new MsgLegionMember();
				lord.Id = "lord-" + (lords.Count + 2);
				lord.Name = name;
				lord.Level = lords.Count + 1;
				lords.Add(lord);
			}
			state["Friends"] = new List<MsgFriend>();
			state["Applicants"] = new List<MsgLegionMember> { lords[0] };
			state["Recommend_friends"] = new List<MsgLegionMember>();

			changes["friend/list2"] = (q, r) => ((MsgFriendList2Response)r).Recommend_friends = Recommended();
			changes["friend/recommend"] = (q, r) => ((MsgFriendRecommendResponse)r).Members = Recommended();
			changes["friend/search"] = (q, r) => ((MsgFriendSearchResponse)r).Members = lords.FindAll(l => l.Id == ((MsgFriendSearchRequest)q).User_id || l.Name == ((MsgFriendSearchRequest)q).User_id);
			changes["friend/apply"] = (q, r) => Apply(((MsgFriendApplyRequest)q).Target_lord_id);
			changes["friend/accept"] = (q, r) => ((MsgFriendAcceptResponse)r).Is_success = Accept(((MsgFriendAcceptRequest)q).Applicant_id);
			changes["friend/reject"] = (q, r) => Applicants.Remove(Applicant(((MsgFriendRejectRequest)q).Applicant_id));
			changes["friend/break"] = (q, r) => Friends.Remove(Friend(((MsgFriendBreakRequest)q).Friend_id));
		}

		/// <summary>The lords who are neither friends nor applicants nor applied to.</summary>
		List<MsgLegionMember> Recommended()
		{
			return lords.FindAll(l => Friends.Find(f => f.Member.Id == l.Id) == null && Applicants.Find(a => a.Id == l.Id) == null && !applied.Contains(l.Id));
		}

		MsgLegionMember OtherLord(string id)
		{
			MsgLegionMember lord = lords.Find(l => l.Id == id);
			if (lord == null)
			{
				throw new GameError("EC_LORD", "No lord " + id);
			}
			return lord;
		}

		MsgLegionMember Applicant(string id)
		{
			MsgLegionMember applicant = Applicants.Find(a => a.Id == id);
			if (applicant == null)
			{
				throw new GameError("EC_FRIEND_APPLICANT", "No application from " + id);
			}
			return applicant;
		}

		MsgFriend Friend(string id)
		{
			MsgFriend friend = Friends.Find(f => f.Member.Id == id);
			if (friend == null)
			{
				throw new GameError("EC_FRIEND", "No friend " + id);
			}
			return friend;
		}

		void Apply(string id)
		{
			MsgLegionMember lord = OtherLord(id);
			if (Friends.Exists(f => f.Member.Id == id) || applied.Contains(id))
			{
				throw new GameError("EC_FRIEND_ALREADY", "Already a friend or applied: " + lord.Name);
			}
			applied.Add(id);
		}

		bool Accept(string id)
		{
			MsgLegionMember applicant = Applicant(id);
			Applicants.Remove(applicant);
			var friend = new MsgFriend();
			friend.Member = applicant;
			friend.Exchange_expires_in = -1;
			Friends.Add(friend);
			applied.Remove(id);
			return true;
		}
	}
}
