/*
 * Drives the top menu bar: it fills the lord's name, level, fame bar, resources, left-side icon
 * grid, shop labels and a featured quest from the data that Net.Instance holds, and rebuilds them
 * when global events fire. OnEnable and OnDisable register and remove the event handlers together,
 * so the handlers run only while the menu is enabled. Start runs Refresh first and then binds
 * every button callback through the ButtonHandler. When a popup opens or closes, or a scene loads,
 * the top popup's UI_MODE (or the scene name when no popup is open) picks the mode switch, the
 * panel layering and the slide-menu state.
 */
using UnityEngine;
using UnityEngine.Serialization;
using System.Collections.Generic;
using System;
using valvanor.ngui;
using valvanor.scene;
using input.ex;
using com.evlalix.network;
using valvanor.log;
using com.evlalix.effect;

[RequireComponent(typeof(ButtonHandler))]
public class TopMenu : MonoBehaviour {

	public ObjSwitch modeSwitch;
	new public GameObject ui;

	public UILabel lordLevel;
	public UILabel lordName;
	public TexLoader lordIcon;
	public UIProgressBar xpSlider;
	public UILabel goldLabel;
	public UIProgressBar goldBar;
	public UILabel foodLabel;
	public UILabel runeCount;
	public UILabel moraleCount;
	public UIButton btn_elixer;
	public GameObject lordNotSet;
	public GameObject cityPopupBg;
	public UIGridLayout grid_label;

#pragma warning disable
	public TimerBar boosterTimer;
	public UIButton boosterButton;
	public GameObject boosterNew;
#pragma warning restore

	public ButtonHandler buttons;

	public UIPanel menuPanel;
	public UIPanel slidePanel;

	public TimerBar peaceTimer;
	[FormerlySerializedAs("tradingShipTimer")]
	public TimerBar dailyTimer;

	public UILabel labelTitle;
	public UILabel labelSubTitle;
	public TooltipHelpLoader tooltip;

	public GameObject objDaily;

	public UILabel labelPrisonerCount;
	public UIGridLayout package_grid;
	public UIGridLayout left_grid;
	public GameObject info_btn;

	public UILabel achievement;
	public ParticleLoader particle;
	public GameObject particleFocus;
	public UITexture achieve_icon;

	public TexLoader quest_icon;
	public GameObject isFree;

	public TexLoader cafeIcon;

	/// <summary>
	/// Layout modes that popups report through GetUiMode. STAY leaves the current layout as it is,
	/// and only the panel on top is announced again.
	/// </summary>
	public enum UI_MODE {
		CITY,
		EXPLORE,
		TOWER,
		EXPLORE_MAP,
		COLOSSEUM,
		WORLD_MAP,
		TAB_POPUP,
		TAB_POPUP_RES,
		RESOURCE_POPUP,
		BACK_BUTTON,
		HIDE,
		DEV,
		DEV_NOSLIDE,
		SHOP,
		STAY,
		VFC,
		DEV1,
	}
	/// <summary>
	/// The quest now shown in the achievement strip. The quest and complete buttons read it.
	/// </summary>
	private MsgQuest quest;
	private MsgQuestListResponse res;

	/// <summary>
	/// The last ChatHistory from the chat_refresh event. It is passed to ConnectedRewardPopup and
	/// is null until that event arrives.
	/// </summary>
	private ChatHistory hist;
	/// <summary>
	/// Runs when the back button is pressed and no PopupBase is on top of the input stack. It takes
	/// precedence over the scene fallback.
	/// </summary>
	public Action backCallback;

	void OnEnable() {
		EventComponent.RegisterListener("lord.changed", Refresh);
		EventComponent.RegisterListener("shopevent.chagned", RefreshShopInfo);
		EventComponent.RegisterListener("unlock", UnlockButtons);
		EventComponent.RegisterListener("popup.open_start", new Action(CheckPopupMode));
		EventComponent.RegisterListener("popup.closed", CheckPopupCloseMode);
		EventComponent.RegisterListener("chat_refresh", OnDailyRefresh);
		EventComponent.RegisterListener("topmenu.info", SetPopupInfo);
		EventComponent.RegisterListener("intro", BeginIntro);
	}

	void OnDisable(){
		EventComponent.DeregisterListener ("lord.changed", Refresh);
		EventComponent.DeregisterListener("shopevent.chagned", RefreshShopInfo);
		EventComponent.DeregisterListener ("unlock", UnlockButtons);
		EventComponent.DeregisterListener("popup.open_start", CheckPopupMode);
		EventComponent.DeregisterListener("popup.closed", CheckPopupCloseMode);
		EventComponent.DeregisterListener("chat_refresh", OnDailyRefresh);
		EventComponent.DeregisterListener("topmenu.info", SetPopupInfo);
		EventComponent.DeregisterListener("intro", BeginIntro);
	}

	// Use this for initialization
	void Start () {
		// Refresh runs before the buttons are bound, so the labels show data from the first frame.
		// It returns early when Net.Instance or the lord is null.
		Refresh ();

		if (Net.Instance != null) {
			List<MsgShopLabel> labels = Net.Instance.GetShopLabels ();
			SetShopLabels (labels);
		}

		buttons.SetCallback ("gold_button", OnGold);
		buttons.SetCallback ("food_button", OnFood);
		buttons.SetCallback ("ap_button", OnAP);
		buttons.SetCallback ("morale_button", OnMorale);
		buttons.SetCallback ("rune_button", OnRune);
		buttons.SetCallback ("account", OnMenuPopup);

		buttons.SetCallback("buy_ap_btn", OnBuyAp);
		buttons.SetCallback("buy_morale_btn", OnBuyMorale);
		buttons.SetCallback("booster_btn", OnBooster);
		buttons.SetCallback("back_btn", OnBackButton);
		buttons.SetCallback(BottomButton.QUEST, OnQuestButton);
		buttons.SetCallback("shop_btn", OnShop);
		buttons.SetCallback("attedance_btn", OnAttendance);
		buttons.SetCallback("cafe_btn", OpenCafe);
		buttons.SetCallback("replay_btn", OnReplay);
		buttons.SetCallback("friend_btn", OnFriend);
		buttons.SetCallback("daily_btn", OnConnectReward);
		buttons.SetCallback("setting_btn", OnSetting);
		buttons.SetCallback("peace_btn", OnPeaceButton);
		buttons.SetCallback("prison_btn", OnPrisonButton);
		buttons.SetCallback("info_btn", OnInfoBtn);
		buttons.SetCallback("tip_btn", OnInfo);
		buttons.SetCallback("quest_button", OnQuestBtn);
		buttons.SetCallback("complete_btn", OnCompleteBtn);

		if (btn_elixer != null) {
			btn_elixer.SetCallback(delegate {DevWallPopup.Open(BuildingId.WALL, null);});
		}

		// Tutorial locking is applied only once network data exists. Later changes arrive through
		// the unlock event.
		if (Net.Instance != null) {
			UnlockButtons();
		}

		// The daily timer starts blank and its reward marker starts hidden. OnDailyRefresh fills
		// them in when chat data arrives.
		dailyTimer.background = false;
		dailyTimer.label.SetText (null);
		objDaily.SetActiveEx (false);
		cityPopupBg.SetActiveEx (false);

		cafeIcon.SetCafeIcon(LanguagePopup.GetLanguageCode () == "kr");

		if (SceneStack.GetCurrentScene () == "city") {
			setRandomAchievement ();
		}
	}

	private void setRandomAchievement() {
		// The first completed quest wins, checked in General, Daily and then TimeLimited order.
		// Only when none is complete is a random quest shown. When the list is empty, nothing in
		// the strip changes.
		Net.Instance.GetQuests(delegate(MsgQuestListResponse res) {
			this.res = res;
			List<MsgQuest> quests = res.GetQuests(QuestType.General);
			quests.AddRange(res.GetQuests(QuestType.Daily));
			quests.AddRange(res.GetQuests(QuestType.TimeLimited));
			if(quests.Count != 0) {
				foreach(MsgQuest q in quests) {
					if(q.Is_completed) {
						quest = q;
						// The icon depends only on the first character of the quest id: 'Q'
						// selects quest_04, 'D' selects quest_02, and any other character selects
						// quest_03.
						if(quest.Quest_id[0] == 'Q') {
							quest_icon.SetQuestIcon("quest_04");
						}

						else if(quest.Quest_id[0] == 'D') {
							quest_icon.SetQuestIcon("quest_02");
						}

						else {
							quest_icon.SetQuestIcon("quest_03");
						}
						achievement.SetText(quest.Quest_detail);
						achievement.SetActiveEx(true);
						achieve_icon.SetActiveEx(true);
						buttons.GetButton("complete_btn").SetActiveEx(true);

						return;
					}
				}

				// Random.Range with int arguments excludes the upper bound, so the index stays in
				// the range [0, Count-1].
				int index = UnityEngine.Random.Range(0, quests.Count);
				quest = quests[index];
				if(quest.Quest_id[0] == 'Q') {
					quest_icon.SetQuestIcon("quest_04");
				}

				else if(quest.Quest_id[0] == 'D') {
					quest_icon.SetQuestIcon("quest_02");
				}

				else {
					quest_icon.SetQuestIcon("quest_03");
				}
				
				achievement.SetText(quest.Quest_detail);
				achievement.SetActiveEx(true);
				achieve_icon.SetActiveEx(true);
				if(quest.Is_completed) {
					buttons.GetButton("complete_btn").SetActiveEx(true);
				}

				else {
					buttons.GetButton("complete_btn").SetActiveEx(false);
				}
			}
		});
	}

	/// <summary>
	/// Re-checks the featured quest after a refresh. keep turns false when the shown quest is still
	/// in the list. A completed quest, if one is found, replaces the shown quest. If no quest is
	/// complete and the shown quest is gone (keep stays true), a new random one is picked.
	/// Otherwise the strip stays as it is.
	/// </summary>
	private void setCompleteQuest() {
		Net.Instance.GetQuests(delegate(MsgQuestListResponse res) {
			this.res = res;
			List<MsgQuest> quests = res.GetQuests(QuestType.General);
			quests.AddRange(res.GetQuests(QuestType.Daily));
			quests.AddRange(res.GetQuests(QuestType.TimeLimited));
			bool keep = true;
			if(quests.Count != 0) {
				foreach(MsgQuest q in quests) {
					if(q.Equals(quest)) {
						keep = false;
					}

					if(q.Is_completed) {
						quest = q;
						if(!quest_icon.IsNull()) {
							if(quest.Quest_id[0] == 'Q') {
								quest_icon.SetQuestIcon("quest_04");
							}

							else if(quest.Quest_id[0] == 'D') {
								quest_icon.SetQuestIcon("quest_02");
							}

							else {
								quest_icon.SetQuestIcon("quest_03");
							}
						}
						achievement.SetText(quest.Quest_detail);
						achievement.SetActiveEx(true);
						achieve_icon.SetActiveEx(true);
						buttons.GetButton("complete_btn").SetActiveEx(true);

						return;
					}
				}

				if(keep) {
					setRandomAchievement();
				}
			}
		});
	}

	private void Refresh() {
		if (Net.Instance == null) {
			return;
		}
		MsgLord lord = Net.Instance.GetLord ();
		if (lord == null) {
			return;
		}
		this.lordName.SetText(lord.Name);
		this.lordLevel.SetNumber(lord.Villains_level);

		// The left icon grid is rebuilt from scratch on every refresh. Package groups come first,
		// then the other cells in the order they are added below.
		List<LeftIconGridCellData> list = new List<LeftIconGridCellData> ();

		InitPackageBtn (list);
		if (boosterTimer != null) {
			// A booster cell is added only when the lord has an active booster or fever and the
			// scene has a booster timer.
			if (lord.Boosters.Count > 0 || lord.Alert.Fevers.Count > 0) {
				list.Add (new LeftIconGridCellData (0));
			}
		}

		if (Net.Instance.IsUnlocked ("area_event")) {
			// One cell is added per event area id, each cell carrying that id.
			foreach(string evnet_area_id in Net.Instance.GetSetting().Event_area_ids) {
				list.Add(new LeftIconGridCellData(1225, null, evnet_area_id));
			}
		}
		if(Net.Instance.IsUnlocked("attend_popup") && Net.Instance.GetSetting().Has_newbie_attend_info) {
			list.Add (new LeftIconGridCellData(7));
		}
		
		// 호위 상인 (이벤트 종료시까지 항시 생성)
		list.Add(new LeftIconGridCellData(5));
		// 건물 수리 상태 확인하기
		if(btn_elixer != null) {
			var broken_builings = Net.Instance.GetLord().Alert.Broken_buildings;
			if(broken_builings.IsNotEmpty()) {
				list.Add(new LeftIconGridCellData(2));
			}
		}

		TimerData peace_time = lord.GetPeaceTimer();
		if(!peace_time.IsOver()) {
			list.Add(new LeftIconGridCellData(1));
		}

		left_grid.SetModel(this, list);

		MsgHero head = Net.Instance.GetHeroes().GetHero(lord.Head_hero_id);
		// The head hero thumbnail appears only after the head hero has been changed at least once.
		// Until then, the "not set" placeholder is shown instead.
		if (Net.Instance.GetHeadHeroChanged() >= 1) {
			this.lordIcon.gameObject.SetActiveEx(true);
			this.lordIcon.SetHeroThumbnail(head);
			this.lordNotSet.SetActiveEx(false);
		}
		else {
			this.lordIcon.Clear();
			this.lordIcon.gameObject.SetActiveEx(false);
			this.lordNotSet.SetActiveEx(true);
		}
		goldLabel.SetResourceSimple(lord.Gold);
		foodLabel.SetResourceSimple(lord.Food);

		// Fame is shown relative to the previous level's threshold. Example: fame 1500 and max
		// 3000, with the reward for Level-1 having Fame_max 1000, gives a bar of 500/2000. When no
		// reward matches, the raw values are used.
		int fame = lord.Villains_fame;
		int fame_max = lord.Villains_fame_max;
		List<MsgVillainsLevelReward> reward_list = Net.Instance.GetSetting().Villains_level_reward;
		foreach(var reward in reward_list) {
			if(reward.Level == lord.Level-1) {
				fame -= reward.Fame_max;
				fame_max -= reward.Fame_max;
				break;
			}
		}

		xpSlider.SetValue(fame, fame_max);
		runeCount.SetResourceSimple(lord.Rune);
		// The NGUI color markup turns the count green when morale is at or above its maximum.
		// Example: 50/50 is wrapped in [00ff00], while 30/50 is wrapped in [ffffff].
		moraleCount.SetText("[{0}]{1:N0}[-]/{2:N0}", lord.Morale >= lord.Morale_max?"00ff00":"ffffff", lord.Morale, lord.Morale_max);

		bool is_attedance_visible = false;
		if(Net.Instance.IsUnlocked("attend_popup")) {
			is_attedance_visible = true;
		}
		
		buttons.GetButton("attedance_btn").SetButtonActive(is_attedance_visible, true);
		if(!isFree.IsNull()) {
			// The free marker shows when any pick has a free reset time set and at least one free
			// pick left. It is updated only when the shop-info callback runs.
			Net.Instance.GetShopInfo(delegate(MsgItemShopResponse response){
				bool show = false;
				foreach(var p in response.Picks) {
					if(p.__isset.free_pick_resets_at && p.Remain_free_pick_count > 0) {
						show = true;
						break;
					}
				}
			
				isFree.SetActiveEx(show);
			});
		}
		
		// The featured quest is re-checked only in the city scene, the same as the initial pick in
		// Start.
		if (SceneStack.GetCurrentScene () == "city") {
			setCompleteQuest();
		}

		}

	/// <summary>
	/// Receives the shopevent.chagned payload. A payload that is not a List of MsgShopLabel becomes
	/// null, and SetShopLabels then ignores it.
	/// </summary>
	void RefreshShopInfo(object data) {
		List<MsgShopLabel> labels = data as List<MsgShopLabel>;
		SetShopLabels(labels);
	}

	/// <summary>
	/// Keeps the first two labels with distinct Label text, in input order. Example: A, A, B, C
	/// gives A, B. During the initial tutorial nothing is added, so the grid gets an empty list.
	/// </summary>
	void SetShopLabels(List<MsgShopLabel> labels) {
		if (labels == null) {
			return;
		}

		List<MsgShopLabel> sort_label_list = new List<MsgShopLabel> ();
		foreach(var l in labels) {
			bool is_add = true;
			foreach(var sort_l in sort_label_list) {
				if(sort_l.Label == l.Label) {
					is_add = false;
				}
			}

			if (is_add && !Singleton<TutorialManager>.Instance.IsInitialTutorial()) {
				sort_label_list.Add(l);
			}

			if(sort_label_list.GetCount() == 2) {
				break;
			}
		}

		grid_label.SetModel(this, sort_label_list);

	}

	/// <summary>
	/// A value at or above max turns the label green with no effect. Otherwise the label is white
	/// with a black shadow.
	/// </summary>
	void SetResourceLabelColor(int val, int max, UILabel label) {
		if (val >= max) {
			label.color = Color.green;
			label.effectStyle = UILabel.Effect.None;
		} else {
			label.color = Color.white;
			label.effectColor = Color.black;
			label.effectStyle = UILabel.Effect.Shadow;
		}
	}

	void OnBooster() {
		BoosterFeverPopup.Open (null);
	}

	void OnQuestBtn() {
		// Quest ids starting with 'Q' open the regular tab. Every other id opens the daily tab.
		if(quest.Quest_id[0] == 'Q') {
			QuestPopup.Open("regular_tab");
		}

		else {
			QuestPopup.Open("daily_tab");
		}
	}

	/// <summary>
	/// Only after the server confirms completion does it show the reward, play the particle and
	/// sound, and pick a new featured quest.
	/// </summary>
	void OnCompleteBtn() {
		if (!quest.IsNull ()) {
			string quest_str = quest.Quest_id;
			Net.Instance.CompleteQuest(quest_str, delegate(MsgQuestCompleteResponse res) {
				CompletePopup.OpenComplete(CompleteType.Reward, quest.Reward);
				if(particle != null) {
					particle.PlayUI();
				}
				
				Singleton<AudioTable>.Instance.Play("QuestPopup.complete");
				setRandomAchievement();
			});
		}
	}

	void OnBackButton() {
		PopupBase popup = (InputListenerStack.Instance.GetStackTop () as PopupBase);
		// if current popup exists, close it firstly
		var backButton = buttons.GetButton ("back_btn");
		// The back button is hidden before acting. CheckPopupMode and CheckPopupCloseMode show it
		// again when a popup is left on top.
		backButton.SetActiveEx (false);
		// Order of precedence: close the top popup, then backCallback, then return to the city
		// from any other scene, and in the city open the quit popup.
		if (popup != null) {
			popup.CloseButton();
		} else if (backCallback != null) { 
			backCallback();
		// if currently city scene is running, quit the game
		} else if (Application.loadedLevelName != "city") {
			TransitionPopup.ChangeScene("city");
		} else {
			QuitPopup.Open();
		}
	}

	private static void OnBuyAp () {
		BuyResourcePopup.Open (NavigatorCondiType.AP);
	}

	void OnInfo() {
		HelpInfoPopup.Open (null, "status");
	}

	void OnBuyMorale () {
		BuyResourcePopup.Open (NavigatorCondiType.MORALE);
	}

	void OnAccount() {
	}

	void OnGold() {
		AccountPopup.Open (AccountPopupTab.resource_tab);
	}

	void OnFood () {
		AccountPopup.Open (AccountPopupTab.resource_tab);
	}

	void OnAP () {
		AccountPopup.Open (AccountPopupTab.morale_tab);
	}

	void OnMorale() {
		AccountPopup.Open (AccountPopupTab.morale_tab);
	}

	void OnShop()
	{
		Net.Instance.GetShopInfo (delegate(MsgItemShopResponse res) {
			ShopPopup.Open (ShopPopupTabs.CARD);
		});
	}
	
	void OnAttendance() {
		AttendancePopup.Open();
	}

	/// <summary>
	/// Static, so other code can open the community page. A "kr" language code selects the Korean
	/// URL, and any other code selects the default URL.
	/// </summary>
	public static void OpenCafe() {
		Application.OpenURL ((LanguagePopup.GetLanguageCode() == "kr") ? Net.Instance.GetSetting().Url_setting.Kr_cafe_url : Net.Instance.GetSetting().Url_setting.Cafe_url);
	}

	void OnReplay() {
		ReplayPopup.Open(null);
	}

	void OnFriend() {
		FacebookFriendPopup.Open();
	}

	void OnRune() {
		Net.Instance.GetShopInfo (delegate(MsgItemShopResponse res) {
			ShopPopup.Open (ShopPopupTabs.RUNE);
		});
	}
	
	void OnMenuPopup() {
		MenuPopup.Open();
	}

	void OnQuestButton() {
		Net.Instance.GetQuests(delegate(MsgQuestListResponse res) {
			QuestPopup.Open();
		});
	}

	void OnSetting() {
		PopupManager.Open<SettingPopup>();
	}

	void OnPeaceButton() {
		AccountPopup.Open (AccountPopupTab.morale_tab);
	}

	void OnPrisonButton() {
		PrisonPopup.Open(0, delegate(PrisonPopup p){
		});
	}

	/// <summary>
	/// help_data may be a MsgBuilding, which opens that building's help. Any other non-null value
	/// is cast to a string and used as a message key.
	/// </summary>
	void OnInfoBtn() {
		if(top_info != null) {
			MsgBuilding building = top_info.help_data as MsgBuilding;
			if(building != null) {
				HelpInfoPopup.Open(building.Type_building);
			}

			else {
				string message = (string)top_info.help_data;
				HelpInfoPopup.Open(null, Message.Get(message));
			}
		}
	}

	/// <summary>
	/// A negative timeBoxLeft means no countdown: only the caption is shown and the reward marker
	/// is hidden. When the countdown has not finished, the marker is cleared and set again by the
	/// timer's completion callback.
	/// </summary>
	void OnDailyRefresh(object o) {
		hist = o as ChatHistory;
		if (hist != null) {
			int next_time = hist.timeBoxLeft;
			if(next_time >= 0) {
				dailyTimer.Init(new TimerData(hist.timeBoxLeft), Message.Get("5518"));
				if(!LocalTime.IsOver(next_time)) {
					// SetTradingShipComplete acts only while the timer object is already active.
					// The timer is activated after these calls, so they have an effect only when
					// it was active before.
					SetTradingShipComplete(false);
					dailyTimer.SetCompleteCallback(delegate { SetTradingShipComplete(true); });
				} else {
					SetTradingShipComplete(true);
				}

				dailyTimer.SetActiveEx(true);
			}

			else {
				dailyTimer.SetActiveEx(true);
				dailyTimer.label.SetText(Message.Get("5518"));
				objDaily.SetActiveEx(false);
			}

		} else {
			dailyTimer.SetActiveEx (false);
		}
	}
	/// <summary>
	/// Shows the reward marker and plays the timer's Animation when complete. Otherwise it hides
	/// the marker and stops the animation.
	/// </summary>
	void SetTradingShipComplete(bool complete) {
		if (dailyTimer == null || !dailyTimer.gameObject.activeSelf) {
			return;
		}
		Animation anim = dailyTimer.GetComponent<Animation> ();
		objDaily.SetActiveEx (complete);
		if (complete) {
			anim.Play ();
		} else {
			anim.Stop ();
		}
	}

	void OnConnectReward() {
		if (dailyTimer == null) {
			Assert.Fail (this, "Null dailyTimer");
			return;
		}
		// Without timer data or a time-box step, the reward popup opens. The reward is claimed
		// directly only when the countdown is over and the timer is visible.
		if (dailyTimer.GetData() == null || Net.Instance.GetTimeBoxStep() == null) {
			ConnectedRewardPopup.Open (hist);
		} else if (dailyTimer.GetData ().IsOver () && dailyTimer.gameObject.activeSelf) {
			Net.Instance.GetDailyReward (delegate(MsgAuthGettimeboxResponse res) {
				String msg = "" ;

				// Item-type rewards use the PRESENT_SEND message. Every other reward type uses
				// SLOT_MACHINE_REWARD.
				if(res.Reward.Type_reward == "CARD" 
				   || res.Reward.Type_reward == "HERO_BOX"
				   || res.Reward.Type_reward == "EQUIP"
				   || res.Reward.Type_reward == "EQUIP_BOX"
				   || res.Reward.Type_reward == "PRISONER"
				   || res.Reward.Type_reward == "PRISONER_BOX"
				   ) {
					msg = Message.Get("PRESENT_SEND");
				} else {
					msg = Message.Get("SLOT_MACHINE_REWARD");
				}
				CompletePopup.OpenComplete (CompleteType.RewardGain, res.Reward, msg);
			});
		} else {
			ConnectedRewardPopup.Open(hist);
		}
	}

	/// <summary>
	/// 유효한 이벤트 상점 ID가 맞는지 체크한후 리턴한다
	/// </summary>
	/// <param name="check_id">Check_identifier.</param>
	public static string GetEventShopId (string check_id) {
		List<MsgShopLabel> labels = Net.Instance.GetShopLabels ();
		for (int i = 0; i < labels.Count; i++) {
			if (check_id == labels[i].Shop_item_id) {
				return labels[i].Label;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the label at index num only if it is first or its Label differs from the entry
	/// before it. Once i passes num, nothing can match. Example: A, A, B with num 1 returns null,
	/// and with num 2 returns B.
	/// </summary>
	MsgShopLabel GetEventShopPriority(int num, List<MsgShopLabel> labels) {
		int i = 0;
		string str = string.Empty;
		foreach (MsgShopLabel label in labels) {
			if (i == num) {
				if (str == string.Empty || str != label.Label) {
					return label;
				}
			}

			str = label.Label;
			i++;
		}
		return null;
	}


	/// <summary>
	/// Handles popup.open_start. The menu panel is layered over the popup's window. HIDE hides the
	/// slide panel and resets the tooltip. BACK_BUTTON, DEV_NOSLIDE and VFC hide the slide panel
	/// and attach the tooltip to the menu panel. The remaining modes show the slide panel above the
	/// menu. The popup's base panel is the tooltip panel when one exists.
	/// </summary>
	void CheckPopupMode() {
		PopupBase popup = (InputListenerStack.Instance.GetStackTop () as PopupBase);
		if (popup != null) {
			if(popup.GetUiMode() != UI_MODE.STAY) {
				modeSwitch.Set(popup.GetUiMode());
				// The back button, hidden by its last tap, closes the popup now on top (not in the first tutorial).
				buttons.GetButton("back_btn").SetActiveEx(!Singleton<TutorialManager>.Instance.IsInitialTutorial());

				menuPanel.SetLayerOver(popup.Window.Panel);
				if(popup.GetUiMode() == UI_MODE.HIDE) {
					slidePanel.SetActiveEx(false);
					popup.SetPanelBase(menuPanel);
					tooltip.Init();
				} else if(popup.GetUiMode() == UI_MODE.BACK_BUTTON || popup.GetUiMode() == UI_MODE.DEV_NOSLIDE || popup.GetUiMode() == TopMenu.UI_MODE.VFC) {
					slidePanel.SetActiveEx(false);
					TooltipSetLayer (menuPanel);
					UIPanel uipanel = tooltip.GetPanel();
					popup.SetPanelBase(uipanel == null? menuPanel : uipanel);
				} else {
					slidePanel.SetLayerOver(menuPanel);
					slidePanel.SetActiveEx(true);
					TooltipSetLayer(slidePanel);
					UIPanel uipanel = tooltip.GetPanel();
					popup.SetPanelBase(uipanel == null? slidePanel : uipanel);
				}

				// Tab-like, shop and dev modes also collapse the slide menu.
				if(popup.GetUiMode() == UI_MODE.TAB_POPUP || popup.GetUiMode() == UI_MODE.TAB_POPUP_RES || popup.GetUiMode() == UI_MODE.SHOP || popup.GetUiMode() == UI_MODE.DEV || popup.GetUiMode() == UI_MODE.DEV_NOSLIDE) {
					SlideMenu sliding = slidePanel.GetComponent<SlideMenu>();
					if(sliding != null) {
						sliding.OnCloseMenu();
					}
				}
			} else {
				// For STAY, the top of the tooltip, slide and menu panels is announced through
				// depth.changed.top. The tooltip panel counts only when its depth exceeds the
				// slide panel's depth.
				UIPanel tooltipPanel = tooltip.GetPanel();
				if(tooltipPanel != null) {
					if(tooltipPanel.depth > slidePanel.depth) {
						EventComponent.SendEvent("depth.changed.top", tooltipPanel);
					} else {
						EventComponent.SendEvent("depth.changed.top", slidePanel);
					}
				} else if(slidePanel.gameObject.activeSelf) {
					EventComponent.SendEvent("depth.changed.top", slidePanel);
				} else {
					EventComponent.SendEvent("depth.changed.top", menuPanel);
				}
			}
		} else {
			// When permanent popup which is not PopupBase is close. Recheck SceneMode
			CheckSceneMode();
		}
	}

	/// <summary>
	/// Handles popup.closed for the popup left on top, using the same layout as CheckPopupMode,
	/// with two differences: VFC takes the slide-panel branch, and STAY does nothing. With no popup
	/// left, the scene decides the mode.
	/// </summary>
	void CheckPopupCloseMode() {
		PopupBase popup = (InputListenerStack.Instance.GetStackTop () as PopupBase);
		if (popup != null) {
			if(popup.GetUiMode() != UI_MODE.STAY) {
				modeSwitch.Set(popup.GetUiMode());
				buttons.GetButton("back_btn").SetActiveEx(!Singleton<TutorialManager>.Instance.IsInitialTutorial());

				menuPanel.SetLayerOver(popup.Window.Panel);
				if(popup.GetUiMode() == UI_MODE.HIDE) {
					slidePanel.SetActiveEx(false);
					popup.SetPanelBase(menuPanel);
					tooltip.Init();
				} else if(popup.GetUiMode() == UI_MODE.BACK_BUTTON || popup.GetUiMode() == UI_MODE.DEV_NOSLIDE) {
					slidePanel.SetActiveEx(false);
					TooltipSetLayer (menuPanel);
					UIPanel uipanel = tooltip.GetPanel();
					popup.SetPanelBase(uipanel == null? menuPanel : uipanel);
				} else {
					slidePanel.SetLayerOver(menuPanel);
					slidePanel.SetActiveEx(true);
					TooltipSetLayer(slidePanel);
					UIPanel uipanel = tooltip.GetPanel();
					popup.SetPanelBase(uipanel == null? slidePanel : uipanel);
				}

				if(popup.GetUiMode() == UI_MODE.TAB_POPUP || popup.GetUiMode() == UI_MODE.TAB_POPUP_RES || popup.GetUiMode() == UI_MODE.SHOP || popup.GetUiMode() == UI_MODE.DEV || popup.GetUiMode() == UI_MODE.DEV_NOSLIDE) {
					SlideMenu sliding = slidePanel.GetComponent<SlideMenu>();
						if(sliding != null) {
							sliding.OnCloseMenu();
						}
				}
			}
		} else {
			CheckSceneMode();
		}
	}

	void BeginIntro(object o) {
		IntroEvent ev = (IntroEvent)o;
	}

	/// <summary>
	/// Runs only when no PopupBase is on top. It forces the slide panel on above the menu and then
	/// picks the mode and slide state from the loaded scene name. Unknown scenes hide the menu.
	/// </summary>
	void CheckSceneMode() {
		PopupBase popup = (InputListenerStack.Instance.GetStackTop () as PopupBase);
		if (popup != null) {
			return;
		}

		slidePanel.SetLayerOver (menuPanel);
		slidePanel.SetActiveEx (true);
		string scene = Application.loadedLevelName;
		SlideMenu sliding = slidePanel.GetComponent<SlideMenu>();
		if (scene == "city") {
			modeSwitch.Set (UI_MODE.CITY);
			if (sliding != null) {
				sliding.OnOpenMenu();
			}
		} else if (scene == "colosseum") {
			modeSwitch.Set (UI_MODE.COLOSSEUM);
			if(sliding != null) {
				sliding.OnOpenMenu();
			}
		} else if (scene == "portal") {
			modeSwitch.Set (UI_MODE.WORLD_MAP);
			if(sliding != null) {
				sliding.OnCloseMenu();
			}
		} else if (scene == "explore") {
			modeSwitch.Set (UI_MODE.EXPLORE);
			// In explore, the back button is the way out, so it is shown except during the initial
			// tutorial.
			buttons.GetButton ("back_btn").SetActiveEx (!Singleton<TutorialManager>.Instance.IsInitialTutorial ());
			if(sliding != null) {
				sliding.OnCloseMenu();
			}
		} else if (scene == "explore_map") {
			modeSwitch.Set (UI_MODE.EXPLORE_MAP);
			if(sliding != null) {
				sliding.OnCloseMenu();
			}
		} else if (scene == "tower" || scene == "den") {
			modeSwitch.Set (UI_MODE.EXPLORE);
			if(sliding != null) {
				sliding.OnOpenMenu();
			}
		} else {
			modeSwitch.Set(UI_MODE.HIDE);
		}
	}

	TopMenuInfo top_info;
	/// <summary>
	/// A payload that is not a TopMenuInfo clears top_info and leaves the labels as they were.
	/// </summary>
	void SetPopupInfo (object o) {
		top_info = o as TopMenuInfo;
		if (top_info != null) {
			labelTitle.SetText(top_info.title);
			if (StringEx.IsNotEmpty(top_info.sub) || StringEx.IsNotEmpty(top_info.tooltip_name) ) {
				labelSubTitle.SetText(top_info.sub);
				// With a subtitle or tooltip, the info button sits at 417. Otherwise it follows
				// the title, clamped to 417. Example: a title width of 180 gives 350, and a width
				// of 300 gives 470, which is clamped to 417.
				info_btn.transform.SetLocalPositionX(417f);
			}
			else {
				labelSubTitle.SetText(string.Empty);
				float move_pos = 170f + labelTitle.width;
				if(move_pos > 417f) {
					move_pos = 417f;
				}
				info_btn.transform.SetLocalPositionX(move_pos);
			}

			if (StringEx.IsNotEmpty(top_info.tooltip_name)) {
				tooltip.Load(top_info.tooltip_name, slidePanel);
			} else {
				tooltip.Init();
			}
			
			// The info button is visible only while there is help data for OnInfoBtn to open.
			if(top_info.help_data != null) {
				buttons.GetButton("info_btn").SetActiveEx(true);
			}
			else {
				buttons.GetButton("info_btn").SetActiveEx(false);
			}
		} else {
			top_info = null;
		}
	}

	void TooltipSetLayer (UIPanel panel) {
		if (tooltip != null) {
			tooltip.SetLayer(panel);
		}
	}

	List<UIButton> topButtons;
	/// <summary>
	/// The button list is built once, on first call, and holds only the shop button. A button is
	/// enabled when the tutorial has unlocked its GameObject name, or whenever TestConf.TUTORIAL is
	/// false.
	/// </summary>
	void UnlockButtons () {
		if (topButtons == null) {
			topButtons = new List<UIButton> ();
			topButtons.Add (buttons.GetButton ("shop_btn"));
		}
		 for (int i = 0; i < topButtons.Count; i++) {
			if(topButtons[i] != null)
				topButtons[i].isEnabled = Singleton<TutorialManager>.Instance.IsUnlocked (topButtons[i].name) || !TestConf.TUTORIAL;
		}
	}

	/// <summary>
	/// Callable from the component's context menu in the editor. It hides the elixir button and
	/// switches the chat line to icon-only display.
	/// </summary>
	[ContextMenu("ExploreScene")]
	public void SetExploreButtons () {
		var btns = GetComponent<ButtonHandler> ();
		btns.InitButtons ();
		var quest_btn = btns.GetButton (BottomButton.QUEST);
		btn_elixer.SetActiveEx (false);
		var chat = GetComponentInChildren<ChatLineView>();
		if (chat != null) {
			chat.isIconOnly = true;
		}
	}


	/// <summary>
	/// Unity calls this after a scene load, so the mode follows the new scene even when no popup
	/// event fires.
	/// </summary>
	void OnLevelWasLoaded () {
		CheckSceneMode ();
	}

	/// <summary>
	/// Adds one cell per distinct Hud_package_group, carrying the first package seen in that group.
	/// Packages with a null group get no cell.
	/// </summary>
	void InitPackageBtn(List<LeftIconGridCellData> list) {
		List<MsgPackPopup> group_list = new List<MsgPackPopup> ();
		List<MsgPackPopup> package_list = Net.Instance.GetPackage ();
		foreach (MsgPackPopup pack in package_list) {
			if (pack.Hud_package_group != null) {
				bool is_first = true;
				foreach (MsgPackPopup group in group_list) {
					if(pack.Hud_package_group == group.Hud_package_group) {
						is_first = false;
						break;
					}
				}

				if(is_first) {
					group_list.Add (pack);
					list.Add (new LeftIconGridCellData(4, pack));
				}
			}
		}
	}
}
