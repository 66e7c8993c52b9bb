// Server stand-in: the social answers of the one account (friends: the list, applying, accepting,
// rejecting and breaking, following and deleting, sending envoys, also as gifts from the friend popup, and
// taking in the envoys other lords sent, for friend points; recommending and searching lords; chat in channels and in
// the legion's timeline; the mail's gift box, whose gifts of gold or food go to the lord; the lords'
// ranking by level; friend/info on other lords, the rival among them, as the portal's trade history names them). The other lords are a few fixed records kept in memory; one of them has
// applied to this lord from the start.
using System;
using System.Collections.Generic;
using System.Linq;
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
		/// <summary>When the envoy exchange with each friend may be made again, and how many were made.</summary>
		readonly Dictionary<string, DateTime> exchangeEnds = new Dictionary<string, DateTime>();
		int exchangeCount;
		int envoySeq;
		public int ExchangeSeconds = 24 * 3600;
		/// <summary>The messages of each channel, and how many of them the client has been sent.</summary>
		readonly Dictionary<int, List<MsgChat>> channels = new Dictionary<int, List<MsgChat>>();
		readonly Dictionary<int, int> channelsSent = new Dictionary<int, int>();
		/// <summary>The timeline of each legion; a message's place in it, as a string, is its head or tail mark.</summary>
		readonly Dictionary<string, List<MsgChat>> timelines = new Dictionary<string, List<MsgChat>>();

		public List<MsgFriend> Friends { get { return (List<MsgFriend>)state["Friends"]; } }
		public List<MsgLegionMember> Applicants { get { return (List<MsgLegionMember>)state["Applicants"]; } }

		public List<MsgDeposit> Deposits { get { return (List<MsgDeposit>)state["Depos"]; } }
		/// <summary>The envoys other lords sent, waiting in the mail for their friend points to be taken.</summary>
		public List<MsgExchange> Exchanges { get { return (List<MsgExchange>)state["Exchanges"]; } }

		void SocialState()
		{
			foreach (string name in new[] { "Aldo", "Bree", "Cato" })
			{
				var lord = new MsgLegionMember();
				lord.Id = "lord-" + (lords.Count + 2);
				lord.Name = name;
				lord.Level = lords.Count + 1;
				lord.Head_hero = new MsgHeadHero();
				lord.Head_hero.Card_id = Heroes[0].Card_id;
				lord.Head_hero.Name = Heroes[0].Name;
				lord.Head_hero.Nick = "";
				lord.Head_hero.Grade = "NORMAL";
				lord.Head_hero.Level = 1;
				lords.Add(lord);
			}
			state["Friends"] = new List<MsgFriend>();
			// The friend popup counts the friends against the setting's maximum.
			((MsgSetting)state["Setting"]).Friend_setting = new MsgFriendSetting { Friend_max = 30, Friend_request_max = 30, Friend_exchange_max = 30 };
			state["Applicants"] = new List<MsgLegionMember> { lords[0] };
			state["Recommend_friends"] = new List<MsgLegionMember>();
			state["Delete_count"] = 0;
			state["Delete_count_max"] = 10;

			var gift = new MsgDeposit();
			gift.Depo_id = "depo-1";
			gift.Title = "Welcome";
			gift.Desc = "A gift for a new lord";
			gift.Expires_in = 7 * 24 * 3600;
			gift.Reward = new MsgReward();
			gift.Reward.Id = gift.Reward.Type_reward = gift.Reward.Name = "GOLD";
			gift.Reward.Value = 1000;
			state["Depos"] = new List<MsgDeposit> { gift };

			state["Exchanges"] = new List<MsgExchange>();
			SendEnvoy(lords[1].Id);
			changes["friend/receive"] = (q, r) => ((MsgFriendReceiveResponse)r).Lp_gain = ReceiveEnvoys(Exchanges.FindAll(e => e.Id == ((MsgFriendReceiveRequest)q).Exchange_id));
			changes["friend/receiveall"] = (q, r) => ((MsgFriendReceiveallResponse)r).Lp_gain = ReceiveEnvoys(Exchanges.ToList());

			changes["depobox/receive"] = (q, r) => ((MsgDepoboxReceiveResponse)r).Received_reward = Receive(Deposit(((MsgDepoboxReceiveRequest)q).Depo_id));
			changes["depobox/receiveall"] = (q, r) => ((MsgDepoboxReceiveallResponse)r).Received_rewards = Deposits.ToArray().Select(Receive).ToList();
			changes["ranking/lord"] = (q, r) => ((MsgRankingLordResponse)r).Members = LordRanking((MsgRankingLordRequest)q);
			changes["friend/list2"] = (q, r) => FriendList((MsgFriendList2Response)r);
			changes["friend/info"] = (q, r) => ((MsgFriendInfoResponse)r).Friends = (((MsgFriendInfoRequest)q).Target_lord_ids ?? new List<string>()).Select(id => id == Arena.Opponent.Opp_lord.Id ? Arena.Opponent.Opp_lord : OtherLord(id)).ToList();
			changes["friend/exchange"] = (q, r) => Exchange(Friend(((MsgFriendExchangeRequest)q).Friend_id), (MsgFriendExchangeResponse)r);
			// A gift from the friend popup: an envoy to the friend, as friend/exchange sends.
			changes["friend/present"] = (q, r) =>
			{
				var exchanged = new MsgFriendExchangeResponse();
				Exchange(Friend(((MsgFriendPresentRequest)q).Target_id), exchanged);
				((MsgFriendPresentResponse)r).Exchanged_friend = exchanged.Exchanged_friend;
				((MsgFriendPresentResponse)r).Exchange_count = exchanged.Exchange_count;
			};
			changes["friend/recommend"] = (q, r) => ((MsgFriendRecommendResponse)r).Members = Recommended();
			changes["friend/search"] = (q, r) => ((MsgFriendSearchResponse)r).Members = lords.FindAll(l => l.Id == ((MsgFriendSearchRequest)q).User_id || l.Name == ((MsgFriendSearchRequest)q).User_id);
			changes["friend/apply"] = (q, r) => Apply(((MsgFriendApplyRequest)q).Target_lord_id);
			changes["friend/accept"] = (q, r) => ((MsgFriendAcceptResponse)r).Is_success = Accept(((MsgFriendAcceptRequest)q).Applicant_id);
			changes["friend/reject"] = (q, r) => Applicants.Remove(Applicant(((MsgFriendRejectRequest)q).Applicant_id));
			changes["chat/chpost"] = (q, r) => ChannelPost((MsgChatChpostRequest)q, (MsgChatChpostResponse)r);
			changes["chat/recent"] = (q, r) => Recent((MsgChatRecentRequest)q, (MsgChatRecentResponse)r);
			changes["chat/tlpost"] = (q, r) => TimelinePost((MsgChatTlpostRequest)q, (MsgChatTlpostResponse)r);
			changes["chat/tlhistory"] = (q, r) => TimelineHistory((MsgChatTlhistoryRequest)q, (MsgChatTlhistoryResponse)r);
			changes["friend/break"] = (q, r) => Friends.Remove(Friend(((MsgFriendBreakRequest)q).Friend_id));
			changes["friend/followerlist"] = (q, r) =>
			{
				ExchangeTimes();
				((MsgFriendFollowerlistResponse)r).Recommend_friends = Recommended();
			};
			changes["friend/follow"] = (q, r) => ((MsgFriendFollowResponse)r).Added_friend = Follow(((MsgFriendFollowRequest)q).Target_lord_id);
			// A followed lord deleted from the friend tab: the deletions made are counted against their maximum.
			changes["friend/unfollow"] = (q, r) =>
			{
				Friends.Remove(Friend(((MsgFriendUnfollowRequest)q).Target_lord_id));
				state["Delete_count"] = (int)state["Delete_count"] + 1;
				((MsgFriendUnfollowResponse)r).Delete_count = (int)state["Delete_count"];
			};
		}

		void FriendList(MsgFriendList2Response response)
		{
			response.Recommend_friends = Recommended();
			response.Exchange_count = exchangeCount;
			ExchangeTimes();
		}

		/// <summary>Each friend's time until the next envoy to him, or -1 when one may go now.</summary>
		void ExchangeTimes()
		{
			foreach (MsgFriend friend in Friends)
			{
				DateTime end;
				friend.Exchange_expires_in = exchangeEnds.TryGetValue(friend.Member.Id, out end) && end > DateTime.UtcNow ? (int)Math.Ceiling((end - DateTime.UtcNow).TotalSeconds) : -1;
			}
		}

		/// <summary>Sends an envoy to a friend, once until the exchange time is over.</summary>
		void Exchange(MsgFriend friend, MsgFriendExchangeResponse response)
		{
			DateTime end;
			if (exchangeEnds.TryGetValue(friend.Member.Id, out end) && end > DateTime.UtcNow)
			{
				throw new GameError("EC_FRIEND_EXCHANGE", "The envoy to " + friend.Member.Name + " is not back yet");
			}
			exchangeEnds[friend.Member.Id] = DateTime.UtcNow.AddSeconds(ExchangeSeconds);
			friend.Exchange_expires_in = ExchangeSeconds;
			response.Exchanged_friend = friend;
			response.Exchange_count = ++exchangeCount;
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

		/// <summary>Follows a lord: he is a friend at once.</summary>
		MsgFriend Follow(string id)
		{
			MsgLegionMember lord = OtherLord(id);
			if (Friends.Exists(f => f.Member.Id == id))
			{
				throw new GameError("EC_FRIEND_ALREADY", "Already a friend: " + lord.Name);
			}
			var friend = new MsgFriend();
			friend.Member = lord;
			friend.Exchange_expires_in = -1;
			Friends.Add(friend);
			return friend;
		}

		/// <summary>Another lord of the planet says something in a channel.</summary>
		public void Say(int channelId, string lordId, string message)
		{
			MsgChat chat = Chat(message, "CHANNEL");
			chat.From_user_id = OtherLord(lordId).Name;
			Channel(channelId).Add(chat);
		}

		MsgChat Chat(string message, string type)
		{
			var chat = new MsgChat();
			chat.From_user_id = Lord.Name;
			chat.Card_id = Hero(Lord.Head_hero_id).Card_id;
			chat.Message = message;
			chat.Type_chat = type;
			chat.Created_at = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			chat.Pairs = new List<MsgPair>();
			return chat;
		}

		public List<MsgChat> Channel(int channel)
		{
			List<MsgChat> chats;
			if (!channels.TryGetValue(channel, out chats))
			{
				channels[channel] = chats = new List<MsgChat>();
			}
			return chats;
		}

		/// <summary>The channel's messages that the client has not been sent yet.</summary>
		List<MsgChat> ChannelNews(int channel)
		{
			List<MsgChat> chats = Channel(channel);
			int sent;
			channelsSent.TryGetValue(channel, out sent);
			channelsSent[channel] = chats.Count;
			return chats.GetRange(sent, chats.Count - sent);
		}

		void ChannelPost(MsgChatChpostRequest request, MsgChatChpostResponse response)
		{
			Channel(request.Channel_id).Add(Chat(request.Message, "CHANNEL"));
			response.Payloads = ChannelNews(request.Channel_id);
		}

		List<MsgChat> Timeline(string legionId)
		{
			if (string.IsNullOrEmpty(legionId) || legionId != Lord.Legion_id)
			{
				throw new GameError("EC_LEGION", "Not in legion " + legionId);
			}
			List<MsgChat> timeline;
			if (!timelines.TryGetValue(legionId, out timeline))
			{
				timelines[legionId] = timeline = new List<MsgChat>();
			}
			return timeline;
		}

		/// <summary>The timeline's messages after the tail mark (all of them for an empty mark), at most size.</summary>
		static List<MsgChat> After(List<MsgChat> timeline, string tail, int size, out string head, out string newTail)
		{
			int from = string.IsNullOrEmpty(tail) ? 0 : int.Parse(tail) + 1;
			int count = Math.Min(Math.Max(0, timeline.Count - from), size > 0 ? size : int.MaxValue);
			head = count > 0 ? from.ToString() : "";
			newTail = count > 0 ? (from + count - 1).ToString() : tail ?? "";
			return timeline.GetRange(from, count);
		}

		void Recent(MsgChatRecentRequest request, MsgChatRecentResponse response)
		{
			response.Channel_payloads = ChannelNews(request.Channel_id);
			if (!string.IsNullOrEmpty(request.Legion_id))
			{
				string head, tail;
				response.Timeline_payloads = After(Timeline(request.Legion_id), request.Timeline_tail, request.Timeline_size, out head, out tail);
				response.Timeline_head = head;
				response.Timeline_tail = tail;
			}
		}

		void TimelinePost(MsgChatTlpostRequest request, MsgChatTlpostResponse response)
		{
			List<MsgChat> timeline = Timeline(request.Legion_id);
			timeline.Add(Chat(request.Message, "LEGION"));
			string head, tail;
			response.Payloads = After(timeline, request.Tail, request.Size, out head, out tail);
			response.Head = head;
			response.Tail = tail;
		}

		/// <summary>The timeline's messages before the head mark, at most size, the newest of them.</summary>
		void TimelineHistory(MsgChatTlhistoryRequest request, MsgChatTlhistoryResponse response)
		{
			List<MsgChat> timeline = Timeline(request.Legion_id);
			int to = string.IsNullOrEmpty(request.Head) ? timeline.Count : int.Parse(request.Head);
			int from = Math.Max(0, to - (request.Size > 0 ? request.Size : to));
			response.Payloads = timeline.GetRange(from, to - from);
			response.Head = to > from ? from.ToString() : request.Head ?? "";
			response.Tail = to > from ? (to - 1).ToString() : "";
		}

		/// <summary>Another lord of the planet sends this lord an envoy, with friend points, to the mail.</summary>
		public MsgExchange SendEnvoy(string lordId)
		{
			var envoy = new MsgExchange();
			envoy.Id = "envoy-" + (++envoySeq);
			envoy.Title = OtherLord(lordId).Name;
			envoy.Lp_amount = 10;
			envoy.Expires_in = 3 * 24 * 3600;
			envoy.Reward = new MsgReward();
			envoy.Reward.Id = envoy.Reward.Type_reward = envoy.Reward.Name = "LP";
			envoy.Reward.Value = envoy.Lp_amount;
			Exchanges.Add(envoy);
			return envoy;
		}

		/// <summary>Takes the envoys out of the mail: their friend points go to the lord.</summary>
		int ReceiveEnvoys(List<MsgExchange> envoys)
		{
			if (envoys.Count == 0)
			{
				throw new GameError("EC_EXCHANGE", "No envoy to receive");
			}
			int points = envoys.Sum(e => e.Lp_amount);
			Lord.Legionz_point += points;
			Exchanges.RemoveAll(envoys.Contains);
			return points;
		}

		MsgDeposit Deposit(string id)
		{
			MsgDeposit deposit = Deposits.Find(d => d.Depo_id == id);
			if (deposit == null)
			{
				throw new GameError("EC_DEPOSIT", "No gift " + id);
			}
			return deposit;
		}

		/// <summary>Takes a gift out of the box and gives its gold or food to the lord.</summary>
		MsgRewardGain Receive(MsgDeposit deposit)
		{
			MsgReward reward = deposit.Reward;
			if (reward.Type_reward == "GOLD")
			{
				Lord.Gold = Math.Min(Lord.Gold_max, Lord.Gold + reward.Value);
			}
			else if (reward.Type_reward == "FOOD")
			{
				Lord.Food = Math.Min(Lord.Food_max, Lord.Food + reward.Value);
			}
			else
			{
				throw new GameError("EC_DEPOSIT_REWARD", "No such reward here: " + reward.Type_reward);
			}
			Deposits.Remove(deposit);
			var gain = new MsgRewardGain();
			gain.Type_reward = reward.Type_reward;
			gain.Reward_id = reward.Id;
			gain.Name = reward.Name;
			gain.Amount = gain.Value = reward.Value;
			return gain;
		}

		/// <summary>
		/// A page of the lords ranked by level, all in league 1: from the request's rank on, or
		/// around this lord for rank 0.
		/// </summary>
		List<MsgLegionMember> LordRanking(MsgRankingLordRequest request)
		{
			var me = new MsgLegionMember();
			me.Id = Lord.Id;
			me.Name = Lord.Name;
			me.Level = Lord.Level;
			me.Medal_pvp = Lord.Medal_pvp;
			me.Medal_raid = Lord.Medal_raid;
			List<MsgLegionMember> ranked = lords.Concat(new[] { me }).OrderByDescending(l => l.Level).ThenBy(l => l.Id).ToList();
			for (int i = 0; i < ranked.Count; i++)
			{
				ranked[i].Rank = i + 1;
				ranked[i].League = "1";
			}
			int size = request.Page_size > 0 ? request.Page_size : ranked.Count;
			int from = request.Rank > 0 ? request.Rank - 1 : Math.Max(0, ranked.IndexOf(me) - size / 2);
			return ranked.Skip(from).Take(size).ToList();
		}
	}
}
