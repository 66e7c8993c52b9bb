/*
 * Declares the contract that client code uses to reach the game server and the player state held
 * behind it. Most members return void and report their outcome through an Action<T> success
 * callback typed to a response message. That callback is usually paired with an ErrorCallback that
 * defaults to null. A smaller group returns values such as MsgLord, MsgCity, HeroMap or TaskMap
 * directly, with no callback, and the Invalidate members take no callback at all. Handlers
 * registered through AddListener are keyed by string and receive untyped payloads. The interface
 * fixes no call order, so any required sequence, such as logging in before other requests, is left
 * to the implementing class.
 */
using QUARIZA;
using System;
using System.Collections.Generic;

namespace com.evlalix.network {
/// <summary>
/// Callers hold this type rather than a concrete class, so any replacement network layer must
/// implement every member here, including each overload pair, or the build fails.
/// </summary>
public interface INetLayer {

	/// <summary>
	/// Handlers receive a plain object, so each listener has to cast the payload itself. The string
	/// key only groups handlers, and nothing in the signature ties a key to one payload type.
	/// </summary>
	void AddListener (string key, Action<object> o);
	/// <summary>
	/// Takes the same key and delegate shape as AddListener. Keep a reference to the delegate that
	/// was added so that the same one can be passed here.
	/// </summary>
	void RemoveListener( string key, Action<object> o );

	// Net Process
	void SetAddress(string address);
	/// <summary>
	/// Getter paired with SetAddress just above. Both use a plain string, so the signature enforces
	/// no address format.
	/// </summary>
	string GetAddress();
	/// <summary>
	/// The two untyped parameters are passed through as given. Both are optional and isNow
	/// defaults to false.
	/// </summary>
	void SetLord(MsgLord l, object fiveRocksParam1 = null, object fiveRocksParam2 = null, bool isNow = false);

	/// <summary>
	/// Unlike most requests here, failCallback has no default value, so every caller must supply an
	/// argument for it, even if only null. The planet is given as an int id.
	/// </summary>
	void SignUp(int     planetId, Action<MsgAuthSignupdpResponse   > callback, ErrorCallback failCallback);

	/// <summary>
	/// Both callbacks are required arguments. The account is identified by a string id.
	/// </summary>
	void GetDPAccountInfo(string dpAccountId, Action<MsgAuthAccountinfodpResponse> callback, ErrorCallback failCallback );
	/// <summary>
	/// The callback is optional and carries no data, so this call never hands the synced friends
	/// back. GetDPFriends delivers a List&lt;Friend&gt;.
	/// </summary>
	void SyncDPFriends(Action callback = null);
	/// <summary>
	/// Overloaded with the paged form on the next line. Neither overload has an error callback
	/// parameter.
	/// </summary>
	void GetDPFriends(Action<List<Friend>> callback);
	/// <summary>
	/// Has the same callback type as the overload above. Its two leading int arguments are what C#
	/// overload resolution uses to pick this version over the list-everything one.
	/// </summary>
	void GetDPFriends(int index, int count, Action<List<Friend>> callback);

	/// <summary>
	/// The list and the reward request that follows both take an optional errorCallback. The reward
	/// call names its target by lordId.
	/// </summary>
	void GetBoastList(Action<MsgFriendBoastlistResponse> callback, ErrorCallback errorCallback = null);
	void GetBoastReward(string lordId, Action<MsgFriendBoastResponse> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// Returns its MsgDenSlotLordInfo synchronously, with no callback. The caller gets whatever
	/// value the implementation holds at the moment of the call.
	/// </summary>
	MsgDenSlotLordInfo GetBob();
	
	/// <summary>
	/// failCallback is required here, as it is for SignUp. The int offset is the only input besides
	/// the two callbacks.
	/// </summary>
	void LogIn          (int   offset, Action<MsgAuthLogin2Response    > callback, ErrorCallback failCallback);
	/// <summary>
	/// Takes only a data-less success callback and no error callback, so this signature gives no
	/// way to hear about a failed logout.
	/// </summary>
	void LogOut         (Action callback);

	/// <summary>
	/// Reads secession state with a typed response. The three calls below act on it.
	/// </summary>
	void GetSecessionInfo(Action<MsgAuthSignoutinfoResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Start, cancel and accept are separate calls. Only start answers with a typed response, while
	/// cancel and accept take a plain Action with no data.
	/// </summary>
	void SecessionStart(Action<MsgAuthSignoutrequestResponse> callback, ErrorCallback errorCallback = null);
	void SecessionCancle(Action callback, ErrorCallback errorCallback = null);
	void SecessionAccept(Action callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// This bool and the next are read with no argument and no callback. SetAttendReward takes
	/// nothing and returns nothing, so its effect can be seen only through other members.
	/// </summary>
	bool HasAttendEvent();
	bool HasAttendReward();
	void SetAttendReward();

	/// <summary>
	/// The error parameter is named failCallback here, yet it still defaults to null, unlike the
	/// failCallback of SignUp and LogIn.
	/// </summary>
	void GetPlanetList  (Action<MsgAuthPlanetlistResponse    > callback, ErrorCallback failCallback = null);
	
	/// <summary>
	/// Both versions travel as ints and the resource type as a string. All three values go into one
	/// request whose reply is a MsgPackageIndex2Response.
	/// </summary>
	void GetPackageList (int clientVer, int resVer, string resType, Action<MsgPackageIndex2Response> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// GetVip returns one MsgVip and GetAllVip a list of them, both synchronously.
	/// </summary>
	MsgVip GetVip ();
	List<MsgVip> GetAllVip();

	List<MsgPushSetting> GetPushSetting();
	/// <summary>
	/// Changes one push type, named by string, to on or off. The callback is required and has no
	/// data, and there is no error callback parameter.
	/// </summary>
	void SetPushSetting(string type, bool active, System.Action callback);

	/// <summary>
	/// Synchronous read with no argument, in the same style as GetLord and GetPackage below.
	/// </summary>
	MsgCity GetCity();

	/// <summary>
	/// Synchronous read of the lord record. SetLord, SetHeadHero, BuyTactics and
	/// ResetLegionMoveCool also take or deliver a MsgLord.
	/// </summary>
	MsgLord GetLord();
	List<MsgPackPopup> GetPackage();
	/// <summary>
	/// Returns a plain string. SetReviewStatus further down takes a string named status_review.
	/// </summary>
	string GetStatusReview();

	MsgMissionQuestSimple GetMissionQuestSimple ();
	List<MsgVipTimeboxInfo> GetTimeboxInfo();

	/// <summary>
	/// Takes no arguments and returns a Dictionary&lt;string,string&gt; directly. It is the only
	/// lower-case member name in the interface.
	/// </summary>
	System.Collections.Generic.Dictionary<string,string> setAndGetSwayParam();

	/// <summary>
	/// Takes no argument and returns nothing. GetMissionQuestSimple is the synchronous read of the
	/// matching MsgMissionQuestSimple type.
	/// </summary>
	void InvalidateMissionQuestSimple();
	
	// Legion
	bool IsViceReader (MsgLegion legion, string lordId);

	/// <summary>
	/// The legion requests from here on share one shape: inputs first, then a callback typed to the
	/// matching response message, then an errorCallback that defaults to null.
	/// </summary>
	void GetLordHeroes(string lordId, Action<MsgLegionCheckResponse> callback, ErrorCallback errorCallback = null);
	void GetApplyList(Action<MsgLegionApplylistResponse> callback, ErrorCallback errorCallback = null);
	void GetFriendLegion(string legionId, Action<MsgLegionInfoResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Takes a prebuilt request object rather than separate fields, as CreateLegion and several
	/// attack calls do, so the caller fills MsgLegionEditRequest before the call.
	/// </summary>
	void EditLegionInfo(MsgLegionEditRequest req, Action<MsgLegionEditResponse> callback, ErrorCallback errorCallback = null);
	void AcceptLegionApply(string lordId, Action<MsgLegionAcceptResponse> callback, ErrorCallback errorCallback = null);
	void DeclineLegionApply(string lordId, Action<MsgLegionRejectResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Sends two string ids: the legion applied to and a separate reportId.
	/// </summary>
	void ApplyToLegion(string legionId, string reportId, Action<MsgLegionApplyResponse> callback, ErrorCallback errorCallback = null);
	void ApplyToLegionNewbie(Action<MsgLegionApplynewbieResponse> callback, ErrorCallback errorCallback = null);
	void LeaveLegion(Action<MsgLegionLeaveResponse> callback, ErrorCallback errorCallback = null);
	void RecommendLegion(Action<MsgLegionRecommendResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Delivers a List&lt;MsgLegion&gt; rather than a response wrapper, so a caller cannot read any
	/// other fields of the reply.
	/// </summary>
	void SearchLegion(string keyword, Action<List<MsgLegion>> callback, ErrorCallback errorCallback = null);
	void CreateLegion(MsgLegionCreateRequest req, Action<MsgLegionCreateResponse> callback, ErrorCallback errorCallback = null);
	void LegionAppointLeader(string lord_id, Action<MsgLegionAppointleaderResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// One signature serves both cases. The is_vice_leader bool selects between them, and the reply
	/// type is the same either way.
	/// </summary>
	void LegionAppointViceLeader(string lord_id, bool is_vice_leader, Action<MsgLegionViceleaderResponse> callback, ErrorCallback errorCallback = null);
	void LegionKick(string lord_id, Action<MsgLegionKickResponse> callback, ErrorCallback errorCallback = null);
	void GetLegionMessages(Action<MsgLegionMessagesResponse> callback, ErrorCallback errorCallback = null);
	void SendLegionMessage(string message, Action<MsgLegionMessagepostResponse> callback, ErrorCallback errorCallback = null);
	void DeleteLegionMessage(string mes_id, Action<MsgLegionMessagedeleteResponse> callback, ErrorCallback errorCallback = null);
	void EditLegionLink(string link, Action<MsgLegionCommunitylinkResponse> callback, ErrorCallback errorCallback = null);
	void EditLegionNotice(string notice, Action<MsgLegionNoticeResponse> callback, ErrorCallback errorCallback = null);
	void GetLegionHistory(Action<MsgLegionHistoryResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The callback receives a MsgLord rather than a legion response.
	/// </summary>
	void ResetLegionMoveCool(Action<MsgLord> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// rank and pageSize choose a window of the ranking. GetLordRank adds a league argument, and
	/// GetColoRanking, GetWorldBossRanking and GetVFCLordRank use the same rank and pageSize pair.
	/// </summary>
	void GetLegionRank(int rank, int pageSize, Action<IList<MsgLegion>> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Sends a list of lord ids in one request and returns a List&lt;MsgLegionMember&gt;, the same
	/// element type used by RecommendFriend and SearchFriend.
	/// </summary>
	void GetLordInfo(List<string> lordIds, Action<List<MsgLegionMember>> callback, ErrorCallback errorCallback = null);
	void GetLordRank(int rank, int league, int pageSize, Action<MsgRankingLordResponse> callback, ErrorCallback errorCallback = null);

	// Prison
	void GetPrison(Action<MsgPrisonListResponse> callback, ErrorCallback errorCallback = null);

	// Mission
	void GetMissions(Action<MsgMissionIndexResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The saloon requests below mirror the plain mission ones, each with its own response type.
	/// </summary>
	void GetSaloonMissions(Action<MsgSaloonIndexResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Takes no inputs beyond the callbacks.
	/// </summary>
	void GetSaloonMileageRwd(Action<MsgSaloonMileagerewardResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Starting needs both a mission id and a hero id, while the instant version on the next line
	/// takes only the mission id.
	/// </summary>
	void RequestSaloonMission(string missionId, string heroId, Action<MsgSaloonStartResponse> callback, ErrorCallback errorCallback = null);
	void RequestSaloonMissionInstantly(string missionId, Action<MsgSaloonInstantcompleteResponse> callback, ErrorCallback errorCallback = null);
	void RequestMission(string missionId, string heroId, Action<MsgMissionStartResponse> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// Synchronous bool with no argument. GetHeroes, InvalidateHero and GetHeroIndex are the other
	/// members that deal with the hero collection.
	/// </summary>
	bool IsHeroesInvalid();
	HeroMap GetHeroes();
	/// <summary>
	/// The sell info and the sale that follows use separate response types. SellHeroes takes the
	/// heroes as MsgHero objects, not ids.
	/// </summary>
	void GetHeroSellInfo(Action<MsgHeroSellinfoResponse> callback, ErrorCallback errorCallback = null);
	void SellHeroes(List<MsgHero> heroes, Action<MsgHeroSellResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Looks up one MsgParty by hero id synchronously. GetParties returns all parties as a
	/// dictionary keyed by string.
	/// </summary>
	MsgParty GetParty(string heroId);

	/// <summary>
	/// Returns a TaskMap at once, while GetTasks delivers the same type through its callback, so
	/// code can switch between the two without converting.
	/// </summary>
	TaskMap GetCachedTasks();
	void GetTasks(Action<TaskMap> callback, ErrorCallback errorCallback = null);

	// Report
	void GetReports(Action<IList<MsgReport>> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Needs both a reportId and a linkId. GetBattleReplay uses only the linkId and delivers a
	/// MsgBattleReport directly.
	/// </summary>
	void GetBattleReport(string reportId, string linkId, Action<MsgReportBattleResponse> callback, ErrorCallback errorCallback = null);
	void GetBattleReplay(string linkId, Action<MsgBattleReport> callback, ErrorCallback errorCallback = null);

	// Friend
	void GetFollowerList(string socialType, List<string> socialIds, Action<MsgFriendFollowerlistResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Follow and unfollow take a lordId and each have their own response type.
	/// </summary>
	void FollowFriend(string lordId, Action<MsgFriendFollowResponse> callback, ErrorCallback errorCallback = null);
	void UnFollowFriend(string lordId, Action<MsgFriendUnfollowResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The target is named by a social type plus an id, both strings.
	/// </summary>
	void SendGift(string socialType, string targetId, Action<MsgFriendPresentResponse> callback, ErrorCallback errorCallback = null);
	void GetEnvoys(Action<MsgFriendExchangelistResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Receive and exchange each come in a single form keyed by friendId and an All form with no
	/// id.
	/// </summary>
	void ReceiveEnvoy(string friendId, Action<MsgFriendReceiveResponse> callback, ErrorCallback errorCallback = null);
	void ReceiveAllEnvoy(Action<MsgFriendReceiveallResponse> callback, ErrorCallback errorCallback = null);
	void ExchangeEnvoy(string friendId, Action<MsgFriendExchangeResponse> callback, ErrorCallback errorCallback = null);
	void ExchangeAllEnvoy(Action<MsgFriendExchangeallResponse> callback, ErrorCallback errorCallback = null);

	// Gift Box
	void GetGiftList(Action<MsgDepoboxListResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Delivers a List&lt;MsgNotice&gt; without a wrapper. InvalidateNotice is the matching
	/// invalidate member.
	/// </summary>
	void GetNoticeList(Action<List<MsgNotice>> callback, ErrorCallback errorCallback = null);
	void ReceiveGift(string giftId, Action<MsgDepoboxReceiveResponse> callback, ErrorCallback errorCallback = null);
	void ReceiveAllGift(Action<MsgDepoboxReceiveallResponse> callback, ErrorCallback errorCallback = null);

	// Quest
	void GetQuests(Action<MsgQuestListResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Synchronous counterpart of GetQuests, returning the same MsgQuestListResponse type.
	/// </summary>
	MsgQuestListResponse GetCachedQuests();
	/// <summary>
	/// The callback carries a single int rather than a response message.
	/// </summary>
	void GetMainQuestNum(Action<int> callback, ErrorCallback errorCallback = null);

	// Quest for Den
	void GetMissionQuest(Action<MsgMissionQuestindexResponse> callback, ErrorCallback errorCallback = null);
	void AcceptMissionQuest(Action<MsgMissionQuestacceptResponse> callback, ErrorCallback errorCallback = null);
	void DeclinetMissionQuest(Action<MsgMissionQuestdeclineResponse> callback, ErrorCallback errorCallback = null);
	void CompleteMissionQuest(Action<MsgMissionQuestcompleteResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Takes a prebuilt request object and answers with its own response type. The done call below
	/// takes no request data.
	/// </summary>
	void AttackMissionQuest(MsgMissionQuestbuildinginvaderRequest req, Action<MsgMissionQuestbuildinginvaderResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Second call paired with AttackMissionQuest. The same attack and done pairing appears for the
	/// colosseum, tower, explore boss, explore invader and random ship.
	/// </summary>
	void AttackMissionQuestDone(Action<MsgMissionQuestbuildinginvaderdoneResponse> callback, ErrorCallback errorCallback = null);

	// Den
	void GetDenInfo(Action<MsgDenIndexResponse> callback, ErrorCallback errorCallback = null);
	void GetDenHistory(Action<MsgDenHistoryResponse> callback, ErrorCallback errorCallback = null);
	void GetReplayList(Action<MsgHeroScenelistResponse> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// Mastery list, single and reward requests have separate response types. The last two are
	/// keyed by the strBeadId string.
	/// </summary>
	void GetHeroMasteryList(Action<MsgHeroMasterlistResponse>   callback, ErrorCallback errorCallback = null);
	void GetHeroMasterySingle(string strBeadId, Action<MsgHeroMastersingleResponse> callback, ErrorCallback errorCallback = null);
	void GetHeroMasteryReward(string strBeadId, Action<MsgHeroMasterrewardResponse> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// First of two overloads. The next one adds a message string before the callbacks, so the
	/// calls differ only by that argument.
	/// </summary>
	void UseItem(string type, int amount, Action<MsgItemUseResponse> callback, ErrorCallback errorCallback = null);
	void UseItem(string type, int amount, string message, Action<MsgItemUseResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The item and the task it applies to are both given as strings.
	/// </summary>
	void UseSkipItem(string type, string task, Action<MsgItemUsetimereduceticketResponse> callback, ErrorCallback errorCallback = null);
	void GetInventory(Action<MsgItemInventoryResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Delivers an IList&lt;MsgEquip&gt;. InvalidateEquipItems is the matching invalidate member.
	/// </summary>
	void GetEquipItems(Action<IList<MsgEquip>> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Sends the items as MsgEquip objects, not ids, and answers with a hero-sell-equip response
	/// type.
	/// </summary>
	void SellItems(List<MsgEquip> items, Action<MsgHeroSellequipResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// target is the item being raised and ingredients any IEnumerable&lt;MsgEquip&gt;, so either a
	/// list or a query can be passed.
	/// </summary>
	void PromoteItem(MsgEquip target, IEnumerable<MsgEquip> ingredients, Action<MsgHeroEnchantequipResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Besides the target it takes two consumables of different types, an equip and an item.
	/// </summary>
	void EvolveItem(MsgEquip target, MsgEquip stuff_equip, MsgItem stuff_item, Action<MsgHeroEvoluteequipResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// RefineItem, RefineItemAccept with an int sel, and RefineItemCancel each take the target
	/// MsgEquip again rather than an id, and each has its own response type.
	/// </summary>
	void RefineItem(MsgEquip target, Action<MsgHeroRefineequipResponse> callback, ErrorCallback errorCallback = null);
	void RefineItemAccept(MsgEquip target, int sel, Action<MsgHeroRefineequipacceptResponse> callback, ErrorCallback errorCallback = null);
	void RefineItemCancel(MsgEquip target, Action<MsgHeroRefineequipcancelResponse> callback, ErrorCallback errorCallback = null);

	// Auth ALERT
	MsgAuthAlertResponse GetAlert ();
	/// <summary>
	/// Both callbacks default to null, so RefreshAlert() with no arguments compiles. GetAlert
	/// returns the same response type synchronously.
	/// </summary>
	void RefreshAlert (Action<MsgAuthAlertResponse> callback = null, ErrorCallback errorCallback = null);
	
	/// <summary>
	/// Synchronous read with no argument or callback.
	/// </summary>
	MsgLoading GetLoading();

	void GetLegionBattleList(Action<MsgLegionBattlelistResponse> callback, ErrorCallback errorCallback = null);

	// Legion
	void GetLegion(Action<MsgLegionIndexResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Overloaded by arguments. This form returns a MsgLegion at once, while the next delivers a
	/// MsgLegionMylegionResponse through its callback.
	/// </summary>
	MsgLegion GetMyLegion();
	void GetMyLegion(Action<MsgLegionMylegionResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Own and opponent member lists share MsgLegionMembersResponse. Only the opponent version
	/// needs a legionId.
	/// </summary>
	void GetMyLegionMembers(Action<MsgLegionMembersResponse> callback, ErrorCallback errorCallback = null);
	void GetOppLegionMembers(string legionId, Action<MsgLegionMembersResponse> callback, ErrorCallback errorCallback = null);
	void GetLegionSkill(Action<MsgLegionSkillResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Using a skill and upgrading one both name it by the skillID string.
	/// </summary>
	void UseLegionActiveSkill(string skillID, Action<MsgLegionActiveskillResponse> callback, ErrorCallback errorCallback = null);
	void LegionSkillUpgrade(string skillID, Action<MsgLegionSkillupResponse> callback, ErrorCallback errorCallback = null);
	void LegionAttend(Action<MsgLegionAttendResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The donation names a seal by string and an amount as an int.
	/// </summary>
	void LegionDonate(string seal_id, int value, Action<MsgLegionDonateResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Despite the Is prefix, returns a MsgLegionBuff object rather than a bool, looked up by the
	/// skill_id string.
	/// </summary>
	MsgLegionBuff IsLegionBuff(string skill_id);

	// Raid
	void GetRaidInfo(Action<MsgLegionRaidinfoResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Reward and history requests for raids. The history is keyed by a reportId.
	/// </summary>
	void GetRaidReward(Action<MsgLegionRaidrewardResponse> callback, ErrorCallback errorCallback = null);
	void GetRaidHistory(string reportId, Action<MsgReportRaidhistoryResponse> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// Takes an ExpandType and answers with a MsgExpandPair. GetExpandInfo reads the same pair type
	/// for the same enum synchronously.
	/// </summary>
	void Expand( ExpandType type, Action<MsgExpandPair> callback, ErrorCallback errorCallback = null );
	MsgExpandPair GetExpandInfo(ExpandType type);

	/// <summary>
	/// The callback carries only a string, not a response message.
	/// </summary>
	void UseCoupon(string couponCode, Action<string> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// Conquest history, ranking and report are keyed by link_id. GetFortHistory takes a request
	/// object instead.
	/// </summary>
	void GetConquestHistory(string link_id, Action<MsgConquestHistoryResponse> callback, ErrorCallback errorCallback = null);
	void GetFortHistory(MsgConquestForthistoryRequest req, Action<MsgConquestForthistoryResponse> callback, ErrorCallback errorCallback = null);
	void GetContributeRank (string link_id, Action<MsgConquestRankingResponse> callback, ErrorCallback errorCallback = null);
	void GetConquestReport (string link_id, Action<MsgReportReplayconquestResponse> callback, ErrorCallback errorCallback = null);

		// Colosseum
		void GetColosseum(Action<MsgColosseum>  callback  , ErrorCallback errorCallback = null);
		/// <summary>
		/// Colosseum calls deliver typed responses. GetColosseum, just above, hands back a bare
		/// MsgColosseum.
		/// </summary>
		void GetColosseumIndex(Action<MsgColosseumIndexResponse> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// Heroes are passed as a list of string ids.
		/// </summary>
		void EnterColosseum(List<string> heroIds, Action<MsgColosseumEnterResponse> callback, ErrorCallback errorCallback = null);
		void RetreatColosseum(Action<MsgColosseumRetreatResponse> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// The choice sends one option id plus a hero id list.
		/// </summary>
		void SelectColoOption(string optionId, List<string> heroIds, Action<MsgColosseumChoiceResponse> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// Heroes and slots are passed as two separate lists, string ids and int slots, with no
		/// type that pairs them.
		/// </summary>
		void AttackColosseum(List<string> heroIds, List<int> slotIds, Action<MsgColosseumBattleResponse> callback, ErrorCallback errorCallback = null);
		void AttackColosseumDone(Action<MsgColosseumBattledoneResponse> callback, ErrorCallback errorCallback = null);
		void GetColoRanking(int rank, int pageSize, Action<MsgColosseumRankingResponse> callback, ErrorCallback errorCallback = null);
		
		// portal
		void GetPortal(Action<MsgPortalIndexResponse> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// Portal calls are mostly keyed by a spotId string. AttackPortal and SwayItem take request
		/// objects.
		/// </summary>
		void ScoutPortal(string spotId, Action<MsgPortalScoutResponse> callback, ErrorCallback errorCallback = null);
		void AttackPortal(MsgPortalAttackRequest req, Action<MsgPortalAttackResponse> callback, ErrorCallback errorCallback = null);
		void RetreatPortal(string spotId, Action<MsgPortalRetreatResponse> callback, ErrorCallback errorCallback = null);
		void ClearWarfog(string fogId, Action<MsgPortalWarfogResponse> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// Sends several ids in one call.
		/// </summary>
		void GetTreasure(List<string> ids, Action<MsgPortalTreasureResponse> callback, ErrorCallback errorCallback = null);
		void GetNegoInfo(string spotId, Action<MsgPortalNegoinfoResponse> callback, ErrorCallback errorCallback = null);
		void NegotiateSpot(string spotId, string optionId, Action<MsgPortalNegotiateResponse> callback, ErrorCallback errorCallback = null);
		void GetTradeHistory(Action<MsgPortalTradehistoryResponse> callback, ErrorCallback errorCallback = null);
		void SwayItem(MsgItemSwayitemRequest req, Action<MsgItemSwayitemResponse> callback, ErrorCallback errorCallback = null);
		void TradeInfoPortal(string spotId, Action<MsgPortalTradeinfoResponse> callback, ErrorCallback errorCallback = null);
		void TradePortal(string spotId, Action<MsgPortalTradeResponse> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// Keyed by trade_id rather than spotId.
		/// </summary>
		void TradeRecievePortal(string trade_id, Action<MsgPortalTradereceiveResponse> callback, ErrorCallback errorCallback = null);
	
		// Arena
		void RefreshArena(Action<MsgArena> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// RefreshArena and GetArenaInfo both deliver a MsgArena, so one handler can serve either
		/// call.
		/// </summary>
		void GetArenaInfo(Action<MsgArena> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// errorCallback is optional here, as for the other attacks.
		/// </summary>
		void AttackArena(MsgArenaBattleRequest req, Action<MsgArenaBattleResponse> callback, ErrorCallback errorCallback = null);
	
		// Twr
		void AttackTower(MsgTowerBattleRequest req, Action<MsgTowerBattleResponse> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// The done call names the tower by tower_id string, while the attack before it takes a
		/// request object.
		/// </summary>
		void AttackTowerDone (string tower_id, Action<MsgTowerBattledoneResponse> callback, ErrorCallback errorCallback = null);
	
		// Land
		FieldData GetField(string fieldId);

		/// <summary>
		/// The mode is a string. GetExploreArea2 adds a mapMode string and GetMapMode returns a
		/// string, so modes travel as text across these members.
		/// </summary>
		void EnterExploreMap(string mode, Action<MsgLandIndex2Response> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// Delivers a MsgAreaSimple. GetExploreAreaCache returns the same type synchronously, and
		/// InvalidateExploreArea takes the same areaId.
		/// </summary>
		void GetExploreArea(string areaId, Action<MsgAreaSimple> callback, ErrorCallback errorCallback = null);
		void GetExploreArea2(string areaId, string mapMode, Action<MsgAreaSimple> callback, ErrorCallback errorCallback = null);
		MsgAreaSimple GetExploreAreaCache(string areaId);
		/// <summary>
		/// Sends field_id and hero_id and answers with a MsgLandFieldsweepResponse.
		/// </summary>
		void ExploreCleanup(string field_id, string hero_id, Action<MsgLandFieldsweepResponse>  callback  , ErrorCallback errorCallback = null);
		void ExploreStarReward(string area_id, string reward_id, Action<MsgLandAreaclearrewardResponse> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// Accepts the same MsgLandFieldsweepResponse type that ExploreCleanup delivers, so a
		/// received response can be passed back in.
		/// </summary>
		void SetExploreCleanupData(MsgLandFieldsweepResponse res);

		/// <summary>
		/// Takes a request object. Its error parameter is named failCallback and defaults to null.
		/// </summary>
		void EnterExplore(MsgLandSetpartyRequest req, Action<MsgLandSetpartyResponse> callback, ErrorCallback failCallback = null);
		void GetComradeHeroes(string fieldId, Action<MsgLandSupporterlistResponse> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// Delivers a MsgLandAreaResponse by callback. GetLandArea returns the same type at once.
		/// </summary>
		void GetExploreFields(string areaId, Action<MsgLandAreaResponse> callback, ErrorCallback errorCallback = null);
		MsgLandAreaResponse GetLandArea();

				// Field
				void GetExploreInfo(string fieldId, Action<MsgLandSpawnsResponse> callback, ErrorCallback errorCallback = null);
				void GetExploreSpawns(string fieldId, Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback = null);
				/// <summary>
				/// errorCallback has no default, so callers must pass it. The spawn is given as a
				/// full MsgSpawn object rather than an id.
				/// </summary>
				void ClearExploreSpawn(string fieldId, string heroId, MsgSpawn spawn, Action<MsgLandPioneerResponse> callback, ErrorCallback errorCallback);
				/// <summary>
				/// Shares the MsgLandPioneerResponse type with ClearExploreSpawn but takes a
				/// request object instead.
				/// </summary>
				void ClearBlackholeFever(MsgLandPioneerRequest req, Action<MsgLandPioneerResponse> callback, ErrorCallback errorCallback = null);
				/// <summary>
				/// The bool is the only input besides fieldId. The blackhole version below has the
				/// same shape with isEnter.
				/// </summary>
				void ClearWormholeSpawn(string fieldId, bool isRecall, Action<MsgLandWormholeResponse> callback, ErrorCallback errorCallback = null);
				void ClearBlackholeSpawn(string fieldId, bool isEnter, Action<MsgLandBlackholeResponse> callback, ErrorCallback errorCallback = null);
				/// <summary>
				/// Same callback type as GetExploreSpawns. Unlike that call, its errorCallback is
				/// required.
				/// </summary>
				void RefreshExploreSpawns(string fieldId, Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback);
				void RetreatExploreScene(string fieldId, Action<MsgLandRecallResponse> callback, ErrorCallback errorCallback = null);

				/// <summary>
				/// The battleId string here is the same kind of id that AttackBattleTarget takes.
				/// </summary>
				void GetBattleInfo(string battleId, Action<MsgLandBattleinfoResponse> callback, ErrorCallback errorCallback = null);

				// Boss
				void AttackExploreBoss(MsgLandBossRequest req, Action<MsgLandBossResponse> callback, ErrorCallback errorCallback = null);
				/// <summary>
				/// Both callbacks are required arguments, unlike AttackExploreBoss above.
				/// </summary>
				void AttackExploreBossDone(string fieldId, Action<MsgLandBossdoneResponse> callback, ErrorCallback errorCallback);
				/// <summary>
				/// target is an int and auto a bool. errorCallback has no default.
				/// </summary>
				void AttackBattleTarget(string battleId, int target, bool auto, Action<MsgLandBattletargetResponse> callback, ErrorCallback errorCallback);
				/// <summary>
				/// Returns nothing. It takes a MsgField plus the MsgLandBossdoneResponse delivered
				/// by AttackExploreBossDone.
				/// </summary>
				void SetRewardExploreBoss (MsgField field, MsgLandBossdoneResponse res);

				// Invader
				void AttackExploreDevan(MsgLandInvaderRequest req, Action<MsgLandInvaderResponse> callback, ErrorCallback errorCallback = null);
				/// <summary>
				/// errorCallback is required here, as it is for AttackExploreBossDone.
				/// </summary>
				void AttackExploreDevanDone(string fieldId, Action<MsgLandInvaderdoneResponse> callback, ErrorCallback errorCallback);

				// Raid
				void AttackRaid(MsgLegionRaidRequest req, Action<MsgLegionRaidResponse> callback, ErrorCallback errorCallback);
				
		// Party
		IDictionary<string, MsgParty> GetParties();
		
		// Dungeon
		MsgDungeon GetDungeon(string dungeonId);
		/// <summary>
		/// Delivers a List&lt;MsgDungeon&gt;. GetDungeon reads a single dungeon by id
		/// synchronously.
		/// </summary>
		void GetDungeonList(Action<List<MsgDungeon>> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// The party is sent as a list of hero ids.
		/// </summary>
		void EnterDungeon(string dungeonId, List<string> heroIds, Action<MsgLandDungeonpartyResponse> callback, ErrorCallback errorCallback = null);
		void RetreatDungeon(string dungeonId, Action<MsgLandDungeonrecallResponse> callback, ErrorCallback errorCallback = null);
		void GetDungeonSpawns(string dungeonId, Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback = null);
		void RefreshDungeonSpawns(string dungeonId, Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// Same shape as ClearExploreSpawn, but here errorCallback defaults to null.
		/// </summary>
		void ClearDungeonSpawn(string fieldId, string heroId, MsgSpawn spawn, Action<MsgLandDungeonpioneerResponse> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// The invader and boss attacks on the next two lines take request objects and a required
		/// errorCallback.
		/// </summary>
		void AttackDungeonDevan(MsgLandDungeoninvaderRequest req, Action<MsgLandDungeoninvaderResponse> callback, ErrorCallback errorCallback);
		void AttackDungeonBoss(MsgLandDungeonbossRequest req, Action<MsgLandDungeonbossResponse> callback, ErrorCallback errorCallback);
		/// <summary>
		/// The choice is given as an int index.
		/// </summary>
		void SelectDungeonReward(string dungeonId, int index, Action<MsgLandDungeonchoiceResponse> callback, ErrorCallback errorCallback = null);
		void RetryDungeonReward(string dungeonId, Action<MsgLandDungeonretryResponse> callback, ErrorCallback errorCallback = null);

	//Building
	MsgBuilding GetBuilding(BuildingId b);
	/// <summary>
	/// First of two RefreshBuilding overloads. This one delivers a Dictionary keyed by BuildingId,
	/// while the next takes one BuildingId and a data-less Action.
	/// </summary>
	void RefreshBuilding (Action<Dictionary<BuildingId, MsgBuilding>> callback, ErrorCallback errorCallback = null);
	void RefreshBuilding (BuildingId id, Action callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Names the building by a string type rather than the BuildingId used by its neighbours.
	/// </summary>
	void RepairBuilding (string buildingType, Action<MsgBuildingRepairResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Pairs a hero id with a BuildingId.
	/// </summary>
	void BeginTask (string heroId, BuildingId bid, Action<MsgBuildingDevelopResponse> callback, ErrorCallback errorCallback = null);
	// Task
	void CompleteDevTask(MsgTask task, Action<MsgTaskDevelopResponse> callback, ErrorCallback errorCallback = null);
	void CompleteMissionTask(MsgTask task, Action<MsgTaskMissionResponse> callback, ErrorCallback errorCallback = null);
	void CompleteSaloonMissionTask(MsgTask task, Action<MsgTaskSaloonmissionResponse> callback, ErrorCallback errorCallback = null);
    /// <summary>
    /// Takes the persuading hero id rather than a MsgTask, unlike the other Complete calls around
    /// it.
    /// </summary>
    void CompletePersuadeTask(string persuadingHeroId, Action<MsgTaskPersuadeResponse> callback, ErrorCallback errorCallback = null);
	void CompletePioneerTask(MsgTask task, Action<MsgTaskPioneerResponse> callback, ErrorCallback errorCallback = null);
	void CompleteResearchTask(MsgTask task, Action<MsgTaskResearchResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The only Complete call whose success callback is optional.
	/// </summary>
	void CompleteSearchTask(MsgTask task, Action<MsgTaskSearchResponse> callback = null, ErrorCallback errorCallback = null);
	void CompleteTrainTask(MsgTask task, Action<MsgTaskTrainResponse> callback, ErrorCallback errorCallback = null);
	
	// Quest
	void CompleteQuest(string questId, Action<MsgQuestCompleteResponse> callback, ErrorCallback errorCallback = null);

	// Lord
	void SetHeadHero(string heroId, Action<MsgLord> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Sends name, episode and tag together. The callback has no data.
	/// </summary>
	void SetLordName(string name, string episode, string tag, Action callback, ErrorCallback errorCallback = null);
	void SetLordDesc(string desc, Action callback, ErrorCallback errorCallback = null);
	void UpgradeVillain(string hero_id, Action<MsgHeroVillainpromoteResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The callback receives the updated MsgHero directly.
	/// </summary>
	void ChangeHeroNickName(string heroId, string nick, Action<MsgHero> callback, ErrorCallback errorCallback = null);

	// Think Tank
	void GetResearch(ResearchType type, Action<List<MsgResearch>> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Research is started with a research id and a hero id.
	/// </summary>
	void Research(string researchId, string heroId, Action<MsgResearchExecResponse> callback, ErrorCallback errorCallback = null);
	
	void AwayTrampShop(string fieldId, Action<MsgLandTrampshopResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Buying names both the field and a slot by string.
	/// </summary>
	void BuyTrampItem(string fieldId, string slotId, Action<MsgItemTrampbuyResponse> callback, ErrorCallback errorCallback = null);
	void GetShopInfo(Action<MsgItemShopResponse> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// The add_event bool is the only input besides the callbacks.
	/// </summary>
	void GetHeroIndex(bool add_event, Action<MsgHeroIndexResponse> callback, ErrorCallback errorCallback = null);
	void GetHeroWiki(Action<MsgHeroWikilist2Response> callback, ErrorCallback errorCallback = null);
	void GetWikicollectionReward(string collectionId, Action<MsgHeroWikicollectionrewardResponse> callback, ErrorCallback errorCallback = null);
	void GetHeroRating(string heroId, Action<MsgHeroWikisingleResponse> callback, ErrorCallback errorCallback = null);
	void LikeHeroComment(MsgHeroLikecommentRequest req, Action<MsgHeroLikecommentResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Overload pairs here and at WriteHeroComment accept either a prebuilt request or plain
	/// strings, with the same response type.
	/// </summary>
	void LikeHeroComment(string cardId, string commentId, Action<MsgHeroLikecommentResponse> callback, ErrorCallback errorCallback = null);
	void WriteHeroComment(MsgHeroCommentRequest req, Action<MsgHeroCommentResponse> callback, ErrorCallback errorCallback = null);
	void WriteHeroComment(string cardId, string comment, Action<MsgHeroCommentResponse> callback, ErrorCallback errorCallback = null);
	void GetHeroData(string cardId, Action<MsgHeroDataResponse> callback, ErrorCallback errorCallback = null);
	void GetHeroEquipData(string cardId, Action<MsgHeroEquipdataResponse> callback, ErrorCallback errorCallback = null);

	// Attendance
	void GetAttendance(Action<MsgAuthAttendinfoResponse> callback, ErrorCallback errorCallback = null );
	/// <summary>
	/// Attendance and newbie attendance come as info and reward pairs, each with its own response
	/// type.
	/// </summary>
	void GetNewbieAttendance(Action<MsgAuthAttendnewbieinfoResponse> callback, ErrorCallback errorCallback = null );
	void GetDailyReward(Action<MsgAuthGettimeboxResponse> callback, ErrorCallback errorCallback = null );
	void GetAttendanceReward(Action<MsgAuthAttendrewardResponse> callback, ErrorCallback errorCallback = null );
	void GetNewbieAttendanceReward(Action<MsgAuthAttendnewbierewardResponse> callback, ErrorCallback errorCallback = null );
	
	// Slot machine
	void GetSlotMachineInfo(Action<MsgBuildingRoulettelistResponse> callback, ErrorCallback errorCallback = null );
	/// <summary>
	/// Takes a roulette id and a bool is_free_use.
	/// </summary>
	void RunSlotMachine(string roulette_id, bool is_free_use, Action<MsgBuildingRouletteResponse> callback, ErrorCallback errorCallback = null );
	//  [v1.2] cube
	void GetChaosCube		  (Action<MsgItemChaoscubeinfoResponse>    callback, ErrorCallback errorCallback = null );
	/// <summary>
	/// is_discount is sent alongside the cube id.
	/// </summary>
	void PickChaosCube		  (string cubeId, bool is_discount, Action<MsgItemChaoscubeResponse>		 callback, ErrorCallback errorCallback = null );
	void GetChaosCubeHistory (string cubeId, Action<MsgItemChaoscubehistoryResponse> callback, ErrorCallback errorCallback = null );

	// Recover
	void GetRecoveryInfo(Action<MsgItemRecoverlistResponse> callback, ErrorCallback errorCallback = null );
	void GetRecoveryHeroInfo(string hero_id, Action<MsgHeroRecoverinfoResponse> callback, ErrorCallback errorCallback = null );
	/// <summary>
	/// Takes a hero id and an int rune.
	/// </summary>
	void RecoveryHero(string hero_id, int rune, Action<MsgHeroRecoverResponse> callback, ErrorCallback errorCallback = null );
	
	// ShopItem
	void BuyRune(string id, string type,  Action<MsgItemDeliveryResponse> callback, ErrorCallback errorCallback, List<string> from = null );
	void BuyAp(Action<MsgItemBuyapResponse> callback, ErrorCallback errorCallback = null);
	void BuyMorale(Action<MsgItemBuymoraleResponse> callback, ErrorCallback errorCallback = null);
	void BuyArena(Action<MsgArenaBuyResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The callback receives a MsgLord rather than a shop response.
	/// </summary>
	void BuyTactics(string type, int amount, Action<MsgLord> callback, ErrorCallback errorCallback = null);
	void BuyPack(string type, Action<MsgItemBuypackResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The callback receives a single MsgItem.
	/// </summary>
	void BuyItem(string type, int amount, Action<MsgItem> callback, ErrorCallback errorCallback = null);
	void BuyExpansionItem(string slot_id, Action<MsgItemExpansionbuyResponse> callback, ErrorCallback errorCallback = null );
	/// <summary>
	/// Takes only callbacks.
	/// </summary>
	void RefreshExpansionItem(Action<MsgItemExpansionrefreshResponse> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// Only a data-less callback and no error callback. The tactics arrive as a list together with
	/// a type string.
	/// </summary>
	void EquipTactics(string type, List<MsgTactic> tactics, Action callback);
	void ArmEquip(string heroId, string equipId, string slotId, Action<MsgHeroAssignequipResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The bool bUseRune travels with the equip id.
	/// </summary>
	void DisarmEquip(string equipId, bool bUseRune, Action<MsgHeroDisarmequip2Response> callback, ErrorCallback errorCallback = null);
	
	// pick
	void BuyHero(MsgPick pick, Action<MsgHeroPickResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Takes a prebuilt request object.
	/// </summary>
	void SelectPickHero(MsgHeroSelectRequest req, Action<MsgHeroSelectResponse> callback, ErrorCallback errorCallback = null);

	// investor
	void SearchHero(string heroId, string optionId, int count, Action<MsgHeroSearchResponse> callback, ErrorCallback errorCallback = null);
	//invest object list
	void GetVisitorList(Action<List<MsgVisitor>> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Synchronous read with no argument.
	/// </summary>
	MsgSetting GetSetting();
	
	// train
	void GetTrainInfo(string heroId, Action<MsgHeroTraininfoResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The hero to train and the consumed heroes are passed as MsgHero objects.
	/// </summary>
	void TrainHero(MsgHero hero, List<MsgHero> consumeHeroes, Action<MsgHeroTrainResponse> callback, ErrorCallback errorCallback = null);

		// Scout
		void Scout(string targetId, bool blockInput, Action<MsgLegionScoutResponse> callback, ErrorCallback errorCallback = null);
		/// <summary>
		/// The arena version takes no blockInput flag, unlike Scout just above.
		/// </summary>
		void ScoutArena(string targetId, Action<MsgArenaScoutResponse> callback, ErrorCallback errorCallback = null);
	// Prison
	void AppeasePrisoner(string prisonerid, Action<MsgPrisonExtensionResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Gold persuasion needs a persuader hero beside the prisoner, while the rune version takes
	/// only the prisoner.
	/// </summary>
	void PersuadeByGold(MsgHero prisoner, MsgHero persuader, Action<MsgPrisonPersuadeResponse> callback, ErrorCallback errorCallback = null);
	void PersuadeByRune(MsgHero prisoner, Action<MsgPrisonRunepersuadeResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Both callbacks default to null, so a caller can fire the request without handling its
	/// result.
	/// </summary>
	void KickOffPrisoner(string prisonerId, Action<MsgPrisonListResponse> callback = null, ErrorCallback errorCallback = null);
		// Lord
		void AttackLord (MsgLegionBattleRequest req, Action<MsgLegionBattleResponse> callback, ErrorCallback errorCallback = null);
	
	// Den 개별 몬스터 슬롯 공격
	void DenSlotAttack(MsgDenAttackslotRequest req, Action<MsgDenAttackslotResponse> callback, ErrorCallback errorCallback = null);
	// Den 개별 몬스터 슬롯 후퇴
	void DenSlotRetreat(MsgDenRetreatRequest req, Action<MsgDenRetreatResponse> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// Takes a request object. ShareReport on the next line answers with a data-less Action.
	/// </summary>
	void RevengeLord (MsgLegionRevenge2Request req, Action<MsgLegionRevenge2Response> callback, ErrorCallback errorCallback = null);
	void ShareReport (string message, string reportId, Action callback, ErrorCallback errorCallback = null);
	// 투자 행위
	void InvestVisitor(string visitorId, string optionId, Action<MsgLegionInvestResponse> callback, ErrorCallback errorCallback = null);
	// invest history
	void GetInvestLog(string visitorId, Action<MsgLegionVisitorhistoryResponse> callback, ErrorCallback errorCallback = null);
	
	/// <summary>
	/// Hero calls here take the MsgHero object rather than an id.
	/// </summary>
	void UpgradeHeroTrait(MsgHero hero, string slotId, Action<MsgHeroTraitpointResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The isFirst bool is sent with the hero.
	/// </summary>
	void ResetHeroUnit(MsgHero hero, bool isFirst,  Action<MsgHeroUnitreset2Response> callback, ErrorCallback errorCallback = null );
	void GetHeroUnitUpgradeInfo(MsgHero hero, Action<MsgHeroUnitupgradeinfoResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The unit is named by string and useBook is a bool.
	/// </summary>
	void UpgradeHeroUnit(MsgHero hero, string unitId, bool useBook, Action<MsgHeroUnitupgradeResponse> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// Info and reset for traits have separate response types.
	/// </summary>
	void GetHeroTraitResetInfo(MsgHero hero, Action<MsgHeroResettraitinfoResponse> callback, ErrorCallback errorCallback = null);
	void ResetHeroTrait(MsgHero hero, Action<MsgHeroResettraitpointResponse> callback, ErrorCallback errorCallback = null);

	// Social
	void RecommendLord(string lordName, Action<MsgAuthRecommenderResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Shares MsgFriendExchangeResponse with ExchangeEnvoy.
	/// </summary>
	void SendEnvoy(string friendId, Action<MsgFriendExchangeResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The int count is the only input besides the callbacks.
	/// </summary>
	void OpenLPBox(int count, Action<MsgFriendLppickResponse>  callback, ErrorCallback errorCallback = null);
	void InviteLegion(string lordId, Action<MsgLegionInviteResponse> callback, ErrorCallback errorCallback = null);
	void GetSocialRewardInfo(Action<MsgAuthInviteinfoResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Ids and tokens go as two separate string lists.
	/// </summary>
	void GetSocialReward(List<string> social_ids, List<string> tokens, Action<MsgAuthInviterewardResponse> callback, ErrorCallback errorCallback = null);
	void GetFriendList(List<string> socialList, Action<MsgFriendList2Response> callback, ErrorCallback errorCallback = null);
	void RemoveFriend(string friendId, Action<MsgFriendBreakResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Apply, accept and reject each take a friendId and a data-less Action.
	/// </summary>
	void ApplyFriend(string friendId, Action callback, ErrorCallback errorCallback = null);
	void AcceptFriend(string friendId, Action callback, ErrorCallback errorCallback = null);
	void RejectFriend(string friendId, Action callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Recommend and search both deliver a List&lt;MsgLegionMember&gt;.
	/// </summary>
	void RecommendFriend(Action<List<MsgLegionMember>> callback, ErrorCallback errorCallback = null);
	void SearchFriend(string userId, Action<List<MsgLegionMember>> callback, ErrorCallback errorCallback = null);
	
	/// <summary>
	/// One call sets or clears protection through the bool. The equip version on the next line has
	/// the same shape.
	/// </summary>
	void ProtectHero (string heroId, bool protect, Action<MsgHero> callback, ErrorCallback errorCallback = null);
	void ProtectEquip (string equipId, bool protect, Action<MsgEquip> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The callback receives a bare MsgSearch.
	/// </summary>
	void GetHeroSearchOptions(Action<MsgSearch> callback, ErrorCallback errorCallback = null);

	// Chat
	void PullPrevChat(int size, Action<ChatHistory> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Has no callback and no return value, so any result reaches the caller only through other
	/// members such as GetChatHistory.
	/// </summary>
	void PullRecentChat(int channelId, int size);
	/// <summary>
	/// Both callbacks default to null, and the callback type is ChatHistory, the same type
	/// GetChatHistory returns.
	/// </summary>
	void PushLegionChat(string message, int size, Action<ChatHistory> callback = null, ErrorCallback errorCallback = null);
	void PushChannelChat(int channelId, string message, Action<ChatHistory> callback = null, ErrorCallback errorCallback = null);
	/// <summary>
	/// Synchronous read of the same ChatHistory type that the pull and push calls deliver.
	/// </summary>
	ChatHistory GetChatHistory();

	/// <summary>
	/// Takes a visitor id and an int count.
	/// </summary>
	void UseVisitorTicket(string visitorId, int count, Action<MsgLegionUseticketResponse> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// Both callbacks are required here, and the success callback has no data.
	/// </summary>
	void SaveTag(string key, string tag, Action callback, ErrorCallback errorCallback);
	/// <summary>
	/// The success callback has no data, and the error callback is optional.
	/// </summary>
	void UnlockArena(Action callback, ErrorCallback errorCallback = null);

	// Trigger
	List<MsgEpisode> GetEpisodes();
	/// <summary>
	/// Open, close and index are keyed by an episode and chapter string pair. Close adds a complete
	/// bool.
	/// </summary>
	void OpenChapter(string episode, string chapter, Action<MsgTriggerOpenchapterResponse> callback, ErrorCallback errorCallback = null );
	void CloseChapter(string episode, string chapter, bool complete, Action<MsgTriggerClosechapterResponse> callback, ErrorCallback errorCallback = null );
	void GetChapterInfo(string episode, string chapter, Action<MsgTriggerIndexchapterResponse> callback, ErrorCallback errorCallback = null );
	/// <summary>
	/// Answers with a trigger-quest response type.
	/// </summary>
	void AddQuest(string questId, Action<MsgQuestTriggerResponse> callback, ErrorCallback errorCallback = null);

	// Boss
	void GetWorldBossRanking(int rank, int pageSize, string rankingType, Action<MsgRankingWorldbossResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Keyed only by a rankingType string, without the paging pair used for the lord ranking.
	/// </summary>
	void GetWorldBossLegionRanking(string rankingType, Action<MsgRankingWorldbosslegionResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Takes only callbacks.
	/// </summary>
	void GetWorldBossInfo(Action<MsgWorldbossInfoResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// errorCallback is required. Heroes and slots are two separate lists, and tactics is a single
	/// string.
	/// </summary>
	void AttackWorldBoss(string bossId, string partId, string tactics, List<string> heroIds, List<int> slots, Action<MsgWorldbossBattleResponse> callback, ErrorCallback errorCallback);
		
	//Review 용
	void GetDefenseNews(Action<MsgReportLastdefenseResponse> callback, ErrorCallback errorCallback = null);
	
	//Harvest
	void Harvest(BuildingId buildingId, Action<MsgBuildingHarvestResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Named by spot_id string, while Harvest above takes a BuildingId.
	/// </summary>
	void HarvestPortal(string spot_id, Action<MsgPortalHarvestResponse> callback, ErrorCallback errorCallback = null);
	
	// Invalidate
	void Invalidate(Action<object> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// None of these Invalidate members returns a value or takes a callback, unlike the
	/// parameterless Invalidate above, which reports through Action&lt;object&gt;.
	/// </summary>
	void InvalidateExploreMap();
	/// <summary>
	/// The area and field versions each take a single string id.
	/// </summary>
	void InvalidateExploreArea(string areaId);
	void InvalidateExploreField(string fieldId);
	/// <summary>
	/// Invalidate calls that take no argument.
	/// </summary>
	void InvalidateEquipItems();
	void InvalidateShop();
	void InvalidateNotice();
	void InvalidateInven();
	void InvalidateAlert();
	/// <summary>
	/// pick_result is optional and defaults to null.
	/// </summary>
	void InvalidateHero(MsgPickResult pick_result = null);
	/// <summary>
	/// Takes no argument, like the other parameterless invalidate members.
	/// </summary>
	void InvalidatePrison();
	
	// data
	MsgItemShopResponse GetShopInfoData();

	// Bag
	void SetBag (string slotId, string item_type, Action<MsgItemBagResponse> callback, ErrorCallback errorCallback = null );

	// Gem
	void CombineGem(MsgGem gem, Action<MsgGemCombineResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Combine and divide each take a MsgGem. Assign and disarm name the equip and slot by string.
	/// </summary>
	void DisassembleGem(MsgGem gem, Action<MsgGemDivideResponse> callback, ErrorCallback errorCallback = null);
	void AssignGem(string equip_id, string slot_id, string gem_id, Action<MsgGemAssignResponse> callback, ErrorCallback errorCallback = null);
	void DisarmGem(string equip_id, string slot_id, Action<MsgGemDisarmResponse> callback, ErrorCallback errorCallback = null);

	//Harvest
	Harvest GetHarvest();
	
	/// <summary>
	/// Reads defence info through a typed response.
	/// </summary>
	void GetDefendInfo (Action<MsgHeroDefendinfoResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Sends three separate lists and answers with a data-less Action.
	/// </summary>
	void SetDefend(List<string> hero_ids, List<int> slot_ids, List<string> commander_ids, Action callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// hero_id is optional and defaults to null. The amount is an int and the kind a
	/// NavigatorCondiType.
	/// </summary>
	bool CheckResourceEnough(int needRes, NavigatorCondiType resType, string hero_id = null);
	/// <summary>
	/// Takes a MsgBuilding and returns a bool synchronously.
	/// </summary>
	bool CheckNeedBuildingLevel (MsgBuilding building);
	/// <summary>
	/// CheckHeroCountEnough() is the same as passing 1, while CheckInventoryEnough has no default
	/// and needs its count.
	/// </summary>
	bool CheckHeroCountEnough (int pickCount = 1);
	bool CheckInventoryEnough (int pickCount);
	/// <summary>
	/// Synchronous string read with no argument.
	/// </summary>
	string GetAccessKey ();

	//shopLabel
	List<MsgShopLabel> GetShopLabels();

	//TimeBoxStep
	string GetTimeBoxStep();
	

	//friend ship
	void RandomShipFriend(string fieldId, Action<MsgLandShipfollowResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Random ship calls are all keyed by fieldId. The attack adds hero and slot lists.
	/// </summary>
	void RandomShipAway(string fieldId, Action<MsgLandShipleaveResponse> callback, ErrorCallback errorCallback = null);
	void RandomShipExchange(string fieldId, Action<MsgLandShipexchangeResponse> callback, ErrorCallback errorCallback = null);
	void RandomShipAttack(string fieldId, List<string> heroIds, List<int> slotIds, Action<MsgLandShipfightResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Done call paired with RandomShipAttack, taking only the fieldId.
	/// </summary>
	void RandomShipAttackDone(string fieldId, Action<MsgLandShipfightdoneResponse> callback, ErrorCallback errorCallback = null);

	//SOS
	void AcceptRescue(string fieldId, Action<MsgLandRescueacceptResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Accept and refuse for rescues take only fieldId.
	/// </summary>
	void RefuseRescue(string fieldId, Action<MsgLandRescueignoreResponse> callback, ErrorCallback errorCallback = null);

	// set review
	void SetReviewStatus(string status_review, Action callback);

	/// <summary>
	/// Marked obsolete, so any use of UnlockButton raises a build warning. Its ids come as a string
	/// array.
	/// </summary>
	[System.Obsolete]
	void UnlockButton(string[] id, Action callback, ErrorCallback errorCallback = null);

	//Conquest
	void GetConquestDefense (Action<MsgConquestDefenseResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Defence and offence reads take only callbacks.
	/// </summary>
	void GetConquestOffense (Action<MsgConquestOffenseResponse> callback, ErrorCallback errorCallback = null);
	void SetConquestParty (MsgConquestSetpartyRequest req, Action<MsgConquestSetpartyResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The error parameter is named ErrorCallback like its type, so a named argument must be
	/// written ErrorCallback: rather than errorCallback:.
	/// </summary>
	void RetreatConquestParty (Action<MsgConquestRetreatpartyResponse> callback, ErrorCallback ErrorCallback = null);
	void AttackConquest (MsgConquestAttackRequest req, Action<MsgConquestAttackResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Takes both a legion id and a fort id.
	/// </summary>
	void ScoutConquest(string legionId, string fortId, Action<MsgConquestScoutResponse> callback, ErrorCallback errorCallback = null);
	void GetConquestReward (Action<MsgConquestRewardResponse> callback, ErrorCallback errorCallback = null);

	// HeroBox
	void GetHeroSelectInfo(string item_type, Action<MsgItemHeroboxinfoResponse> callback);
	/// <summary>
	/// The success callback is required and there is no error callback, as in GetHeroSelectInfo
	/// above.
	/// </summary>
	void SetHeroSelectBox(string item_type, string card_id, Action<MsgItemHeroboxselectResponse> callback);

	/// <summary>
	/// Returns an int, not a bool.
	/// </summary>
	int GetHeadHeroChanged();
	/// <summary>
	/// Synchronous check keyed by a string id.
	/// </summary>
	bool IsUnlocked(string id);

	/// <summary>
	/// track_event is a required object, while showPopup defaults to true.
	/// </summary>
	void SetRewardGain(MsgRewardGain gain, object track_event, bool showPopup = true);
	/// <summary>
	/// track_event defaults to null here and isUseItem to false.
	/// </summary>
	void SetRewardsGain(List<MsgRewardGain> rewards, object track_event = null, bool isUseItem = false);

	//Tower
	void GetTowerInfo (Action<MsgTowerIndexResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Takes a tower id plus a list of floor strings.
	/// </summary>
	void GetFloorInfo (string tower_id, List<string> tower_floors, Action<MsgTowerFloorindexResponse> callback, ErrorCallback errorCallback = null);
	void BuyTicketInfo (string tower_id, Action<MsgTowerBuyticketResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The tower is named by towerId.
	/// </summary>
	void ResetTower (string towerId, Action<MsgTowerResetResponse> callback, ErrorCallback errorCallback = null);

	// VFC
	void GetVFCIndex (Action<MsgVfcIndexResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Sends five separate lists: main heroes and slots, spell types, and extra heroes and slots.
	/// </summary>
	void SetVFCParty (List<string> hero_ids, List<int> slot_ids, List<string> spell_type, List<string> extra_hero_ids, List<int> extra_slot_ids, Action<MsgVfcSetdefenceResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Attack and revenge take request objects. Refresh takes only callbacks.
	/// </summary>
	void AttackVFC (MsgVfcBattleRequest req, Action<MsgVfcBattleResponse> callback, ErrorCallback errorCallback = null);
	void RefreshVFC (Action<MsgVfcRefreshResponse> callback, ErrorCallback errorCallback = null);
	void RevengeVFC(MsgVfcBattlerevengeRequest req, Action<MsgVfcBattlerevengeResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Keyed by the opponent lord id string.
	/// </summary>
	void GetVFCRevengeDefenseInfo(string opp_lord_id, Action<MsgVfcRevengedefenceinfoResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Adds a league int to the rank and pageSize pair.
	/// </summary>
	void GetVFCLordRank(int rank, int league, int pageSize, Action<MsgVfcRankingResponse> callback, ErrorCallback errorCallback = null);
	void GetVfcTaticInfo(Action<MsgVfcSpellinfoResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// The upgrade sends is_rune and an int amount alongside the spell id and type.
	/// </summary>
	void UpgradeVfcTactic(string spell_id, string type, bool is_rune, int amount, Action<MsgVfcSpellupgradeResponse> callback, ErrorCallback errorCallback = null);
	void SetVfcTactic(List<string> spell_ids, Action<MsgVfcSetdefencespellResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// is_all comes first, with type and id naming a single target.
	/// </summary>
	void ResetVFCTactic(bool is_all, string type, string id, Action<MsgVfcSpellresetResponse> callback, ErrorCallback errorCallback = null);
	/// <summary>
	/// Takes only callbacks.
	/// </summary>
	void BuyVFCTicket( Action<MsgVfcBuyattackcountResponse> callback, ErrorCallback errorCallback = null);

	/// <summary>
	/// Returns the map mode as a string, the same form as the mode arguments of EnterExploreMap and
	/// GetExploreArea2.
	/// </summary>
	string GetMapMode();
}
}
