/*
 * Displays one MsgMissionQuest with its resource rewards, drop reward, a speaking character and a
 * countdown. It sends accept, decline or reward-claim requests through Net.Instance. Init binds
 * button names to handlers, and each handler closes the popup once its server call returns.
 * IsComplete and IsNextQuest expose afterwards whether a request succeeded and whether the claim
 * response carried another mission quest. PreOpen resets both flags on every open.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

[RequireComponent(typeof(UIWindow), typeof(ToggleHandler))]
public class MissionQuestPopup : PopupBase {
	public const string NPC_URL = "${CDN}/res/download/npc/{0}.asset";

	public HeroSkeletonView skel;
	public TexLoader npc;
	public UILabel labelTitle;
	public UILabel labelDesc;
	public UILabel goldReq;
	public UILabel foodReq;
	public UILabel timeReq;
	public TexLoader rewardIcon;
	public UILabel rewardTitle;
	public UILabel rewardType;
	public ObjSwitch resSwitch;
	public ObjSwitch statusSwitch;
	public TimerBar timer;

	private bool bNextQuest = false;
	private bool bComplete = false;

	private MsgMissionQuest mission_quest;

	private string ACCEPT_BTN = "request_btn";
	private string CANCEL_BTN = "cancel_btn";
	private string OK_BTN = "ok_btn";
	private string REWARD_BTN = "reward_btn";

	#region View
	protected override void Init(UIWindow window) {
		window.AddCallback(ACCEPT_BTN, OnAccept);
		window.AddCallback(CANCEL_BTN, OnDecline);
		window.AddCallback(OK_BTN, Close);
		window.AddCallback(REWARD_BTN, OnReward);
	}
	
	protected override void GetContents (object seed, System.Action callback) {
		this.mission_quest = seed as MsgMissionQuest;
		callback();
	}
	
	protected override void SetContents () {
		labelTitle.SetText(mission_quest.Title);
		labelDesc.SetText(mission_quest.Desc);
		goldReq.SetPlainNumber(mission_quest.Reward_gold);
		goldReq.SetText("x " + goldReq.text);
		foodReq.SetPlainNumber(mission_quest.Reward_food);
		foodReq.SetText("x " + foodReq.text);
		timeReq.SetTimeDurationReadable(mission_quest.Limit_time);

		// resSwitch picks a layout by which resources are positive: both gives "all", gold only
		// gives "gold", food only gives "food". When neither is positive, the switch is left
		// unchanged.
		if(mission_quest.Reward_gold > 0 && mission_quest.Reward_food > 0) {
			resSwitch.Set("all");
		} else if(mission_quest.Reward_gold > 0) {
			resSwitch.Set("gold");
		} else if(mission_quest.Reward_food > 0) {
			resSwitch.Set("food");
		}
		rewardIcon.SetRewardIcon(mission_quest.Drop_reward);
		// Amounts above 1 are appended, e.g. Value 3 shows "Name + 3"; 1 or less shows just the
		// name.
		if (mission_quest.Drop_reward.Value > 1) {
			rewardType.SetText("{0} + {1}", mission_quest.Drop_reward.Name, mission_quest.Drop_reward.Value);
		} else {
			rewardType.SetText(mission_quest.Drop_reward.Name);
		}

		// The character comes from the quest's talk scene. Ids containing "npc" load a texture
		// from NPC_URL, and any other id loads a skeleton. Both views are hidden first so at most
		// one shows.
		string heroId = GetHeroId();
		skel.gameObject.SetActive (false);
		npc.gameObject.SetActive (false);
		if (heroId != null) {
			if (heroId.Contains("npc")) {
				npc.gameObject.SetActive (true);
				npc.Load(Cdn.ReplaceVariable(NPC_URL, heroId));
			} else {
				skel.gameObject.SetActive (true);
				skel.Load(heroId, true);
			}
		} else {
			// 헤드헤로 표시
			string headHeroId = Net.Instance.GetLord().Head_hero_id;
			// If no talk entry names a hero, the lord's head hero is used. Nothing is shown when
			// that id is not among the player's heroes.
			MsgHero headHero = Net.Instance.GetHeroes().GetMyHero(headHeroId);
			if (headHero != null) {
				skel.gameObject.SetActive (true);
				skel.Load(headHero.Card_id, true);
			}
		}
		// The timer takes total and remaining time from the simple quest; statusSwitch is set
		// straight from its status string.
		timer.Init(new TimerData(mission_quest.Mission_quest_simple.Total_time, mission_quest.Mission_quest_simple.Remain_time));
		statusSwitch.Set(mission_quest.Mission_quest_simple.Type_status);
	}
	
	public bool IsNextQuest() {
		return bNextQuest;
	}

	public bool IsComplete() {
		return bComplete;
	}

	protected override void PreOpen() {
		bNextQuest = false;
		bComplete = false;
	}
	protected override void PreClose() {

	}
	
	protected override void PostOpen() {

	}
	
	protected override void SetContentsLazy() {
		
	}	
	
	protected override void PostClose() {

	}
	
	#endregion

	#region PlayerEvent
	/* 미션 수락 */
	private void OnAccept() {

		Net.Instance.InvalidateExploreMap();
		// On success, a title message popup opens, and only its callback sets bComplete and closes
		// this popup. On failure, this popup closes with bComplete still false.
		Net.Instance.AcceptMissionQuest((MsgMissionQuestacceptResponse res) => {
			
			TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("5011"), (TitleMessagePopup p) => {
				MsgMissionQuestSimple mission = Net.Instance.GetMissionQuestSimple();
				bComplete = true;
				Close();
			});
			
		}, (int c, string m, string mc) => {
			Close();
		});
	}
	
	/* 미션 수락 거절 */
	private void OnDecline() {
		// Only a successful decline sets bComplete; the error path just closes.
		Net.Instance.DeclinetMissionQuest((MsgMissionQuestdeclineResponse res) => {
			bComplete = true;
			Close();
		}, (int c, string m, string mc) => {
			Close();
		});
	}

	/* 미션 보상 수령 */
	private void OnReward() {
		// A successful claim sets bComplete. bNextQuest also becomes true when the response has
		// its mission_quest field set.
		Net.Instance.CompleteMissionQuest((MsgMissionQuestcompleteResponse res) => {
			
			bComplete = true;
			if (res.__isset.mission_quest) {
				bNextQuest = true;
			}
			Close();
		});
	}
	#endregion
	
	/// <summary>
	/// Chooses the complete scene when the status equals FINISHED's name, and the accept scene
	/// otherwise. Returns the first talk entry's non-null heroType, or null when no entry has one.
	/// </summary>
	private string GetHeroId() {
		string scene_id;
		if (mission_quest.Mission_quest_simple.Type_status == MsgMissionQuest.STATUS.FINISHED.ToString()) {
			scene_id = mission_quest.Complete_scene_id;
		} else {
			scene_id = mission_quest.Accept_scene_id;
		}
		List<TalkData> tList;
		tList = Singleton<HeroEventTalkTable>.Instance.GetList(scene_id);
		foreach (TalkData td in tList) {
			if (td.heroType != null) {
				return td.heroType;
			}
		}
		return null;
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
		
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	public static void Open(MsgMissionQuest seed, System.Action<MissionQuestPopup> callback=null) {
		PopupManager.Open<MissionQuestPopup>(seed, callback);
	}
}
