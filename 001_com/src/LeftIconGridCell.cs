/*
 * Lazy-grid cell that shows at most one HUD icon, chosen by its data's activeObjNumber. The icon
 * is a booster, the peace timer, the wall elixir, prison, mastery, the newbie event, the Christmas
 * dungeon, or a package prefab downloaded per group. InitData wires the callbacks and fetches the
 * prison list, retrying once and then leaving the scene. InitCell hides everything and enables one
 * icon. Prison data also arms a persuade timer based on the cached PERSUADE task and the VIP free
 * time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;
using com.evlalix.effect;
using valvanor.util;

public class LeftIconGridCell : valvanor.ngui.UILazyGridCell {
	public const string PACKAGE_ICON_URL = "${CDN}/res/ui/icon/icon_{0}.asset";

	public UIButton booster_btn;
	public TimerBar peaceTimer;
	public UIButton btn_elixer;
	public UIButton prison_btn;

	public UIButton christmas_btn;

	public UIButton mastery_btn;

	public UIButton newbie_btn;

	public ParticleLoader effect;
	public UILabel prisonerCount;
	public GameObject boosterNew;
	public TimerBar boosterTimer;
	public ButtonHandler buttons;
	public UILabel DungeonLabel;
	/// <summary>
	/// Created by SetPrisonPersuade on this cell's GameObject the first time it is needed, then
	/// reused.
	/// </summary>
	private TimerControl pursuadeTimer;

	LeftIconGridCellData data;
	private int prisoner_count;
	private string group_id;
	private GameObject objBtn;

	public UIButton package_btn;
	private bool prefLoad = false; //프리팹 로드여부
	/// <summary>
	/// Group whose prefab download was last started; PackageLoad compares it with group_id to
	/// detect a change of group.
	/// </summary>
	private string loadedGroupId;

	/// <summary>
	/// The listener is held only while the cell is enabled.
	/// </summary>
	void OnEnable() {
		EventComponent.RegisterListener ("lord.changed", Refresh);
	}

	void OnDisable() {
		EventComponent.DeregisterListener ("lord.changed", Refresh);
	}


	protected override void InitData(object val) {
		this.data = val as LeftIconGridCellData;
		booster_btn.SetCallback(OnBooster, false);
		buttons.SetCallback("peace_btn", OnPeace);
		btn_elixer.SetCallback(() => {
			DevWallPopup.Open(BuildingId.WALL);
		}, false);
		// On failure the prison list is requested once more, and a second failure leaves through
		// ExitScene.
		Net.Instance.GetPrison((MsgPrisonListResponse res) => {
			prisoner_count = res.Prisoners.Count;
			prisonerCount.SetText (string.Format ("{0} / {1}", res.Prisoners.Count, res.Prisoner_max));
			SetPrisonPersuade();

		}, delegate(int errorCode, string msg, string mc) {
			Net.Instance.GetPrison((MsgPrisonListResponse res) => {
				prisoner_count = res.Prisoners.Count;
				prisonerCount.SetText (string.Format ("{0} / {1}", res.Prisoners.Count, res.Prisoner_max));
				SetPrisonPersuade();
			}, delegate (int errorCode2, string msg2, string mc2) {
				ExitScene ();
			});
		});
		prison_btn.SetCallback(OnPrison, false);
		package_btn.SetCallback(OnPackage,false);

		//Christmas Event
		if(!christmas_btn.IsNull())
		{
			christmas_btn.SetCallback(OnChristmas, false);
			// The label text depends on whether the data's area is the Christmas area.
			DungeonLabel.SetText(data.area_id == "CHRISTMAS" ? Message.Get ("8129") : Message.Get ("8227"));
		}

		if(!mastery_btn.IsNull()) {
			mastery_btn.SetCallback (OnMastery, false);
		}

		if (!newbie_btn.IsNull ()) {
			newbie_btn.SetCallback (OnNewbie, false);
		}
	}

	protected override void InitCell() {
		booster_btn.SetActiveEx (false);
		peaceTimer.SetActiveEx (false);
		btn_elixer.SetActiveEx (false);
		prison_btn.SetActiveEx (false);
		package_btn.SetActiveEx (false);
		if (objBtn != null) {
			objBtn.SetActiveEx (false);
		}
		group_id = null;

		if(!christmas_btn.IsNull()) {
			christmas_btn.SetActiveEx (false);
		}
		if (!newbie_btn.IsNull ()) {
			newbie_btn.SetActiveEx (false);
		}

		if(!mastery_btn.IsNull()) {
			mastery_btn.SetActiveEx (false);
		}
		
		// Values 4, 6 and any other unmatched number fall through to the package branch, as do 5
		// or 7 when their button is missing. That branch reads data.popup, so such data needs a
		// popup.
		if(data.activeObjNumber == 0) {
			booster_btn.SetActiveEx(true);
			SetBooster();
		} else if(data.activeObjNumber == 1) {
			peaceTimer.SetActiveEx(true);
			SetPeaceTimer();
		} else if(data.activeObjNumber == 2) {
			btn_elixer.SetActiveEx(true);
		} else if(data.activeObjNumber == 3) {
			prison_btn.SetActiveEx(true);
		} else if(data.activeObjNumber == 5 && !mastery_btn.IsNull()) {
			mastery_btn.SetActiveEx(true);
			// A locked mastery button stays visible but is grey in every state; OnMastery then
			// shows a notice instead of opening the popup.
			if(!Net.Instance.IsUnlocked("mastery")) {
				mastery_btn.defaultColor = Color.gray;
				mastery_btn.pressed = Color.gray;
				mastery_btn.hover = Color.gray;
				mastery_btn.UpdateColor(true);
			}
			
		} else if (data.activeObjNumber == 7 && !newbie_btn.IsNull()) {//new hero event
			newbie_btn.SetActiveEx(true);
		}
		else if(data.activeObjNumber == 1225)
		{
			christmas_btn.SetActiveEx(true);
		} else{
			group_id = data.popup.Hud_package_group;
			PackageLoad ();
		}
	}

	void SetBooster() {
		MsgLord lord = Net.Instance.GetLord();
		if(lord == null) {
			return;
		}
		if(lord.Alert.Fevers.Count > 0) {
			this.effect.SetActiveEx (true);
			this.effect.PlayUISafe(1);
		}
		// When both a booster and a fever exist, the one with the smaller Expires_in drives the
		// timer. For example, 300 against 600 uses the booster's timer.
		boosterTimer.SetActiveEx(false);
		if(boosterTimer != null){
			if(lord.Boosters.Count > 0 || lord.Alert.Fevers.Count > 0){
				MsgBooster booster = RightMenu.IsBooster();
				MsgFever fever = RightMenu.IsFever();
				if(booster != null || fever != null){
					if(booster != null && fever != null){
						if(booster.Expires_in < fever.Expires_in){
							boosterTimer.Init(booster.GetTimer(), string.Empty);
						}else{
							boosterTimer.Init(new TimerData(fever.Expires_in), string.Empty);
						}
					}else if(booster != null){
						boosterTimer.Init(booster.GetTimer(), string.Empty);
					}else if(fever != null){
						boosterTimer.Init(new TimerData(fever.Expires_in), string.Empty);
					}
				}	
			}
		}
	}

	void OnNewbie() {
		NewbieAttendancePopup.Open ();
	}

	void OnMastery() {
		if (Net.Instance.IsUnlocked ("mastery")) {
			MasteryPopup.Open ();
		} else {
			Notice.ShowNotice ("8132");
		}
	}

	void OnChristmas()
	{
		// The normal explore map is entered first, and the event area is entered only after the
		// scene change completes.
		Net.Instance.EnterExploreMap("NORMAL", EnterExploreMap, null);
	}

	private void EnterExploreMap(MsgLandIndex2Response res)
	{
		TransitionPopup.ChangeScene("explore_map",true, delegate {
			Net.Instance.GetExploreArea(data.area_id, delegate(MsgAreaSimple r) {
				string id = data.area_id;
				bool isTutoring = TutorialTrigger.current != null && TutorialTrigger.current.IsActive();
				bool enterArea = true;
				// An event area with zero tickets is not entered and a message popup is shown
				// instead; an area without event info is always entered.
				if (r.Event_info != null) {
					if (r.Event_info.Ticket == 0) {
						enterArea = false;
					}
				}
				if (enterArea) {
					FindObjectOfType<ExploreMapScene>().EnterArea(id);
				} else {
					TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("4962"), null);
				}
			});
		});
	}

	public void PackageLoad() {
		// Guarded so the package prefab is downloaded and instantiated only once per group for this
		// cell, even if InitCell runs again.
		if(prefLoad && loadedGroupId != group_id) {
			prefLoad = false;
			if (objBtn != null) {
				GameObject.Destroy(objBtn);
				objBtn = null;
			}
		}
		if(prefLoad == false) {
			prefLoad = true;
			loadedGroupId = group_id;
			string requested = group_id;
			string sLocation = "res/download/package/";

			Cdn.Cache.GetAsset<GameObject>("${CDN}/" + sLocation + group_id + ".pref", (GameObject o) => {
				// The download result is dropped if another group was requested meanwhile or a
				// prefab already exists, so a stale download cannot attach.
				if(o!=null && requested == loadedGroupId && objBtn == null) {
					objBtn = o.InstantiateEx<GameObject>(this.transform);
					if (objBtn!=null) {
						// The prefab is visible only if the cell still wants this group.
						objBtn.SetActiveEx(requested == group_id);
						objBtn.SetLayer(gameObject.layer);
					}
				}
			}, false);
		} else if (objBtn != null) {
			objBtn.SetActiveEx(true);
		}
	}

	//HUD op Package
	void OnPackage() {
		List<MsgPackPopup> list = new List<MsgPackPopup>();

		// Collects every package popup in this cell's group; the popup's callback does nothing.
		foreach (var i in Net.Instance.GetPackage()) {
			if (i.Hud_package_group == group_id) {
				list.Add(i);
			}
		}

		PackagePopup.OpenAll (list, (p) => {
		});
	}

	void SetPeaceTimer() {
		MsgLord lord = Net.Instance.GetLord();
		if(lord == null) {
			return;
		}
		TimerData peace = lord.GetPeaceTimer();
		peaceTimer.Init(peace, null);
		// On completion the timer re-reads the lord's peace timer and re-initialises itself.
		peaceTimer.SetCompleteCallback(SetPeaceTimer);
	}

	void OnBooster() {
		BoosterFeverPopup.Open();
	}

	void OnPeace() {
		AccountPopup.Open (AccountPopupTab.morale_tab);
	}

	void OnPrison() {
		// With prisoners present, the cached prison data is invalidated before the popup opens.
		// The popup's callback refetches the list with the same retry-once-then-exit pattern as
		// InitData.
		if (prisoner_count > 0) {
			Net.Instance.InvalidatePrison ();
		}
		PrisonPopup.Open(prisoner_count, (PrisonPopup p) => {
			Net.Instance.GetPrison((MsgPrisonListResponse res) => {
				prisoner_count = res.Prisoners.Count;
				prisonerCount.SetText (string.Format ("{0} / {1}", res.Prisoners.Count, res.Prisoner_max));
				SetPrisonPersuade();
			}, delegate(int errorCode, string msg, string mc) {
				Net.Instance.GetPrison((MsgPrisonListResponse res) => {
					prisoner_count = res.Prisoners.Count;
					prisonerCount.SetText (string.Format ("{0} / {1}", res.Prisoners.Count, res.Prisoner_max));
					SetPrisonPersuade();
				}, delegate (int errorCode2, string msg2, string mc2) {
					ExitScene ();
				});
			});
		});
	}

	void SetPrisonPersuade(){
		TaskMap taskMap = Net.Instance.GetCachedTasks();
		MsgTask task = taskMap.GetHeroTaskType("PERSUADE");
		if(task != null) {
			if(LocalTime.GetTaskTimer(task).IsOver()){
				OnPrisonerNew();
			}else{
				// Remaining ticks become seconds, minus the VIP free time given in minutes. For
				// example, 900 s left with Free_time 5 gives 600 s. A result of zero or less
				// counts as done.
				long seconds = LocalTime.GetTaskTimer(task).GetTimeLeftTick() / TimeSpan.TicksPerSecond;
				MsgVip vip = Net.Instance.GetVip();
				seconds -= vip.Free_time * 60;
				if(seconds <= 0){
					OnPrisonerNew();
				}else{
					// One TimerControl per cell is reused, and its duration is reset on each call.
					if(pursuadeTimer == null){
						pursuadeTimer = TimerControl.CreateTimer(gameObject, OnPrisonerNew, seconds);
					} else {
						pursuadeTimer.Set(seconds, OnPrisonerNew);
					}
					pursuadeTimer.Begin();
				}	
			}
		}
	}

	private void OnPrisonerNew(){
		if(pursuadeTimer != null)
			pursuadeTimer.Stop();
	}
	void ExitScene() {
		ExitScene ("explore_map");
	}
	/// <summary>
	/// Clears the explore spawn for the current field, retrying once on error; the scene change
	/// happens on success or after either failure.
	/// </summary>
	void ExitScene(object scene, Action callback = null) {
		Net.Instance.ClearExploreSpawn (ExploreScene.fieldId, null, null,
			(MsgLandPioneerResponse res) => {
				TransitionPopup.ChangeScene(scene, true, callback);
			}, (int c, string m, string mc) => {
				// if request error, just exit
				Net.Instance.ClearExploreSpawn (ExploreScene.fieldId, null, null,
					(MsgLandPioneerResponse res) => {
						TransitionPopup.ChangeScene(scene, true, callback);
					}, (int c2, string m2, string mc2) => {
						TransitionPopup.ChangeScene(scene, true, callback);
					});
			});
	}
}
