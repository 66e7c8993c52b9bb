/*
 * Base Unity component for the game's network layer. It implements INetLayer with virtual members,
 * and it makes the first instance to wake the one registered in Net.Instance. Awake registers that
 * instance, keeps it across scene loads and only then runs the subclass's Init; any later instance
 * disables itself and skips Init. Most request methods take a success callback and an
 * ErrorCallback, and in this class they pass the default value of their result type to
 * callback.Call without touching their other arguments. No method here invokes an error or fail
 * callback, some methods with callbacks return without calling them, and the cache-style getters
 * return null, false, zero or a fixed value until a subclass overrides them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace com.evlalix.network
{
	/// <summary>
	/// Init is the only abstract member, so a concrete subclass has to supply it. Every other
	/// member is virtual with a body, so a subclass overrides just the requests it serves and
	/// inherits the default behaviour for the rest.
	/// </summary>
	public abstract class NetLayer: MonoBehaviour, INetLayer
	{
		/// <summary>
		/// Called only from Awake, and only on the instance that won registration. By then
		/// Net.Instance already points at this object and DontDestroyOnLoad has run. A duplicate
		/// never reaches this call, so setup placed here runs once for each registered layer.
		/// </summary>
		protected abstract void Init();

		/// <summary>
		/// Written only by SetAddress in this class and protected so derived classes can read it.
		/// The base GetAddress returns null instead of this value.
		/// </summary>
		protected string serverAddress;

		/// <summary>
		/// Unity calls Awake once when the component is loaded. Whichever NetLayer reaches this
		/// check first while Net.Instance is null becomes the registered layer. For example, if a
		/// reloaded scene spawns a second copy, that copy finds Net.Instance already set and takes
		/// the else branch.
		/// </summary>
		void Awake()
		{
			if (Net.Instance == null) {
				// Registering before Init means any code that Init triggers and that reads
				// Net.Instance gets this object rather than null.
				Net.Instance = this;

				// Keeps this component's GameObject when a new scene loads, so the registered
				// layer outlives the scene that created it. Unity applies this only to root
				// GameObjects.
				DontDestroyOnLoad(this);

				// Runs last, after registration and persistence are both in place, so the subclass
				// setup can rely on both.
				Init();
			} else {
				// A duplicate only disables itself. It stays attached to its GameObject, Init
				// never runs for it and Net.Instance keeps the first layer. Methods called
				// directly on this object still execute, because enabled only governs Unity's
				// per-frame callbacks.
				enabled = false;
			}
		}

		/// <summary>
		/// Stores the value as given, with no validation. A null or empty address is kept unchanged
		/// and later calls overwrite it.
		/// </summary>
		public virtual void SetAddress(string address)
		{
			serverAddress = address;
		}

		/// <summary>
		/// Base version ignores the lord and both extra arguments. Because fiveRocksParam2 defaults
		/// to null and isNow to false, a caller can pass only the lord and fiveRocksParam1.
		/// </summary>
		public virtual void SetLord(MsgLord l, object fiveRocksParam1, object fiveRocksParam2 = null, bool isNow = false)
		{
		}

		/// <summary>
		/// Returns null even after SetAddress has stored a value. A caller gets the stored address
		/// only through a subclass override or the protected field.
		/// </summary>
		public virtual string GetAddress()
		{
			return null;
		}

		/// <summary>
		/// Registers nothing, so a handler added through the base class is never called. The key
		/// and the handler are both ignored.
		/// </summary>
		public virtual void AddListener(string key, Action<object> l)
		{
		}

		/// <summary>
		/// Matches AddListener: removing a key or handler that was never added has no effect and
		/// raises nothing.
		/// </summary>
		public virtual void RemoveListener(string key, Action<object> l)
		{
		}

		/// <summary>
		/// Passes default(MsgAuthSignupdpResponse) to callback.Call and ignores planetId.
		/// failCallback has no default value, so every caller must supply an argument for it, even
		/// though this body never uses it.
		/// </summary>
		public virtual void SignUp(int planetId, Action<MsgAuthSignupdpResponse> callback, ErrorCallback failCallback)
		{
			callback.Call(default(MsgAuthSignupdpResponse));
		}

		/// <summary>
		/// dpAccountId is not read. The callback gets the response type's default, which is null if
		/// that type is a class, so a handler should guard before reading its fields.
		/// </summary>
		public virtual void GetDPAccountInfo(string dpAccountId, Action<MsgAuthAccountinfodpResponse> callback, ErrorCallback failCallback)
		{
			callback.Call(default(MsgAuthAccountinfodpResponse));
		}

		/// <summary>
		/// Hands callback.Call default(List&lt;QUARIZA.Friend&gt;), which is null rather than an
		/// empty list. A handler that loops over its argument must check for null first.
		/// </summary>
		public virtual void GetDPFriends(Action<List<QUARIZA.Friend>> callback)
		{
			callback.Call(default(List<QUARIZA.Friend>));
		}

		/// <summary>
		/// index and count are ignored, so paging through friends gives the same null list for
		/// every page.
		/// </summary>
		public virtual void GetDPFriends(int index, int count, Action<List<QUARIZA.Friend>> callback)
		{
			callback.Call(default(List<QUARIZA.Friend>));
		}

		/// <summary>
		/// Calls the parameterless callback.Call straight away, so code chained after the sync
		/// continues without any friend data having been fetched.
		/// </summary>
		public virtual void SyncDPFriends(Action callback)
		{
			callback.Call();
		}

		/// <summary>
		/// errorCallback is optional here, as on most request methods. Omitting it changes nothing,
		/// because the base body only takes the success path.
		/// </summary>
		public virtual void GetBoastList(Action<MsgFriendBoastlistResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgFriendBoastlistResponse));
		}

		/// <summary>
		/// lordId is not read, so each lord gets the same default MsgFriendBoastResponse.
		/// </summary>
		public virtual void GetBoastReward(string lordId, Action<MsgFriendBoastResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgFriendBoastResponse));
		}

		/// <summary>
		/// add_event does not change the result. Both true and false lead to
		/// default(MsgHeroIndexResponse).
		/// </summary>
		public virtual void GetHeroIndex(bool add_event, Action<MsgHeroIndexResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroIndexResponse));
		}

		/// <summary>
		/// collectionId is ignored, so repeated or unknown ids all reach the callback the same way.
		/// </summary>
		public virtual void GetWikicollectionReward(string collectionId, Action<MsgHeroWikicollectionrewardResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroWikicollectionrewardResponse));
		}

		/// <summary>
		/// The explicit type argument on Call behaves the same as the inferred form that the
		/// neighbouring methods use.
		/// </summary>
		public virtual void GetHeroWiki(Action<MsgHeroWikilist2Response> callback, ErrorCallback errorCallback = null)
		{
			callback.Call<MsgHeroWikilist2Response>(default(MsgHeroWikilist2Response));
		}

		/// <summary>
		/// heroId is not looked up. Any id, including null, yields the same default
		/// MsgHeroWikisingleResponse.
		/// </summary>
		public virtual void GetHeroRating(string heroId, Action<MsgHeroWikisingleResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroWikisingleResponse));
		}

		/// <summary>
		/// This overload takes a prepared request. The other overload takes the card and comment
		/// ids. Both are virtual and separate, so overriding one leaves the other at this default
		/// behaviour.
		/// </summary>
		public virtual void LikeHeroComment(MsgHeroLikecommentRequest req, Action<MsgHeroLikecommentResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroLikecommentResponse));
		}

		/// <summary>
		/// The id-based overload does not forward to the request-based one. A subclass must
		/// override both if callers use both.
		/// </summary>
		public virtual void LikeHeroComment(string cardId, string commentId, Action<MsgHeroLikecommentResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroLikecommentResponse));
		}

		/// <summary>
		/// As with LikeHeroComment, the request-based overload and the string-based overload below
		/// are independent virtual members with the same default response.
		/// </summary>
		public virtual void WriteHeroComment(MsgHeroCommentRequest req, Action<MsgHeroCommentResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroCommentResponse));
		}


		/// <summary>
		/// cardId and comment are neither validated nor sent. An empty comment reaches the callback
		/// exactly like a real one.
		/// </summary>
		public virtual void WriteHeroComment(string cardId, string comment, Action<MsgHeroCommentResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroCommentResponse));
		}

		/// <summary>
		/// cardId is ignored. The callback gets default(MsgHeroDataResponse).
		/// </summary>
		public virtual void GetHeroData(string cardId, Action<MsgHeroDataResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroDataResponse));
		}

		/// <summary>
		/// Same pattern as GetHeroData, with the equipment response type.
		/// </summary>
		public virtual void GetHeroEquipData(string cardId, Action<MsgHeroEquipdataResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroEquipdataResponse));
		}

		/// <summary>
		/// Takes no input and gives the callback the default MsgHeroSellinfoResponse.
		/// </summary>
		public virtual void GetHeroSellInfo(Action<MsgHeroSellinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroSellinfoResponse));
		}

		/// <summary>
		/// The heroes list is not read or changed, so null, empty and duplicate entries all behave
		/// the same here.
		/// </summary>
		public virtual void SellHeroes(List<MsgHero> heroes, Action<MsgHeroSellResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroSellResponse));
		}

		/// <summary>
		/// Regular attendance and newbie attendance below are separate requests with separate
		/// response types. Both give only the default value.
		/// </summary>
		public virtual void GetAttendance(Action<MsgAuthAttendinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgAuthAttendinfoResponse));
		}

		/// <summary>
		/// Mirrors GetAttendance with the newbie response type.
		/// </summary>
		public virtual void GetNewbieAttendance(Action<MsgAuthAttendnewbieinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgAuthAttendnewbieinfoResponse));
		}



		/// <summary>
		/// Calls back with default(MsgAuthGettimeboxResponse) and does not consult GetTimeboxInfo
		/// or GetTimeBoxStep.
		/// </summary>
		public virtual void GetDailyReward(Action<MsgAuthGettimeboxResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgAuthGettimeboxResponse));
		}

		/// <summary>
		/// offset is unused. failCallback is required but never called, so a login through the base
		/// class always goes to the success callback with the default MsgAuthLogin2Response.
		/// </summary>
		public virtual void LogIn(int offset, Action<MsgAuthLogin2Response> callback, ErrorCallback failCallback)
		{
			callback.Call(default(MsgAuthLogin2Response));
		}

		/// <summary>
		/// Returns null, so callers must handle a missing MsgDenSlotLordInfo.
		/// </summary>
		public virtual MsgDenSlotLordInfo GetBob()
		{
			return null;
		}

		/// <summary>
		/// Empty body: the QUARIZA.Callback is never invoked, so code waiting for this login result
		/// does not run unless a subclass overrides the method.
		/// </summary>
		public virtual void LogInQUARIZA(QUARIZA.Callback callback)
		{
		}

		/// <summary>
		/// Invokes the callback at once. Nothing here clears cached state, because the base class
		/// holds none apart from serverAddress.
		/// </summary>
		public virtual void LogOut(Action callback)
		{
			callback.Call();
		}

		/**
         * 회원탈퇴 여부조회
         */
		public virtual void GetSecessionInfo(Action<MsgAuthSignoutinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			// Passes default(MsgAuthSignoutinfoResponse). A handler that reads status fields must
			// allow for null.
			callback.Call(default(MsgAuthSignoutinfoResponse));
		}

		/**
         * 회원탈퇴 시작
         */
		public virtual void SecessionStart(Action<MsgAuthSignoutrequestResponse> callback, ErrorCallback errorCallback = null)
		{
			// Default response only. Nothing is recorded that GetSecessionInfo could later report.
			callback.Call(default(MsgAuthSignoutrequestResponse));
		}

		/**
         * 회원탈퇴 취소
         */
		public virtual void SecessionCancle(Action callback, ErrorCallback errorCallback = null)
		{
			// Calls the parameterless callback, so cancelling reports success even when no
			// secession was started.
			callback.Call();
		}

		/**
         * 회원탈퇴 인증절차 완료
         */
		public virtual void SecessionAccept(Action callback, ErrorCallback errorCallback = null)
		{
			// Same as SecessionCancle: success callback only, with no state change.
			callback.Call();
		}

		/**
         * 출석 이벤트가 있는지 여부
         */
		public virtual bool HasAttendEvent()
		{
			// Always false in the base class, for every caller.
			return false;
		}

		/**
         * 출석 보상을 받을 수 있는 지 여부 (받을 수 없으면 false)
         */
		public virtual bool HasAttendReward()
		{
			// Always false. SetAttendReward below stores nothing, so this result does not change
			// after it is called.
			return false;
		}

		/**
         * 출석 보상을 1회 수령 하도록 저장
         */
		public virtual void SetAttendReward()
		{

		}

		/// <summary>
		/// failCallback is required in the signature but unused. The callback gets
		/// default(MsgAuthPlanetlistResponse).
		/// </summary>
		public virtual void GetPlanetList(Action<MsgAuthPlanetlistResponse> callback, ErrorCallback failCallback)
		{
			callback.Call(default(MsgAuthPlanetlistResponse));
		}

		/// <summary>
		/// Unlike most request methods, the body is empty and callback is never called. Logic
		/// placed inside that callback does not run unless a subclass overrides this. clientVer,
		/// resVer and resType are ignored.
		/// </summary>
		public virtual void GetPackageList(int clientVer, int resVer, string resType, Action<MsgPackageIndex2Response> callback, ErrorCallback errorCallback = null)
		{
		}

		/// <summary>
		/// Returns null, so MsgVip is a reference type and callers must handle null.
		/// </summary>
		public virtual MsgVip GetVip()
		{
			return null;
		}

		/// <summary>
		/// Returns null rather than an empty list. A caller that counts or loops over it needs a
		/// null check.
		/// </summary>
		public virtual List<MsgVip> GetAllVip()
		{
			return null;
		}

		/// <summary>
		/// Null rather than an empty list, as with GetAllVip.
		/// </summary>
		public virtual List<MsgPushSetting> GetPushSetting()
		{
			return null;
		}

		/// <summary>
		/// type and active are discarded. GetPushSetting still returns null afterwards, because
		/// nothing is stored.
		/// </summary>
		public virtual void SetPushSetting(string type, bool active, Action callback)
		{
			callback.Call();
		}

		/// <summary>
		/// Null city. Callers reading city fields must check for null first.
		/// </summary>
		public virtual MsgCity GetCity()
		{
			return null;
		}

		/// <summary>
		/// Returns null. RefreshLord and SetHeadHero hand their callbacks the default MsgLord
		/// instead of updating anything this getter could return.
		/// </summary>
		public virtual MsgLord GetLord()
		{
			return null;
		}

		/// <summary>
		/// Null package list. Nothing in the base class fills it.
		/// </summary>
		public virtual List<MsgPackPopup> GetPackage()
		{
			return null;
		}

		/// <summary>
		/// Returns null. SetReviewStatus stores nothing, so this stays null after that call.
		/// </summary>
		public virtual string GetStatusReview()
		{
            return null;
		}

		/// <summary>
		/// default(int), which is 0.
		/// </summary>
		public virtual int GetLeagueRankOffset()
		{
			return default(int);
		}

		/// <summary>
		/// Returns null. InvalidateMissionQuestSimple is a no-op, so the result never changes in
		/// the base class.
		/// </summary>
		public virtual MsgMissionQuestSimple GetMissionQuestSimple()
		{
			return null;
		}

		/// <summary>
		/// Null list of timebox entries.
		/// </summary>
		public virtual List<MsgVipTimeboxInfo> GetTimeboxInfo()
		{
			return null;
		}

		/// <summary>
		/// Default MsgDenIndexResponse. The den history request below follows the same pattern.
		/// </summary>
		public virtual void GetDenInfo(Action<MsgDenIndexResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgDenIndexResponse));
		}

		/// <summary>
		/// Passes the default history response, so a handler that lists entries must cope with
		/// null.
		/// </summary>
		public virtual void GetDenHistory(Action<MsgDenHistoryResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgDenHistoryResponse));
		}

		/// <summary>
		/// No cached mission quest exists to drop, so the call has no effect.
		/// </summary>
		public virtual void InvalidateMissionQuestSimple()
		{}

		/// <summary>
		/// Returns false for every legion and lord id, including null arguments, because neither is
		/// read.
		/// </summary>
		public virtual bool IsViceReader(MsgLegion legion, string lordId)
		{
			return default(bool);
		}

		/// <summary>
		/// Gives the callback default(MsgLord). GetLord still returns null afterwards.
		/// </summary>
		public virtual void RefreshLord(Action<MsgLord> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLord));
		}
 
		/// <summary>
		/// lordId is ignored. The callback receives default(MsgLegionCheckResponse).
		/// </summary>
		public virtual void GetLordHeroes(string lordId, Action<MsgLegionCheckResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionCheckResponse));
		}

		/// <summary>
		/// Default apply list response, so handlers listing applicants must allow for null.
		/// </summary>
		public virtual void GetApplyList(Action<MsgLegionApplylistResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionApplylistResponse));
		}

		/// <summary>
		/// legionId is not used, so every legion looks the same to the caller.
		/// </summary>
		public virtual void GetFriendLegion(string legionId, Action<MsgLegionInfoResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionInfoResponse));
		}

		/// <summary>
		/// The edit request is not inspected. An empty or null request still reaches the success
		/// callback.
		/// </summary>
		public virtual void EditLegionInfo(MsgLegionEditRequest req, Action<MsgLegionEditResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionEditResponse));
		}

		/// <summary>
		/// Accept and decline below both take a lordId and ignore it, so both paths succeed with
		/// default responses.
		/// </summary>
		public virtual void AcceptLegionApply(string lordId, Action<MsgLegionAcceptResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionAcceptResponse));
		}

		/// <summary>
		/// Same as AcceptLegionApply, with the reject response type.
		/// </summary>
		public virtual void DeclineLegionApply(string lordId, Action<MsgLegionRejectResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionRejectResponse));
		}

		/// <summary>
		/// Neither legionId nor reportId is read.
		/// </summary>
		public virtual void ApplyToLegion(string legionId, string reportId, Action<MsgLegionApplyResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionApplyResponse));
		}

		/// <summary>
		/// No input. The callback gets default(MsgLegionApplynewbieResponse).
		/// </summary>
		public virtual void ApplyToLegionNewbie(Action<MsgLegionApplynewbieResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionApplynewbieResponse));
		}

		/// <summary>
		/// Default leave response. No legion state is cleared here, because none is held.
		/// </summary>
		public virtual void LeaveLegion(Action<MsgLegionLeaveResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionLeaveResponse));
		}

		/// <summary>
		/// Default recommendation response only.
		/// </summary>
		public virtual void RecommendLegion(Action<MsgLegionRecommendResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionRecommendResponse));
		}

		/// <summary>
		/// Hands back a null list, not an empty one, whatever the keyword is, including an empty
		/// one.
		/// </summary>
		public virtual void SearchLegion(string keyword, Action<List<MsgLegion>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(List<MsgLegion>));
		}

		/// <summary>
		/// The create request is not validated. The callback always gets
		/// default(MsgLegionCreateResponse).
		/// </summary>
		public virtual void CreateLegion(MsgLegionCreateRequest req, Action<MsgLegionCreateResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionCreateResponse));
		}

		/// <summary>
		/// lord_id is ignored. No leadership state changes.
		/// </summary>
		public virtual void LegionAppointLeader(string lord_id, Action<MsgLegionAppointleaderResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionAppointleaderResponse));
		}

		/// <summary>
		/// is_vice_leader is ignored, so appointing and removing a vice leader behave identically.
		/// </summary>
		public virtual void LegionAppointViceLeader(string lord_id, bool is_vice_leader, Action<MsgLegionViceleaderResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionViceleaderResponse));
		}

		/// <summary>
		/// lord_id is ignored. The callback gets the default kick response.
		/// </summary>
		public virtual void LegionKick(string lord_id, Action<MsgLegionKickResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionKickResponse));
		}

		/// <summary>
		/// Default messages response. SendLegionMessage and DeleteLegionMessage below change
		/// nothing that this would return.
		/// </summary>
		public virtual void GetLegionMessages(Action<MsgLegionMessagesResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionMessagesResponse));
		}

		/// <summary>
		/// message is discarded, so an empty message succeeds like any other.
		/// </summary>
		public virtual void SendLegionMessage(string message, Action<MsgLegionMessagepostResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionMessagepostResponse));
		}

		/// <summary>
		/// mes_id is not checked, so deleting an unknown id still succeeds.
		/// </summary>
		public virtual void DeleteLegionMessage(string mes_id, Action<MsgLegionMessagedeleteResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionMessagedeleteResponse));
		}

		/// <summary>
		/// The link text is not stored or validated.
		/// </summary>
		public virtual void EditLegionLink(string link, Action<MsgLegionCommunitylinkResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionCommunitylinkResponse));
		}

		/// <summary>
		/// Same as EditLegionLink, with the notice text and notice response type.
		/// </summary>
		public virtual void EditLegionNotice(string notice, Action<MsgLegionNoticeResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionNoticeResponse));
		}

		/// <summary>
		/// Default history response only.
		/// </summary>
		public virtual void GetLegionHistory(Action<MsgLegionHistoryResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionHistoryResponse));
		}
		/// <summary>
		/// Passes default(MsgLord), the same value RefreshLord gives, so the caller receives no
		/// updated lord.
		/// </summary>
		public virtual void ResetLegionMoveCool(Action<MsgLord> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLord));
		}	
		/// <summary>
		/// rank and pageSize are ignored. The callback gets a null IList, so every page a caller
		/// asks for is null.
		/// </summary>
		public virtual void GetLegionRank(int rank, int pageSize, Action<IList<MsgLegion>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(IList<MsgLegion>));
		}

		/// <summary>
		/// lordIds is not read, so an empty, null or duplicate-filled list all give a null member
		/// list.
		/// </summary>
		public virtual void GetLordInfo(List<string> lordIds, Action<List<MsgLegionMember>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(List<MsgLegionMember>));
		}

		/// <summary>
		/// rank, league and pageSize are ignored. The explicit Call type argument matches the
		/// inferred form.
		/// </summary>
		public virtual void GetLordRank(int rank, int league, int pageSize, Action<MsgRankingLordResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call<MsgRankingLordResponse>(default(MsgRankingLordResponse));
		}

		/// <summary>
		/// Default prison list. KickOffPrisoner below returns the same response type.
		/// </summary>
		public virtual void GetPrison(Action<MsgPrisonListResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPrisonListResponse));
		}

		/// <summary>
		/// Default mission index. RequestMission and the task completion methods do not feed it.
		/// </summary>
		public virtual void GetMissions(Action<MsgMissionIndexResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgMissionIndexResponse));
		}

		/// <summary>
		/// The saloon mission list request follows the same pattern as GetMissions.
		/// </summary>
		public virtual void GetSaloonMissions(Action<MsgSaloonIndexResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgSaloonIndexResponse));
		}

		/// <summary>
		/// Default mileage reward response, with no input.
		/// </summary>
		public virtual void GetSaloonMileageRwd(Action<MsgSaloonMileagerewardResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgSaloonMileagerewardResponse));
		}

		/// <summary>
		/// missionId and heroId are not checked, so a hero already on a mission is accepted the
		/// same as any other.
		/// </summary>
		public virtual void RequestSaloonMission(string missionId, string heroId, Action<MsgSaloonStartResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgSaloonStartResponse));
		}

		/// <summary>
		/// Same as RequestSaloonMission, with the mission start response.
		/// </summary>
		public virtual void RequestMission(string missionId, string heroId, Action<MsgMissionStartResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgMissionStartResponse));
		}

		/// <summary>
		/// missionId is ignored. The instant completion reports the default response.
		/// </summary>
		public virtual void RequestSaloonMissionInstantly(string missionId, Action<MsgSaloonInstantcompleteResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgSaloonInstantcompleteResponse));
		}

		/// <summary>
		/// false, so callers that reload heroes only when this is true never reload through the
		/// base class.
		/// </summary>
		public virtual bool IsHeroesInvalid()
		{
			return default(bool);
		}

		/// <summary>
		/// Returns null rather than an empty HeroMap.
		/// </summary>
		public virtual HeroMap GetHeroes()
		{
			return null;
		}

		/// <summary>
		/// heroId is not used, and the result is null for every hero.
		/// </summary>
		public virtual MsgParty GetParty(string heroId)
		{
			return null;
		}

		/// <summary>
		/// The cached form returns null, while GetTasks below passes default(TaskMap), which is
		/// also null if TaskMap is a class.
		/// </summary>
		public virtual TaskMap GetCachedTasks()
		{
			return null;
		}

		/// <summary>
		/// Default task map. Nothing is cached, so GetCachedTasks stays null afterwards.
		/// </summary>
		public virtual void GetTasks(Action<TaskMap> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(TaskMap));
		} 

		/// <summary>
		/// A null IList of reports.
		/// </summary>
		public virtual void GetReports(Action<IList<MsgReport>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(IList<MsgReport>));
		}

		/// <summary>
		/// reportId and linkId are both ignored.
		/// </summary>
		public virtual void GetBattleReport(string reportId, string linkId, Action<MsgReportBattleResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgReportBattleResponse));
		}

		/// <summary>
		/// linkId is ignored. The callback gets default(MsgBattleReport) through an explicitly
		/// typed Call.
		/// </summary>
		public virtual void GetBattleReplay(string linkId, Action<MsgBattleReport> callback, ErrorCallback errorCallback = null)
		{
			callback.Call<MsgBattleReport>(default(MsgBattleReport));
		}

		/// <summary>
		/// socialType and socialIds are not read, so an empty id list gives the same result as a
		/// full one.
		/// </summary>
		public virtual void GetFollowerList(string socialType, List<string> socialIds, Action<MsgFriendFollowerlistResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgFriendFollowerlistResponse));
		}

		/// <summary>
		/// Follow and unfollow below both ignore lordId and succeed with default responses.
		/// </summary>
		public virtual void FollowFriend(string lordId, Action<MsgFriendFollowResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgFriendFollowResponse));
		}

		/// <summary>
		/// Same as FollowFriend, with the unfollow response type.
		/// </summary>
		public virtual void UnFollowFriend(string lordId, Action<MsgFriendUnfollowResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgFriendUnfollowResponse));
		}

		/// <summary>
		/// socialType and targetId are ignored, so a gift to any target reports the default
		/// response.
		/// </summary>
		public virtual void SendGift(string socialType, string targetId, Action<MsgFriendPresentResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgFriendPresentResponse));
		}

		/// <summary>
		/// Default envoy exchange list.
		/// </summary>
		public virtual void GetEnvoys(Action<MsgFriendExchangelistResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgFriendExchangelistResponse));
		}

		/// <summary>
		/// friendId is ignored. Receiving one envoy and receiving all envoys differ only in
		/// response type here.
		/// </summary>
		public virtual void ReceiveEnvoy(string friendId, Action<MsgFriendReceiveResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgFriendReceiveResponse));
		}

		/// <summary>
		/// No input. The callback gets the default receive-all response.
		/// </summary>
		public virtual void ReceiveAllEnvoy(Action<MsgFriendReceiveallResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgFriendReceiveallResponse));
		}

		/// <summary>
		/// friendId is unused. SendEnvoy further down uses the same response type and the same
		/// default.
		/// </summary>
		public virtual void ExchangeEnvoy(string friendId, Action<MsgFriendExchangeResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgFriendExchangeResponse));
		}

		/// <summary>
		/// Default exchange-all response.
		/// </summary>
		public virtual void ExchangeAllEnvoy(Action<MsgFriendExchangeallResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgFriendExchangeallResponse));
		}

		/// <summary>
		/// Default deposit box list. ReceiveGift below does not change it.
		/// </summary>
		public virtual void GetGiftList(Action<MsgDepoboxListResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgDepoboxListResponse));
		}

		/// <summary>
		/// Null notice list, not an empty one.
		/// </summary>
		public virtual void GetNoticeList(Action<List<MsgNotice>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(List<MsgNotice>));
		}

		/// <summary>
		/// giftId is not checked, so unknown or already received gifts succeed the same way.
		/// </summary>
		public virtual void ReceiveGift(string giftId, Action<MsgDepoboxReceiveResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgDepoboxReceiveResponse));
		}

		/// <summary>
		/// Default receive-all response.
		/// </summary>
		public virtual void ReceiveAllGift(Action<MsgDepoboxReceiveallResponse> callback, ErrorCallback errorCallback = null)
		{
            callback.Call(default(MsgDepoboxReceiveallResponse));
		}

		/// <summary>
		/// Default quest list response, which matches what GetCachedQuests returns.
		/// </summary>
		public virtual void GetQuests(Action<MsgQuestListResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgQuestListResponse));
		}

		/// <summary>
		/// Returns default(MsgQuestListResponse) synchronously. Nothing is cached by GetQuests, so
		/// the two always agree in the base class.
		/// </summary>
		public virtual MsgQuestListResponse GetCachedQuests()
		{
            return default(MsgQuestListResponse);
		}

		/// <summary>
		/// The callback receives default(int), which is 0, for the main quest number.
		/// </summary>
		public virtual void GetMainQuestNum(Action<int> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(int));
		}

		/// <summary>
		/// Default mission quest index.
		/// </summary>
		public virtual void GetMissionQuest(Action<MsgMissionQuestindexResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgMissionQuestindexResponse));
		}

		/// <summary>
		/// Accept, decline and complete below are independent requests that each return only their
		/// default response.
		/// </summary>
		public virtual void AcceptMissionQuest(Action<MsgMissionQuestacceptResponse> callback, ErrorCallback errorCallback = null)
		{
            callback.Call(default(MsgMissionQuestacceptResponse));
		}

		/// <summary>
		/// Same as AcceptMissionQuest, with the decline response.
		/// </summary>
		public virtual void DeclinetMissionQuest(Action<MsgMissionQuestdeclineResponse> callback, ErrorCallback errorCallback = null)
		{
            callback.Call(default(MsgMissionQuestdeclineResponse));
		}

		/// <summary>
		/// Same as AcceptMissionQuest, with the complete response.
		/// </summary>
		public virtual void CompleteMissionQuest(Action<MsgMissionQuestcompleteResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgMissionQuestcompleteResponse));
		}

		/// <summary>
		/// The invader request is not read. The follow-up AttackMissionQuestDone does not depend on
		/// this call having been made.
		/// </summary>
		public virtual void AttackMissionQuest(MsgMissionQuestbuildinginvaderRequest req, Action<MsgMissionQuestbuildinginvaderResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgMissionQuestbuildinginvaderResponse));
		}

		/// <summary>
		/// Can be called without a preceding attack, because neither method keeps battle state.
		/// </summary>
		public virtual void AttackMissionQuestDone(Action<MsgMissionQuestbuildinginvaderdoneResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgMissionQuestbuildinginvaderdoneResponse));
		}

		/// <summary>
		/// Default scene list response.
		/// </summary>
		public virtual void GetReplayList(Action<MsgHeroScenelistResponse> callback, ErrorCallback errorCallback = null)
		{
            callback.Call(default(MsgHeroScenelistResponse));
		}

		/// <summary>
		/// The mastery list, single and reward requests below all follow the same default-response
		/// pattern.
		/// </summary>
		public virtual void GetHeroMasteryList(Action<MsgHeroMasterlistResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroMasterlistResponse));
		}

		/// <summary>
		/// strBeadId is ignored.
		/// </summary>
		public virtual void GetHeroMasterySingle(string strBeadId, Action<MsgHeroMastersingleResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroMastersingleResponse));
		}

		/// <summary>
		/// strBeadId is ignored, so repeated reward claims all succeed.
		/// </summary>
		public virtual void GetHeroMasteryReward(string strBeadId, Action<MsgHeroMasterrewardResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroMasterrewardResponse));
		}

		/// <summary>
		/// type and amount are not checked, so zero or negative amounts succeed too.
		/// </summary>
		public virtual void UseItem(string type, int amount, Action<MsgItemUseResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItemUseResponse));
		}

		/// <summary>
		/// Separate overload with an extra message. It does not forward to the shorter overload, so
		/// each needs its own override.
		/// </summary>
		public virtual void UseItem(string type, int amount, string message, Action<MsgItemUseResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItemUseResponse));
		}

		/// <summary>
		/// type and task are ignored, so any task id yields the default time reduction response.
		/// </summary>
		public virtual void UseSkipItem(string type, string task, Action<MsgItemUsetimereduceticketResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItemUsetimereduceticketResponse));
		}

		/// <summary>
		/// Default inventory response. InvalidateInven and InvalidateConsumeItems do not change it.
		/// </summary>
		public virtual void GetInventory(Action<MsgItemInventoryResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItemInventoryResponse));
		}

		/// <summary>
		/// A null IList of equipment.
		/// </summary>
		public virtual void GetEquipItems(Action<IList<MsgEquip>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(IList<MsgEquip>));
		}

		/// <summary>
		/// items is not read, so null, empty and duplicate entries all succeed alike.
		/// </summary>
		public virtual void SellItems(List<MsgEquip> items, Action<MsgHeroSellequipResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroSellequipResponse));
		}

		/// <summary>
		/// ingredients is an IEnumerable that is never enumerated, so a lazily built sequence
		/// passed here is not evaluated and its side effects never run.
		/// </summary>
		public virtual void PromoteItem(MsgEquip target, IEnumerable<MsgEquip> ingredients, Action<MsgHeroEnchantequipResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroEnchantequipResponse));
		}

		/// <summary>
		/// target, stuff_equip and stuff_item are all ignored.
		/// </summary>
		public virtual void EvolveItem(MsgEquip target, MsgEquip stuff_equip, MsgItem stuff_item, Action<MsgHeroEvoluteequipResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroEvoluteequipResponse));
		}

		/// <summary>
		/// The refine, accept and cancel requests below each ignore their target and return their
		/// own default response.
		/// </summary>
		public virtual void RefineItem(MsgEquip target, Action<MsgHeroRefineequipResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroRefineequipResponse));
		}

		/// <summary>
		/// sel is not range-checked or used.
		/// </summary>
		public virtual void RefineItemAccept(MsgEquip target, int sel, Action<MsgHeroRefineequipacceptResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroRefineequipacceptResponse));
		}

		/// <summary>
		/// Cancelling works without a prior RefineItem, because no refine state is held.
		/// </summary>
		public virtual void RefineItemCancel(MsgEquip target, Action<MsgHeroRefineequipcancelResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroRefineequipcancelResponse));
		}

		/// <summary>
		/// Returns null. RefreshAlert below does not store anything this could return.
		/// </summary>
		public virtual MsgAuthAlertResponse GetAlert()
		{
			return null;
		}

		/// <summary>
		/// Default alert response. InvalidateAlert is a no-op, so there is no cache to refresh.
		/// </summary>
		public virtual void RefreshAlert(Action<MsgAuthAlertResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgAuthAlertResponse));
		}

		/// <summary>
		/// Returns null loading data.
		/// </summary>
		public virtual MsgLoading GetLoading()
		{
			return null;
		}

		/// <summary>
		/// Default legion battle list.
		/// </summary>
		public virtual void GetLegionBattleList(Action<MsgLegionBattlelistResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionBattlelistResponse));
		}

		/// <summary>
		/// Default legion index response.
		/// </summary>
		public virtual void GetLegion(Action<MsgLegionIndexResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionIndexResponse));
		}

		/// <summary>
		/// This synchronous overload returns default(MsgLegion), while the callback overload below
		/// returns a different response type. The two are separate virtual members.
		/// </summary>
		public virtual MsgLegion GetMyLegion()
		{
			return default(MsgLegion);
		}
		/// <summary>
		/// Default my-legion response, independent of the synchronous GetMyLegion.
		/// </summary>
		public virtual void GetMyLegion(Action<MsgLegionMylegionResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionMylegionResponse));
		}
		/// <summary>
		/// Own-legion and opponent-legion member lists share a response type and both return its
		/// default.
		/// </summary>
		public virtual void GetMyLegionMembers(Action<MsgLegionMembersResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionMembersResponse));
		}
		/// <summary>
		/// legionId is ignored, so every opponent legion gives the same result.
		/// </summary>
		public virtual void GetOppLegionMembers(string legionId, Action<MsgLegionMembersResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionMembersResponse));
		}

		/// <summary>
		/// Default legion skill response.
		/// </summary>
		public virtual void GetLegionSkill(Action<MsgLegionSkillResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionSkillResponse));
		}

		/// <summary>
		/// skillID is not checked, so an unknown skill still succeeds.
		/// </summary>
		public virtual void UseLegionActiveSkill(string skillID, Action<MsgLegionActiveskillResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionActiveskillResponse));
		}

		/// <summary>
		/// Same as UseLegionActiveSkill, with the skill upgrade response.
		/// </summary>
		public virtual void LegionSkillUpgrade(string skillID, Action<MsgLegionSkillupResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionSkillupResponse));
		}

		/// <summary>
		/// Repeated attendance calls all succeed, because nothing records the first.
		/// </summary>
		public virtual void LegionAttend(Action<MsgLegionAttendResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionAttendResponse));
		}

		/// <summary>
		/// seal_id and value are ignored, so zero or negative donations succeed.
		/// </summary>
		public virtual void LegionDonate(string seal_id, int value, Action<MsgLegionDonateResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionDonateResponse));
		}
	
		/// <summary>
		/// Returns default(MsgLegionBuff), not a bool, whatever skill_id is.
		/// </summary>
		public virtual MsgLegionBuff IsLegionBuff(string skill_id)
		{
			return default(MsgLegionBuff);
		}

		/// <summary>
		/// Raid info, reward and history below follow the same default pattern.
		/// </summary>
		public virtual void GetRaidInfo(Action<MsgLegionRaidinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionRaidinfoResponse));
		}

		/// <summary>
		/// Reward claims can repeat without a check.
		/// </summary>
		public virtual void GetRaidReward(Action<MsgLegionRaidrewardResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionRaidrewardResponse));
		}		

		/// <summary>
		/// reportId is ignored.
		/// </summary>
		public virtual void GetRaidHistory(string reportId, Action<MsgReportRaidhistoryResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgReportRaidhistoryResponse));
		}

		/// <summary>
		/// type is ignored. The callback gets default(MsgExpandPair), which is null because
		/// GetExpandInfo returns null of the same type.
		/// </summary>
		public virtual void Expand(ExpandType type, Action<MsgExpandPair> callback, ErrorCallback errorCallback = null)
        {
            callback.Call(default(MsgExpandPair));
        }

		/// <summary>
		/// Null for every ExpandType value.
		/// </summary>
		public virtual MsgExpandPair GetExpandInfo(ExpandType type)
		{
			return null;
		}

		/// <summary>
		/// couponCode is not checked. The callback gets default(string), which is null, not an
		/// empty string.
		/// </summary>
		public virtual void UseCoupon(string couponCode, Action<string> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(string));
		}

		/// <summary>
		/// link_id is ignored.
		/// </summary>
		public virtual void GetConquestHistory(string link_id, Action<MsgConquestHistoryResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgConquestHistoryResponse));
		}

		/// <summary>
		/// The fort history request is not read.
		/// </summary>
		public virtual void GetFortHistory(MsgConquestForthistoryRequest req, Action<MsgConquestForthistoryResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgConquestForthistoryResponse));
		}

		/// <summary>
		/// link_id is ignored. The callback gets the default ranking response.
		/// </summary>
		public virtual void GetContributeRank(string link_id, Action<MsgConquestRankingResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgConquestRankingResponse));
		}

		/// <summary>
		/// link_id is ignored.
		/// </summary>
		public virtual void GetConquestReport(string link_id, Action<MsgReportReplayconquestResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgReportReplayconquestResponse));
		}

		/// <summary>
		/// The callback gets default(MsgColosseum).
		/// </summary>
		public virtual void GetColosseum(Action<MsgColosseum> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgColosseum));
		}

		/// <summary>
		/// Default colosseum index response.
		/// </summary>
		public virtual void GetColosseumIndex(Action<MsgColosseumIndexResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgColosseumIndexResponse));
		}

		/// <summary>
		/// heroIds is not read, so empty or duplicate hero lists succeed.
		/// </summary>
		public virtual void EnterColosseum(List<string> heroIds, Action<MsgColosseumEnterResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgColosseumEnterResponse));
		}

		/// <summary>
		/// Retreat needs no preceding EnterColosseum, because no state is kept.
		/// </summary>
		public virtual void RetreatColosseum(Action<MsgColosseumRetreatResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgColosseumRetreatResponse));
		}

		/// <summary>
		/// optionId and heroIds are ignored.
		/// </summary>
		public virtual void SelectColoOption(string optionId, List<string> heroIds, Action<MsgColosseumChoiceResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgColosseumChoiceResponse));
		}

		/// <summary>
		/// heroIds and slotIds are not compared, so lists of different lengths still succeed.
		/// </summary>
		public virtual void AttackColosseum(List<string> heroIds, List<int> slotIds, Action<MsgColosseumBattleResponse> callback, ErrorCallback errorCallback = null)
		{
            callback.Call(default(MsgColosseumBattleResponse));
		}

		/// <summary>
		/// Can be called on its own, because the attack call left nothing to finish.
		/// </summary>
		public virtual void AttackColosseumDone(Action<MsgColosseumBattledoneResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgColosseumBattledoneResponse));
		}

		/// <summary>
		/// rank and pageSize are ignored, so every page is the same default.
		/// </summary>
		public virtual void GetColoRanking(int rank, int pageSize, Action<MsgColosseumRankingResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgColosseumRankingResponse));
		}

		/// <summary>
		/// Default portal index response.
		/// </summary>
		public virtual void GetPortal(Action<MsgPortalIndexResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPortalIndexResponse));
		}

		/// <summary>
		/// spotId is ignored.
		/// </summary>
		public virtual void ScoutPortal(string spotId, Action<MsgPortalScoutResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPortalScoutResponse));
		}

		/// <summary>
		/// The attack request is not read.
		/// </summary>
		public virtual void AttackPortal(MsgPortalAttackRequest req, Action<MsgPortalAttackResponse> callback, ErrorCallback errorCallback = null)
		{
            callback.Call(default(MsgPortalAttackResponse));
		}

		/// <summary>
		/// spotId is ignored. No retreat state is recorded.
		/// </summary>
		public virtual void RetreatPortal(string spotId, Action<MsgPortalRetreatResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPortalRetreatResponse));
		}

		/// <summary>
		/// fogId is ignored, so clearing the same fog twice succeeds both times.
		/// </summary>
		public virtual void ClearWarfog(string fogId, Action<MsgPortalWarfogResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPortalWarfogResponse));
		}

		/// <summary>
		/// ids is not read, so an empty list succeeds.
		/// </summary>
		public virtual void GetTreasure(List<string> ids, Action<MsgPortalTreasureResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPortalTreasureResponse));
		}

		/// <summary>
		/// spotId is ignored.
		/// </summary>
		public virtual void GetNegoInfo(string spotId, Action<MsgPortalNegoinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPortalNegoinfoResponse));
		}

		/// <summary>
		/// spotId and optionId are ignored.
		/// </summary>
		public virtual void NegotiateSpot(string spotId, string optionId, Action<MsgPortalNegotiateResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPortalNegotiateResponse));
		}

		/// <summary>
		/// Default trade history response.
		/// </summary>
		public virtual void GetTradeHistory(Action<MsgPortalTradehistoryResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPortalTradehistoryResponse));
		}

		/// <summary>
		/// spotId is ignored.
		/// </summary>
		public virtual void TradeInfoPortal(string spotId, Action<MsgPortalTradeinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPortalTradeinfoResponse));
		}

		/// <summary>
		/// Trade, trade info and trade receive all ignore their ids.
		/// </summary>
		public virtual void TradePortal(string spotId, Action<MsgPortalTradeResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPortalTradeResponse));
		}

		/// <summary>
		/// trade_id is not checked.
		/// </summary>
		public virtual void TradeRecievePortal(string trade_id, Action<MsgPortalTradereceiveResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPortalTradereceiveResponse));
		}

		/// <summary>
		/// Refresh and info calls below both pass default(MsgArena), so a refresh returns nothing
		/// newer.
		/// </summary>
		public virtual void RefreshArena(Action<MsgArena> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgArena));
		}

		/// <summary>
		/// Same result as RefreshArena.
		/// </summary>
		public virtual void GetArenaInfo(Action<MsgArena> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgArena));
		}

		/// <summary>
		/// errorCallback has no default here, unlike most attack methods, so callers must pass one.
		/// </summary>
		public virtual void AttackArena(MsgArenaBattleRequest req, Action<MsgArenaBattleResponse> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(MsgArenaBattleResponse));
		}

		/// <summary>
		/// The tower battle request is not read.
		/// </summary>
		public virtual void AttackTower(MsgTowerBattleRequest req, Action<MsgTowerBattleResponse> callback, ErrorCallback errorCallback = null)
		{
            callback.Call(default(MsgTowerBattleResponse));
		}

		/// <summary>
		/// tower_id is ignored.
		/// </summary>
		public virtual void AttackTowerDone(string tower_id, Action<MsgTowerBattledoneResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgTowerBattledoneResponse));
		}

		/// <summary>
		/// Returns null for every field id.
		/// </summary>
		public virtual FieldData GetField(string fieldId)
		{
			return null;
		}

		/// <summary>
		/// mode is ignored. InvalidateExploreMap does nothing, so there is no cached map to clear.
		/// </summary>
		public virtual void EnterExploreMap(string mode, Action<MsgLandIndex2Response> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandIndex2Response));
		}

		/// <summary>
		/// The single-argument form does not forward to GetExploreArea2, so each overload needs its
		/// own override.
		/// </summary>
		public virtual void GetExploreArea(string areaId, Action<MsgAreaSimple> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgAreaSimple));
		}

		/// <summary>
		/// mapMode is ignored along with areaId.
		/// </summary>
		public virtual void GetExploreArea2(string areaId, string mapMode, Action<MsgAreaSimple> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgAreaSimple));
		}

		/// <summary>
		/// Returns default(MsgAreaSimple) synchronously. Neither GetExploreArea overload fills a
		/// cache.
		/// </summary>
		public virtual MsgAreaSimple GetExploreAreaCache(string areaId)
		{
			return default(MsgAreaSimple);
		}

		/// <summary>
		/// field_id and hero_id are ignored.
		/// </summary>
		public virtual void ExploreCleanup(string field_id, string hero_id, Action<MsgLandFieldsweepResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandFieldsweepResponse));
		}

		/// <summary>
		/// area_id and reward_id are ignored.
		/// </summary>
		public virtual void ExploreStarReward(string area_id, string reward_id, Action<MsgLandAreaclearrewardResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandAreaclearrewardResponse));
		}

		/// <summary>
		/// The sweep result is discarded.
		/// </summary>
		public virtual void SetExploreCleanupData(MsgLandFieldsweepResponse res)
		{
		}

		/// <summary>
		/// The party request is not read. failCallback defaults to null and is not used.
		/// </summary>
		public virtual void EnterExplore(MsgLandSetpartyRequest req, Action<MsgLandSetpartyResponse> callback, ErrorCallback failCallback = null)
		{
            callback.Call(default(MsgLandSetpartyResponse));
		}

		/// <summary>
		/// fieldId is ignored.
		/// </summary>
		public virtual void GetComradeHeroes(string fieldId, Action<MsgLandSupporterlistResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandSupporterlistResponse));
		}

		/// <summary>
		/// Default area response. GetLandArea below still returns null afterwards, because nothing
		/// is stored.
		/// </summary>
		public virtual void GetExploreFields(string areaId, Action<MsgLandAreaResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandAreaResponse));
		}

		/// <summary>
		/// Null for the land area.
		/// </summary>
		public virtual MsgLandAreaResponse GetLandArea()
		{
			return null;
		}

		/// <summary>
		/// fieldId is ignored.
		/// </summary>
		public virtual void GetExploreInfo(string fieldId, Action<MsgLandSpawnsResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandSpawnsResponse));
		}

		/// <summary>
		/// A null spawn list. RefreshExploreSpawns returns the same null.
		/// </summary>
		public virtual void GetExploreSpawns(string fieldId, Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(IList<MsgSpawn>));
		}

		/// <summary>
		/// The pioneer request is not read. The response type is shared with ClearExploreSpawn.
		/// </summary>
		public virtual void ClearBlackholeFever(MsgLandPioneerRequest req, Action<MsgLandPioneerResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandPioneerResponse));
		}

		/// <summary>
		/// fieldId, heroId and spawn are ignored. errorCallback has no default here.
		/// </summary>
		public virtual void ClearExploreSpawn(string fieldId, string heroId, MsgSpawn spawn, Action<MsgLandPioneerResponse> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(MsgLandPioneerResponse));
		}

		/// <summary>
		/// isRecall is ignored, so recall and non-recall behave alike.
		/// </summary>
		public virtual void ClearWormholeSpawn(string fieldId, bool isRecall, Action<MsgLandWormholeResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandWormholeResponse));
		}

		/// <summary>
		/// isEnter is ignored, so entering and leaving behave alike.
		/// </summary>
		public virtual void ClearBlackholeSpawn(string fieldId, bool isEnter, Action<MsgLandBlackholeResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandBlackholeResponse));
		}

		/// <summary>
		/// Gives the same null spawn list as GetExploreSpawns, so a refresh looks identical to a
		/// plain get.
		/// </summary>
		public virtual void RefreshExploreSpawns(string fieldId, Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(IList<MsgSpawn>));
		}

		/// <summary>
		/// fieldId is ignored.
		/// </summary>
		public virtual void RetreatExploreScene(string fieldId, Action<MsgLandRecallResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandRecallResponse));
		}

		/// <summary>
		/// battleId is ignored. errorCallback is required.
		/// </summary>
		public virtual void GetBattleInfo(string battleId, Action<MsgLandBattleinfoResponse> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(MsgLandBattleinfoResponse));
		}

		/// <summary>
		/// The boss request is not read. The Done call below needs no prior attack.
		/// </summary>
		public virtual void AttackExploreBoss(MsgLandBossRequest req, Action<MsgLandBossResponse> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(MsgLandBossResponse));
		}

		/// <summary>
		/// fieldId is ignored.
		/// </summary>
		public virtual void AttackExploreBossDone(string fieldId, Action<MsgLandBossdoneResponse> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(MsgLandBossdoneResponse));
		}

		/// <summary>
		/// battleId, target and auto are ignored, so any target index succeeds.
		/// </summary>
		public virtual void AttackBattleTarget(string battleId, int target, bool auto, Action<MsgLandBattletargetResponse> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(MsgLandBattletargetResponse));
		}

		/// <summary>
		/// The invader request is not read. errorCallback is required.
		/// </summary>
		public virtual void AttackExploreDevan(MsgLandInvaderRequest req, Action<MsgLandInvaderResponse> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(MsgLandInvaderResponse));
		}

		/// <summary>
		/// fieldId is ignored.
		/// </summary>
		public virtual void AttackExploreDevanDone(string fieldId, Action<MsgLandInvaderdoneResponse> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(MsgLandInvaderdoneResponse));
		}

		/// <summary>
		/// field and res are discarded. No reward is applied.
		/// </summary>
		public virtual void SetRewardExploreBoss(MsgField field, MsgLandBossdoneResponse res)
		{
		}

		/// <summary>
		/// The raid request is not read.
		/// </summary>
		public virtual void AttackRaid(MsgLegionRaidRequest req, Action<MsgLegionRaidResponse> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(MsgLegionRaidResponse));
		}

		/// <summary>
		/// default(IDictionary&lt;string, MsgParty&gt;) is null, not an empty dictionary.
		/// </summary>
		public virtual IDictionary<string, MsgParty> GetParties()
		{
			return default(IDictionary<string, MsgParty>);
		}

		/// <summary>
		/// Null for every maze id.
		/// </summary>
		public virtual MsgDungeon GetDungeon(string mazeId)
		{
			return null;
		}

		/// <summary>
		/// A null dungeon list.
		/// </summary>
		public virtual void GetDungeonList(Action<List<MsgDungeon>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(List<MsgDungeon>));
		}

		/// <summary>
		/// mazeId and heroIds are ignored.
		/// </summary>
		public virtual void EnterDungeon(string mazeId, List<string> heroIds, Action<MsgLandDungeonpartyResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandDungeonpartyResponse));
		}

		/// <summary>
		/// mazeId is ignored.
		/// </summary>
		public virtual void RetreatDungeon(string mazeId, Action<MsgLandDungeonrecallResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandDungeonrecallResponse));
		}

		/// <summary>
		/// The get and refresh spawn calls below both return a null IList.
		/// </summary>
		public virtual void GetDungeonSpawns(string mazeId, Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(IList<MsgSpawn>));
		}

		/// <summary>
		/// Same null result as GetDungeonSpawns.
		/// </summary>
		public virtual void RefreshDungeonSpawns(string mazeId, Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(IList<MsgSpawn>));
		}

		/// <summary>
		/// fieldId, heroId and spawn are ignored.
		/// </summary>
		public virtual void ClearDungeonSpawn(string fieldId, string heroId, MsgSpawn spawn, Action<MsgLandDungeonpioneerResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandDungeonpioneerResponse));
		}

		/// <summary>
		/// The dungeon invader request is not read.
		/// </summary>
		public virtual void AttackDungeonDevan(MsgLandDungeoninvaderRequest req, Action<MsgLandDungeoninvaderResponse> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(MsgLandDungeoninvaderResponse));
		}

		/// <summary>
		/// The dungeon boss request is not read.
		/// </summary>
		public virtual void AttackDungeonBoss(MsgLandDungeonbossRequest req, Action<MsgLandDungeonbossResponse> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(MsgLandDungeonbossResponse));
		}

		/// <summary>
		/// index is not range-checked or used.
		/// </summary>
		public virtual void SelectDungeonReward(string mazeId, int index, Action<MsgLandDungeonchoiceResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandDungeonchoiceResponse));
		}

		/// <summary>
		/// mazeId is ignored, so retries are unlimited here.
		/// </summary>
		public virtual void RetryDungeonReward(string mazeId, Action<MsgLandDungeonretryResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandDungeonretryResponse));
		}

		/// <summary>
		/// Returns null for every BuildingId.
		/// </summary>
		public virtual MsgBuilding GetBuilding(BuildingId b)
		{
			return null;
		}

		/// <summary>
		/// Passes a null dictionary of buildings to the callback.
		/// </summary>
		public virtual void RefreshBuilding(Action<Dictionary<BuildingId, MsgBuilding>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(Dictionary<BuildingId, MsgBuilding>));
		}

		/// <summary>
		/// This single-building overload calls the parameterless callback and is independent of the
		/// dictionary overload.
		/// </summary>
		public virtual void RefreshBuilding(BuildingId id, Action callback, ErrorCallback errorCallback = null)
		{
			callback.Call();
		}

		/// <summary>
		/// buildingType is ignored.
		/// </summary>
		public virtual void RepairBuilding(string buildingType, Action<MsgBuildingRepairResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgBuildingRepairResponse));
		}

		/// <summary>
		/// heroId and bid are ignored, so the same hero can begin several tasks.
		/// </summary>
		public virtual void BeginTask(string heroId, BuildingId bid, Action<MsgBuildingDevelopResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgBuildingDevelopResponse));
		}

		/// <summary>
		/// The completion methods below each take a MsgTask, ignore it and pass their own default
		/// response.
		/// </summary>
		public virtual void CompleteDevTask(MsgTask task, Action<MsgTaskDevelopResponse> callback, ErrorCallback errorCallback = null)
		{
            callback.Call(default(MsgTaskDevelopResponse));
		}

		/// <summary>
		/// Same as CompleteDevTask, with the mission task response.
		/// </summary>
		public virtual void CompleteMissionTask(MsgTask task, Action<MsgTaskMissionResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgTaskMissionResponse));
		}

		/// <summary>
		/// Same as CompleteDevTask, with the saloon mission task response.
		/// </summary>
		public virtual void CompleteSaloonMissionTask(MsgTask task, Action<MsgTaskSaloonmissionResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgTaskSaloonmissionResponse));
		}

		/// <summary>
		/// Unlike its neighbours, this takes a hero id instead of a MsgTask. The id is ignored.
		/// </summary>
		public virtual void CompletePersuadeTask(string persuadingHeroId, Action<MsgTaskPersuadeResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgTaskPersuadeResponse));
		}

		/// <summary>
		/// Same as CompleteDevTask, with the pioneer task response.
		/// </summary>
		public virtual void CompletePioneerTask(MsgTask task, Action<MsgTaskPioneerResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgTaskPioneerResponse));
		}

		/// <summary>
		/// Same as CompleteDevTask, with the research task response.
		/// </summary>
		public virtual void CompleteResearchTask(MsgTask task, Action<MsgTaskResearchResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgTaskResearchResponse));
		}

		/// <summary>
		/// Same as CompleteDevTask, with the search task response.
		/// </summary>
		public virtual void CompleteSearchTask(MsgTask task, Action<MsgTaskSearchResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgTaskSearchResponse));
		}

		/// <summary>
		/// Same as CompleteDevTask, with the train task response.
		/// </summary>
		public virtual void CompleteTrainTask(MsgTask task, Action<MsgTaskTrainResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgTaskTrainResponse));
		}

		/// <summary>
		/// questId is ignored, so completing the same quest twice succeeds twice.
		/// </summary>
		public virtual void CompleteQuest(string questId, Action<MsgQuestCompleteResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgQuestCompleteResponse));
		}

		/// <summary>
		/// Gives the callback default(MsgLord). GetHeadHeroChanged below still returns 1.
		/// </summary>
		public virtual void SetHeadHero(string heroId, Action<MsgLord> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLord));
		}

		/// <summary>
		/// name, episode and tag are not validated or stored.
		/// </summary>
		public virtual void SetLordName(string name, string episode, string tag, Action callback, ErrorCallback errorCallback = null)
		{
			callback.Call();
		}

		/// <summary>
		/// desc is discarded.
		/// </summary>
		public virtual void SetLordDesc(string desc, Action callback, ErrorCallback errorCallback = null)
		{
			callback.Call();
		}

		/// <summary>
		/// nick is not validated. The callback gets default(MsgHero).
		/// </summary>
		public virtual void ChangeHeroNickName(string heroId, string nick, Action<MsgHero> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHero));
		}

		/// <summary>
		/// hero_id is ignored.
		/// </summary>
		public virtual void UpgradeVillain(string hero_id, Action<MsgHeroVillainpromoteResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroVillainpromoteResponse));
		}

		/// <summary>
		/// type is ignored. The callback gets a null research list.
		/// </summary>
		public virtual void GetResearch(ResearchType type, Action<List<MsgResearch>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(List<MsgResearch>));
		}

		/// <summary>
		/// researchId and heroId are ignored.
		/// </summary>
		public virtual void Research(string researchId, string heroId, Action<MsgResearchExecResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgResearchExecResponse));
		}

		/// <summary>
		/// fieldId is ignored.
		/// </summary>
		public virtual void AwayTrampShop(string fieldId, Action<MsgLandTrampshopResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandTrampshopResponse));
		}

		/// <summary>
		/// fieldId and slotId are ignored.
		/// </summary>
		public virtual void BuyTrampItem(string fieldId, string slotId, Action<MsgItemTrampbuyResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItemTrampbuyResponse));
		}

		/// <summary>
		/// Default shop response, while GetShopInfoData returns null synchronously.
		/// </summary>
		public virtual void GetShopInfo(Action<MsgItemShopResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItemShopResponse));
		}

		/// <summary>
		/// Default slot machine list, but RunSlotMachine never calls its callback.
		/// </summary>
		public virtual void GetSlotMachineInfo(Action<MsgBuildingRoulettelistResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgBuildingRoulettelistResponse));
		}

		/// <summary>
		/// Default recovery list.
		/// </summary>
		public virtual void GetRecoveryInfo(Action<MsgItemRecoverlistResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItemRecoverlistResponse));
		}

		/// <summary>
		/// hero_id is ignored.
		/// </summary>
		public virtual void GetRecoveryHeroInfo(string hero_id, Action<MsgHeroRecoverinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroRecoverinfoResponse));
		}

		/// <summary>
		/// rune is not checked, so a zero or negative value succeeds.
		/// </summary>
		public virtual void RecoveryHero(string hero_id, int rune, Action<MsgHeroRecoverResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroRecoverResponse));
		}

		/// <summary>
		/// from comes after the optional errorCallback, so a positional caller must pass
		/// errorCallback or use a named argument to set it. It is ignored either way.
		/// </summary>
		public virtual void BuyRune(string id, string type, Action<MsgItemDeliveryResponse> callback, ErrorCallback errorCallback = null, List<string> from = null)
		{
			callback.Call(default(MsgItemDeliveryResponse));
		}

		/// <summary>
		/// No cost check. The callback gets the default AP purchase response.
		/// </summary>
		public virtual void BuyAp(Action<MsgItemBuyapResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItemBuyapResponse));
		}

		/// <summary>
		/// Same as BuyAp, with the morale response.
		/// </summary>
		public virtual void BuyMorale(Action<MsgItemBuymoraleResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItemBuymoraleResponse));
		}

		/// <summary>
		/// Same as BuyAp, with the arena purchase response.
		/// </summary>
		public virtual void BuyArena(Action<MsgArenaBuyResponse> callback, ErrorCallback errorCallback = null)
		{
            callback.Call(default(MsgArenaBuyResponse));
		}

		/// <summary>
		/// type and amount are ignored. The callback gets default(MsgLord).
		/// </summary>
		public virtual void BuyTactics(string type, int amount, Action<MsgLord> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLord));
		}

		/// <summary>
		/// type is ignored.
		/// </summary>
		public virtual void BuyPack(string type, Action<MsgItemBuypackResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItemBuypackResponse));
		}

		/// <summary>
		/// amount is not checked. The callback gets default(MsgItem).
		/// </summary>
		public virtual void BuyItem(string type, int amount, Action<MsgItem> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItem));
		}

		/// <summary>
		/// slot_id is ignored.
		/// </summary>
		public virtual void BuyExpansionItem(string slot_id, Action<MsgItemExpansionbuyResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItemExpansionbuyResponse));
		}

		/// <summary>
		/// Default refresh response.
		/// </summary>
		public virtual void RefreshExpansionItem(Action<MsgItemExpansionrefreshResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgItemExpansionrefreshResponse));
		}

		/// <summary>
		/// There is no error callback parameter. tactics is not read.
		/// </summary>
		public virtual void EquipTactics(string type, List<MsgTactic> tactics, Action callback)
		{
			callback.Call();
		}

		/// <summary>
		/// heroId, equipId and slotId are ignored.
		/// </summary>
		public virtual void ArmEquip(string heroId, string equipId, string slotId, Action<MsgHeroAssignequipResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroAssignequipResponse));
		}

		/// <summary>
		/// bUseRune is ignored, so both removal modes behave the same.
		/// </summary>
		public virtual void DisarmEquip(string equipId, bool bUseRune, Action<MsgHeroDisarmequip2Response> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroDisarmequip2Response));
		}

		/// <summary>
		/// pick is not read.
		/// </summary>
		public virtual void BuyHero(MsgPick pick, Action<MsgHeroPickResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroPickResponse));
		}

		/// <summary>
		/// The select request is not read.
		/// </summary>
		public virtual void SelectPickHero(MsgHeroSelectRequest req, Action<MsgHeroSelectResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroSelectResponse));
		}

		/// <summary>
		/// count is not checked, so zero succeeds.
		/// </summary>
		public virtual void SearchHero(string heroId, string optionId, int count, Action<MsgHeroSearchResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroSearchResponse));
		}

		/// <summary>
		/// A null visitor list.
		/// </summary>
		public virtual void GetVisitorList(Action<List<MsgVisitor>> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(List<MsgVisitor>));
		}

		/// <summary>
		/// Returns null settings.
		/// </summary>
		public virtual MsgSetting GetSetting()
		{
			return null;
		}

		/// <summary>
		/// heroId is ignored.
		/// </summary>
		public virtual void GetTrainInfo(string heroId, Action<MsgHeroTraininfoResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroTraininfoResponse));
		}

		/// <summary>
		/// consumeHeroes is not read, so an empty or duplicate list succeeds.
		/// </summary>
		public virtual void TrainHero(MsgHero hero, List<MsgHero> consumeHeroes, Action<MsgHeroTrainResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHeroTrainResponse));
		}

		/// <summary>
		/// blockInput is ignored, along with targetId.
		/// </summary>
		public virtual void Scout(string targetId, bool blockInput, Action<MsgLegionScoutResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionScoutResponse));
		}

		/// <summary>
		/// Empty body: the callback is never called, so code placed in it does not run through the
		/// base class.
		/// </summary>
		public virtual void ScoutArena(string targetId, Action<MsgArenaScoutResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		/// <summary>
		/// prisonerid is ignored.
		/// </summary>
		public virtual void AppeasePrisoner(string prisonerid, Action<MsgPrisonExtensionResponse> callback, ErrorCallback errorCallback = null)
		{
            callback.Call(default(MsgPrisonExtensionResponse));
		}

		/// <summary>
		/// prisoner and persuader are ignored. A null persuader still succeeds.
		/// </summary>
		public virtual void PersuadeByGold(MsgHero prisoner, MsgHero persuader, Action<MsgPrisonPersuadeResponse> callback,
		                                   ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPrisonPersuadeResponse));
		}

		/// <summary>
		/// prisoner is ignored.
		/// </summary>
		public virtual void PersuadeByRune(MsgHero prisoner, Action<MsgPrisonRunepersuadeResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPrisonRunepersuadeResponse));
		}

		/// <summary>
		/// Returns the prison list response type that GetPrison uses, with the default value.
		/// </summary>
		public virtual void KickOffPrisoner(string prisonerId, Action<MsgPrisonListResponse> callback,
		                                    ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPrisonListResponse));
		}

		/// <summary>
		/// The battle request is not read. errorCallback is required.
		/// </summary>
		public virtual void AttackLord(MsgLegionBattleRequest req, Action<MsgLegionBattleResponse> callback, ErrorCallback errorCallback)
		{
			callback.Call(default(MsgLegionBattleResponse));
		}

		/**
         * 관저공격
         */
		public virtual void DenSlotAttack(MsgDenAttackslotRequest req, Action<MsgDenAttackslotResponse> callback, ErrorCallback errorCallback = null)
		{
			// The den slot attack request is not read.
			callback.Call(default(MsgDenAttackslotResponse));
		}

		/**
         * 관저 탈출
         */
		public virtual void DenSlotRetreat(MsgDenRetreatRequest req, Action<MsgDenRetreatResponse> callback, ErrorCallback errorCallback = null)
		{
			// The retreat request is not read, and no attack needs to come first.
			callback.Call(default(MsgDenRetreatResponse));
		}

		/**
         * 복수 군주 공격
         */
		public virtual void RevengeLord(MsgLegionRevenge2Request req, Action<MsgLegionRevenge2Response> callback, ErrorCallback errorCallback = null)
		{
			// The revenge request is not read.
			callback.Call(default(MsgLegionRevenge2Response));
		}

		/// <summary>
		/// message and reportId are discarded. Only the parameterless callback runs.
		/// </summary>
		public virtual void ShareReport(string message, string reportId, Action callback, ErrorCallback errorCallback = null)
		{
			callback.Call();
		}

		/// <summary>
		/// visitorId and optionId are ignored.
		/// </summary>
		public virtual void InvestVisitor(string visitorId, string optionId, Action<MsgLegionInvestResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionInvestResponse));
		}

		/// <summary>
		/// visitorId is ignored.
		/// </summary>
		public virtual void GetInvestLog(string visitorId, Action<MsgLegionVisitorhistoryResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionVisitorhistoryResponse));
		}


		//연습 100% 달성 영웅의 특성 배우기
		public virtual void UpgradeHeroTrait(MsgHero hero, string slotId, Action<MsgHeroTraitpointResponse> callback, ErrorCallback errorCallback = null)
		{
			// slotId is not range-checked or used, and hero is ignored.
			callback.Call(default(MsgHeroTraitpointResponse));
		}

		public virtual void ResetHeroUnit(MsgHero hero, bool isFirst, Action<MsgHeroUnitreset2Response> callback, ErrorCallback errorCallback = null)
		{
			// isFirst is ignored.
			callback.Call(default(MsgHeroUnitreset2Response));
		}

		public virtual void GetHeroUnitUpgradeInfo(MsgHero hero, Action<MsgHeroUnitupgradeinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			// hero is ignored.
			callback.Call(default(MsgHeroUnitupgradeinfoResponse));
		}

		public virtual void UpgradeHeroUnit(MsgHero hero, string unitId, bool useBook, Action<MsgHeroUnitupgradeResponse> callback, ErrorCallback errorCallback = null)
		{
			// unitId and useBook are ignored.
			callback.Call(default(MsgHeroUnitupgradeResponse));
		}

		public virtual void GetHeroTraitResetInfo(MsgHero hero, Action<MsgHeroResettraitinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			// hero is ignored.
			callback.Call(default(MsgHeroResettraitinfoResponse));
		}

		public virtual void ResetHeroTrait(MsgHero hero, Action<MsgHeroResettraitpointResponse> callback, ErrorCallback errorCallback = null)
		{
			// Reset can be called without a prior info request.
			callback.Call(default(MsgHeroResettraitpointResponse));
		}

		public virtual void RecommendLord(string lordName, Action<MsgAuthRecommenderResponse> callback, ErrorCallback errorCallback = null)
		{
			// lordName is not validated.
			callback.Call(default(MsgAuthRecommenderResponse));
		}

		public virtual void SendEnvoy(string friendId, Action<MsgFriendExchangeResponse> callback, ErrorCallback errorCallback = null)
		{
			// Shares its response type and default with ExchangeEnvoy.
			callback.Call(default(MsgFriendExchangeResponse));
		}

		public virtual void OpenLPBox(int count, Action<MsgFriendLppickResponse> callback, ErrorCallback errorCallback = null)
		{
			// count is not checked, so zero or negative counts succeed.
			callback.Call(default(MsgFriendLppickResponse));
		}

		public virtual void InviteLegion(string lordId, Action<MsgLegionInviteResponse> callback, ErrorCallback errorCallback = null)
		{
			// lordId is ignored.
			callback.Call(default(MsgLegionInviteResponse));
		}

		public virtual void GetSocialRewardInfo(Action<MsgAuthInviteinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			// Default invite info response.
			callback.Call(default(MsgAuthInviteinfoResponse));
		}

		public virtual void GetSocialReward(List<string> social_ids, List<string> tokens, Action<MsgAuthInviterewardResponse> callback, ErrorCallback errorCallback = null)
		{
			// social_ids and tokens are not compared, so lists of unequal lengths still succeed.
			callback.Call(default(MsgAuthInviterewardResponse));
		}

		// 친구목록 서버에서 받음
		public virtual void GetFriendList(List<string> socialList, Action<MsgFriendList2Response> callback, ErrorCallback errorCallback = null)
		{
			// socialList is not read.
			callback.Call(default(MsgFriendList2Response));
		}

		public virtual void RemoveFriend(string friendId, Action<MsgFriendBreakResponse> callback, ErrorCallback errorCallback = null)
		{
			// friendId is ignored.
			callback.Call(default(MsgFriendBreakResponse));
		}

		//친구 신청
		public virtual void ApplyFriend(string friendId, Action callback, ErrorCallback errorCallback = null)
		{
			// friendId is ignored and the parameterless callback runs.
			callback.Call();
		}

		//친구 수락
		public virtual void AcceptFriend(string friendId, Action callback, ErrorCallback errorCallback = null)
		{
			// Accepting succeeds without a pending application, because no state is kept.
			callback.Call();
		}

		//친구 거부
		public virtual void RejectFriend(string friendId, Action callback, ErrorCallback errorCallback = null)
		{
			// Same as AcceptFriend.
			callback.Call();
		}

		//친구 추천
		public virtual void RecommendFriend(Action<List<MsgLegionMember>> callback, ErrorCallback errorCallback = null)
		{
			// Null member list, not an empty one.
			callback.Call(default(List<MsgLegionMember>));
		}

		//친구 찾기
		public virtual void SearchFriend(string userId, Action<List<MsgLegionMember>> callback, ErrorCallback errorCallback = null)
		{
			// userId is ignored, so empty searches return the same null list.
			callback.Call(default(List<MsgLegionMember>));
		}

		/// <summary>
		/// protect is ignored, so protecting and unprotecting both give default(MsgHero).
		/// </summary>
		public virtual void ProtectHero(string heroId, bool protect, Action<MsgHero> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgHero));
		}

		/// <summary>
		/// Same as ProtectHero, with default(MsgEquip).
		/// </summary>
		public virtual void ProtectEquip(string equipId, bool protect, Action<MsgEquip> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgEquip));
		}

		/// <summary>
		/// Default MsgSearch.
		/// </summary>
		public virtual void GetHeroSearchOptions(Action<MsgSearch> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgSearch));
		}

		/// <summary>
		/// size is ignored. The callback gets default(ChatHistory).
		/// </summary>
		public virtual void PullPrevChat(int size, Action<ChatHistory> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(ChatHistory));
		}

		/// <summary>
		/// No callback and an empty body, so the call has no visible effect.
		/// </summary>
		public virtual void PullRecentChat(int channelId, int size)
		{}

		/// <summary>
		/// message and size are discarded.
		/// </summary>
		public virtual void PushLegionChat(string message, int size, Action<ChatHistory> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(ChatHistory));
		}

		/// <summary>
		/// channelId and message are discarded.
		/// </summary>
		public virtual void PushChannelChat(int channelId, string message, Action<ChatHistory> callback,
		                                    ErrorCallback errorCallback = null)
		{
			callback.Call(default(ChatHistory));
		}

		/// <summary>
		/// Returns default(ChatHistory). The push methods store nothing here.
		/// </summary>
		public virtual ChatHistory GetChatHistory()
		{
            return default(ChatHistory);
		}

		/// <summary>
		/// count is not checked.
		/// </summary>
		public virtual void UseVisitorTicket(string visitorId, int count, Action<MsgLegionUseticketResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLegionUseticketResponse));
		}

		/// <summary>
		/// errorCallback has no default here. key and tag are discarded.
		/// </summary>
		public virtual void SaveTag(string key, string tag, Action callback, ErrorCallback errorCallback)
		{
			callback.Call();
		}

		/// <summary>
		/// Calls the callback, but IsUnlocked already returns true for every id.
		/// </summary>
		public virtual void UnlockArena(Action callback, ErrorCallback errorCallback = null)
		{
			callback.Call();
		}

		/// <summary>
		/// Null episode list.
		/// </summary>
		public virtual List<MsgEpisode> GetEpisodes()
		{
			return null;
		}

		/// <summary>
		/// episode and chapter are ignored.
		/// </summary>
		public virtual void OpenChapter(string episode, string chapter, Action<MsgTriggerOpenchapterResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgTriggerOpenchapterResponse));
		}

		/// <summary>
		/// complete is ignored, so completed and abandoned chapters close the same way.
		/// </summary>
		public virtual void CloseChapter(string episode, string chapter, bool complete, Action<MsgTriggerClosechapterResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgTriggerClosechapterResponse));
		}

		/// <summary>
		/// episode and chapter are ignored.
		/// </summary>
		public virtual void GetChapterInfo(string episode, string chapter, Action<MsgTriggerIndexchapterResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgTriggerIndexchapterResponse));
		}

		/// <summary>
		/// questId is ignored.
		/// </summary>
		public virtual void AddQuest(string questId, Action<MsgQuestTriggerResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgQuestTriggerResponse));
		}

		/// <summary>
		/// Empty body: the callback is never called. The same holds for the world boss methods
		/// through GetDefenseNews.
		/// </summary>
		public virtual void GetWorldBossRanking(int rank, int pageSize, string rankingType, Action<MsgRankingWorldbossResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		/// <summary>
		/// The callback is never called.
		/// </summary>
		public virtual void GetWorldBossLegionRanking(string rankingType, Action<MsgRankingWorldbosslegionResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		/// <summary>
		/// The callback is never called.
		/// </summary>
		public virtual void GetWorldBossInfo(Action<MsgWorldbossInfoResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		/// <summary>
		/// The callback is never called. heroIds and slots are not compared.
		/// </summary>
		public virtual void AttackWorldBoss(string bossId, string partId, string tactics, List<string> heroIds, List<int> slots, Action<MsgWorldbossBattleResponse> callback, ErrorCallback errorCallback)
		{
		}

		/// <summary>
		/// The callback is never called.
		/// </summary>
		public virtual void GetDefenseNews(Action<MsgReportLastdefenseResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		/// <summary>
		/// The callback is never called, unlike HarvestPortal right below, which does call it.
		/// </summary>
		public virtual void Harvest(BuildingId buildingId, Action<MsgBuildingHarvestResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		/// <summary>
		/// Calls back with the default portal harvest response.
		/// </summary>
		public virtual void HarvestPortal(string spot_id, Action<MsgPortalHarvestResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgPortalHarvestResponse));
		}

		/// <summary>
		/// Passes default(object), which is null, to callback.Call.
		/// </summary>
		public virtual void Invalidate(Action<object> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(object));
		}

		/// <summary>
		/// This and the other Invalidate methods down to InvalidatePrison have empty bodies,
		/// because the base class keeps no caches to drop.
		/// </summary>
		public virtual void InvalidateExploreMap()
		{
		}

		public virtual void InvalidateExploreArea(string areaId)
		{
		}

		public virtual void InvalidateExploreField(string fieldId)
		{
		}

		public virtual void InvalidateEquipItems()
		{
		}

		public virtual void InvalidateConsumeItems()
		{
		}

		public virtual void InvalidateShop()
		{
		}

		public virtual void InvalidateNotice()
		{
		}

		public virtual void InvalidateInven()
		{
		}

		public virtual void InvalidateAlert()
		{
		}

		/// <summary>
		/// pick_result is ignored.
		/// </summary>
		public virtual void InvalidateHero(MsgPickResult pick_result)
		{
		}

		public virtual void InvalidatePrison()
		{
		}

		/// <summary>
		/// The callback is never called. The same holds for GetNewbieAttendanceReward.
		/// </summary>
		public virtual void GetAttendanceReward(Action<MsgAuthAttendrewardResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		public virtual void GetNewbieAttendanceReward(Action<MsgAuthAttendnewbierewardResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		/// <summary>
		/// The callback is never called. is_free_use is ignored.
		/// </summary>
		public virtual void RunSlotMachine(string roulette_id, bool is_free_use, Action<MsgBuildingRouletteResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		/// <summary>
		/// The callback is never called. The same holds for PickChaosCube and GetChaosCubeHistory.
		/// </summary>
		public virtual void GetChaosCube(Action<MsgItemChaoscubeinfoResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		public virtual void PickChaosCube(string cubeId, bool is_discount, Action<MsgItemChaoscubeResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		public virtual void GetChaosCubeHistory(string cubeId, Action<MsgItemChaoscubehistoryResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		/**
         * 상점 정보 조회
         */
		public virtual MsgItemShopResponse GetShopInfoData()
		{
			// Returns null, while GetShopInfo passes its callback the default of the same response
			// type.
			return null;
		}

		/// <summary>
		/// Null bag list.
		/// </summary>
		public virtual List<MsgEquipBag> GetEquipBags()
		{
			return null;
		}
		/// <summary>
		/// Null unlock info list.
		/// </summary>
		public virtual List<MsgBagUnlock> GetBagUnlockInfos()
		{
			return null;
		}

		/// <summary>
		/// The synchronous overload returns null.
		/// </summary>
		public virtual List<MsgGem> GetGemItem()
		{
			return null;
		}

		/// <summary>
		/// The callback overload never calls its callback.
		/// </summary>
		public virtual void GetGemItem(Action<List<MsgGem>> callback, ErrorCallback errorCallback)
		{
		}

		/// <summary>
		/// The callback is never called. The same holds for CombineGem, DisassembleGem, AssignGem
		/// and DisarmGem.
		/// </summary>
		public virtual void SetBag(string slotId, string item_type, Action<MsgItemBagResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		public virtual void CombineGem(MsgGem gem, Action<MsgGemCombineResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		public virtual void DisassembleGem(MsgGem gem, Action<MsgGemDivideResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		public virtual void AssignGem(string equip_id, string slot_id, string gem_id, Action<MsgGemAssignResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		public virtual void DisarmGem(string equip_id, string slot_id, Action<MsgGemDisarmResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		/// <summary>
		/// Returns null harvest data.
		/// </summary>
		public virtual Harvest GetHarvest()
		{
			return null;
		}

		/// <summary>
		/// The callback is never called.
		/// </summary>
		public virtual void GetDefendInfo(Action<MsgHeroDefendinfoResponse> callback, ErrorCallback errorCallback = null)
		{
		}

		/// <summary>
		/// The callback is never called. hero_ids, slot_ids and commander_ids are not compared.
		/// </summary>
		public virtual void SetDefend(List<string> hero_ids, List<int> slot_ids, List<string> commander_ids,
		                              Action callback, ErrorCallback errorCallback = null)
		{
		}

		/// <summary>
		/// False for every input, so a caller that gates an action on this check sees the resource
		/// as insufficient. hero_id is optional.
		/// </summary>
		public virtual bool CheckResourceEnough(int needRes, NavigatorCondiType resType, string hero_id = null)
		{
			return false;
		}

		/// <summary>
		/// False for every building, including null.
		/// </summary>
		public virtual bool CheckNeedBuildingLevel(MsgBuilding building)
		{
			return false;
		}

		/// <summary>
		/// False for every pickCount, including zero.
		/// </summary>
		public virtual bool CheckHeroCountEnough(int pickCount)
		{
			return false;
		}

		/// <summary>
		/// False for every pickCount, including zero.
		/// </summary>
		public virtual bool CheckInventoryEnough(int pickCount)
		{
			return false;
		}

		/// <summary>
		/// Returns string.Empty rather than null, so a plain null check passes but
		/// string.IsNullOrEmpty reports it as empty.
		/// </summary>
		public virtual string GetAccessKey()
		{
			return string.Empty;
		}

		/// <summary>
		/// Null label list.
		/// </summary>
		public virtual List<MsgShopLabel> GetShopLabels()
		{
			return null;
		}

		/// <summary>
		/// Returns null.
		/// </summary>
		public virtual string GetTimeBoxStep()
		{
			return null;
		}

		/// <summary>
		/// fieldId is ignored. The random ship methods below follow the same pattern.
		/// </summary>
		public virtual void RandomShipFriend(string fieldId, Action<MsgLandShipfollowResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandShipfollowResponse));
		}

		/// <summary>
		/// fieldId is ignored.
		/// </summary>
		public virtual void RandomShipAway(string fieldId, Action<MsgLandShipleaveResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandShipleaveResponse));
		}

		/// <summary>
		/// fieldId is ignored.
		/// </summary>
		public virtual void RandomShipExchange(string fieldId, Action<MsgLandShipexchangeResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandShipexchangeResponse));
		}

		/// <summary>
		/// heroIds and slotIds are not compared.
		/// </summary>
		public virtual void RandomShipAttack(string fieldId, List<string> heroIds, List<int> slotIds, Action<MsgLandShipfightResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandShipfightResponse));
		}

		/// <summary>
		/// Needs no prior attack call.
		/// </summary>
		public virtual void RandomShipAttackDone(string fieldId, Action<MsgLandShipfightdoneResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandShipfightdoneResponse));
		}

		/// <summary>
		/// Accept and refuse below both succeed with their default responses.
		/// </summary>
		public virtual void AcceptRescue(string fieldId, Action<MsgLandRescueacceptResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandRescueacceptResponse));
		}

		/// <summary>
		/// fieldId is ignored.
		/// </summary>
		public virtual void RefuseRescue(string fieldId, Action<MsgLandRescueignoreResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgLandRescueignoreResponse));
		}

		// 검수 버전인지 설정 (리뷰)
		public virtual void SetReviewStatus(string status_review, Action callback)
		{
			// status_review is discarded, so GetStatusReview still returns null.
			callback.Call();
		}

		// 잠금 해제 기능 등록
		public virtual void UnlockButton(string[] id, Action callback, ErrorCallback errorCallback = null)
		{
			// The id array is not read, so null or empty arrays succeed.
			callback.Call();
		}

		/// <summary>
		/// Default defense response.
		/// </summary>
		public virtual void GetConquestDefense(Action<MsgConquestDefenseResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgConquestDefenseResponse));
		}

		/// <summary>
		/// Default offense response.
		/// </summary>
		public virtual void GetConquestOffense(Action<MsgConquestOffenseResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgConquestOffenseResponse));
		}

		/// <summary>
		/// The party request is not read.
		/// </summary>
		public virtual void SetConquestParty(MsgConquestSetpartyRequest req, Action<MsgConquestSetpartyResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgConquestSetpartyResponse));
		}

		/// <summary>
		/// The parameter is named ErrorCallback like its type, which C# allows. It is unused.
		/// </summary>
		public virtual void RetreatConquestParty(Action<MsgConquestRetreatpartyResponse> callback, ErrorCallback ErrorCallback = null)
		{
			callback.Call(default(MsgConquestRetreatpartyResponse));
		}

		/// <summary>
		/// legionId and fortId are ignored.
		/// </summary>
		public virtual void ScoutConquest(string legionId, string fortId, Action<MsgConquestScoutResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call(default(MsgConquestScoutResponse));
		}

		/// <summary>
		/// The attack request is not read. The explicit Call type argument matches the inferred
		/// form.
		/// </summary>
		public virtual void AttackConquest(MsgConquestAttackRequest req, Action<MsgConquestAttackResponse> callback, ErrorCallback errorCallback = null)
		{
			callback.Call<MsgConquestAttackResponse>(default(MsgConquestAttackResponse));
		}

		public virtual void GetConquestReward(Action<MsgConquestRewardResponse> callback, ErrorCallback errorCallback = null)
		{
			// Default reward response.
			callback.Call(default(MsgConquestRewardResponse));
		}

		public virtual void GetHeroSelectInfo(string item_type, Action<MsgItemHeroboxinfoResponse> callback)
		{
			// There is no error callback parameter. item_type is ignored.
			callback.Call(default(MsgItemHeroboxinfoResponse)); 
		}

		public virtual void SetHeroSelectBox(string item_type, string card_id, Action<MsgItemHeroboxselectResponse> callback)
		{
			// There is no error callback parameter. item_type and card_id are ignored.
			callback.Call(default(MsgItemHeroboxselectResponse));
		}

        public virtual int GetHeadHeroChanged()
		{
			// Returns 1, not 0, and SetHeadHero does not change it.
			return 1;
		}

		public virtual bool IsUnlocked(string id)
		{
			// True for every id, including null. This is the opposite default to the Check
			// methods, which return false.
			return true;
		}

		public virtual void SetRewardGain(MsgRewardGain gain, object track_event, bool showPopup = true)
		{
		}

		public virtual void SetRewardsGain(List<MsgRewardGain> rewards, object track_event = null, bool isUseItem = false)
		{
		}

		// Tower
		public virtual void GetTowerInfo(Action<MsgTowerIndexResponse> callback, ErrorCallback errorCallback = null)
		{
			// Default tower index response.
			callback.Call(default(MsgTowerIndexResponse));
		}

		public virtual void GetFloorInfo(string tower_id, List<string> tower_floors, Action<MsgTowerFloorindexResponse> callback, ErrorCallback errorCallback = null)
		{
			// tower_floors is not read, so an empty list succeeds.
			callback.Call(default(MsgTowerFloorindexResponse));
		}

		public virtual void BuyTicketInfo(string tower_id, Action<MsgTowerBuyticketResponse> callback, ErrorCallback errorCallback = null)
		{
			// tower_id is ignored.
			callback.Call(default(MsgTowerBuyticketResponse));
		}

		public virtual void ResetTower(string towerId, Action<MsgTowerResetResponse> callback, ErrorCallback errorCallback = null)
		{
			// towerId is ignored.
			callback.Call(default(MsgTowerResetResponse));
		}

        // 맵 모드
        public virtual string GetMapMode()
        {
            // Returns string.Empty rather than null.
            return string.Empty;
        }

        // 사슬 (POST CONQUEST)[새스킬] - 건네주기 효과 설정
        public virtual Dictionary<string, string> setAndGetSwayParam()
        {
            // Returns null and sets nothing, despite its name.
            return null;
        }


        // 사슬 (POST CONQUEST)[새스킬] - " 건네주기 " 사용
        public virtual void SwayItem(MsgItemSwayitemRequest req, Action<MsgItemSwayitemResponse> callback, ErrorCallback errorCallback = null)
        {
        }

		public virtual void GetVFCIndex(Action<MsgVfcIndexResponse> callback, ErrorCallback errorCallback = null)
		{
			// Default VFC index response. The VFC methods below follow the same pattern.
			callback.Call(default(MsgVfcIndexResponse));
		}

		public virtual void SetVFCParty(List<string> hero_ids, List<int> slot_ids, List<string> spell_type, List<string> extra_hero_ids, List<int> extra_slot_ids, Action<MsgVfcSetdefenceResponse> callback, ErrorCallback errorCallback = null)
		{
			// The five lists are not compared, so mismatched lengths succeed.
			callback.Call(default(MsgVfcSetdefenceResponse));
		}

		public virtual void AttackVFC(MsgVfcBattleRequest req, Action<MsgVfcBattleResponse> callback, ErrorCallback errorCallback = null)
		{
			// The battle request is not read.
			callback.Call(default(MsgVfcBattleResponse));
		}

		public virtual void RefreshVFC(Action<MsgVfcRefreshResponse> callback, ErrorCallback errorCallback = null)
		{
			// Default refresh response.
			callback.Call(default(MsgVfcRefreshResponse));
		}

		public virtual void RevengeVFC(MsgVfcBattlerevengeRequest req, Action<MsgVfcBattlerevengeResponse> callback, ErrorCallback errorCallback = null)
		{
			// The revenge request is not read.
			callback.Call(default(MsgVfcBattlerevengeResponse));
		}

		public virtual void GetVFCRevengeDefenseInfo(string opp_lord_id, Action<MsgVfcRevengedefenceinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			// opp_lord_id is ignored.
			callback.Call(default(MsgVfcRevengedefenceinfoResponse));
		}

		public virtual void GetVFCLordRank(int rank, int league, int pageSize, Action<MsgVfcRankingResponse> callback, ErrorCallback errorCallback = null)
		{
			// rank, league and pageSize are ignored.
			callback.Call(default(MsgVfcRankingResponse));
		}

		public virtual void GetVfcTaticInfo(Action<MsgVfcSpellinfoResponse> callback, ErrorCallback errorCallback = null)
		{
			// Default spell info response.
			callback.Call(default(MsgVfcSpellinfoResponse));
		}

		public virtual void UpgradeVfcTactic(string spell_id, string type, bool is_rune, int amount, Action<MsgVfcSpellupgradeResponse> callback, ErrorCallback errorCallback = null)
		{
			// amount is not checked, and is_rune and type are ignored.
			callback.Call(default(MsgVfcSpellupgradeResponse));
		}

		public virtual void SetVfcTactic(List<string> spell_ids, Action<MsgVfcSetdefencespellResponse> callback, ErrorCallback errorCallback = null)
		{
			// spell_ids is not read.
			callback.Call(default(MsgVfcSetdefencespellResponse));
		}

		public virtual void ResetVFCTactic(bool is_all, string type, string id, Action<MsgVfcSpellresetResponse> callback, ErrorCallback errorCallback = null)
		{
			// is_all, type and id are ignored, so a full reset and a single reset behave alike.
			callback.Call(default(MsgVfcSpellresetResponse));
		}

		public virtual void BuyVFCTicket(Action<MsgVfcBuyattackcountResponse> callback, ErrorCallback errorCallback = null)
		{
			// Default attack-count purchase response.
			callback.Call(default(MsgVfcBuyattackcountResponse));
		}
	}
}
