/*
 * Shows one city building's panel: its name and level, a development bar, a grid of action cells
 * chosen per city, and a mission quest section. GetContents chains two requests, tasks and then
 * the mission quest. Each request has a failure fallback (cached tasks, or no quest), so the open
 * callback still runs. SetContents builds the grid and then calls MissionChange. MissionChange
 * runs again when the task or quest events fire, and those listeners exist only between OnEnable
 * and OnDisable.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;

[UnityEngine.RequireComponent(typeof(UIWindow))]
public class CityInfoPopup : PopupBase {
	#region MonoBehaviour Methods
	/// <summary>
	/// Set from the seed in GetContents. buildings[0] is the main building. buildings[1] is read
	/// for the trap cell and for the guardian's help page.
	/// </summary>
	private CityId city_id;

	/// <summary>
	/// Null means the mission section stays hidden. It is reset on enable, by the clear event, and
	/// when the fetch fails.
	/// </summary>
	private MsgMissionQuest mission_quest;
	public UILabel labelName;
	public valvanor.ngui.UIGridLayout grid;
	public UIButton btnInfo;
	public UIProgressBar barDev;
	public UILabel labelDev;
	public UnityEngine.GameObject mission_obj;
	public UIButton btnMission;
	public UIButton btnMissionStarted;
	public UIButton btnMissionOk;
	public UILabel labelName_mission;
	public UILabel labelDesc_mission;
	public TimerBar timer;
	public UnityEngine.GameObject timerInfo;
	public valvanor.scene.ObjSwitch statusSwitch;
	public UnityEngine.Animation animScroll;
	public com.evlalix.effect.ParticleLoader particle;
	public TaskMap taskMap;

	/// <summary>
	/// Lists the cells each city shows, in order. Indexing a city that is not a key here throws
	/// KeyNotFoundException in SetContents.
	/// </summary>
	private Dictionary<CityId, List<eCityButton>> buttonMap = new Dictionary<CityId, List<eCityButton>> {
		{CityId.palace, new List<eCityButton>{eCityButton.E_BOSS, eCityButton.E_DEV, eCityButton.E_EXPAND}},
		{CityId.council, new List<eCityButton>{eCityButton.E_DEV}},
		{CityId.knight, new List<eCityButton>{eCityButton.E_TRAIN, eCityButton.E_DEV }},
		{CityId.prison, new List<eCityButton>{eCityButton.E_PRISON, eCityButton.E_DEV, eCityButton.E_EXPAND}},
		{CityId.guardian, new List<eCityButton>{eCityButton.E_WALL, eCityButton.E_TRAP}},
		{CityId.square, new List<eCityButton>{eCityButton.E_VISITOR, eCityButton.E_DEV}},
		{CityId.warehouse, new List<eCityButton>{eCityButton.E_DEV}},
		{CityId.farm, new List<eCityButton>{eCityButton.E_DEV}},
		{CityId.fishing, new List<eCityButton>{eCityButton.E_DEV}},
		{CityId.ranch, new List<eCityButton>{eCityButton.E_DEV}},
		{CityId.market, new List<eCityButton>{eCityButton.E_DEV}},
		{CityId.goldmine, new List<eCityButton>{eCityButton.E_DEV}},
		{CityId.lab, new List<eCityButton>{eCityButton.E_LAB, eCityButton.E_DEV}},
		{CityId.barrack, new List<eCityButton>{eCityButton.E_BARRACK, eCityButton.E_DEV}}
	};

	protected override void Init(UIWindow window) {
		// Both the mission button and its ok button start the quest.
		btnMission.SetCallback(OnMission, false);
		btnMissionOk.SetCallback(OnMission, false);
		btnInfo.SetCallback(OnHelp, false);
		btnMissionStarted.SetCallback(OnQuestOpen, false);
	}

	protected override void PreOpen() {
		mission_obj.SetActiveEx(false);
	}

	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}

	protected override void SetContentsLazy() {
	}

	public void OnEnable() {
		EventComponent.RegisterListener("task.changed", RefreshData);
		EventComponent.RegisterListener("mission_quest.chagned", RefreshData);
		EventComponent.RegisterListener("mission_quest.clear", ClearMission);
		// Clearing here keeps a quest from an earlier opening from showing before GetContents
		// fetches again.
		mission_quest = null;
	}

	public void OnDisable() {
		EventComponent.DeregisterListener("task.changed", RefreshData);
		EventComponent.DeregisterListener("mission_quest.chagned", RefreshData);
		EventComponent.DeregisterListener("mission_quest.clear", ClearMission);
	}

	protected override void GetContents(object seed, Action callback) {
		city_id = seed as CityId;
		Net.Instance.GetTasks(t => {
			taskMap = t;
			GetMissionQuest(callback);
		}, (c, mn, mc) => {
			taskMap = Net.Instance.GetCachedTasks();
			GetMissionQuest(callback);
		});
	}

	void GetMissionQuest(Action callback) {
		Net.Instance.GetMissionQuest(res => {
			mission_quest = res.Mission_quest;
			callback.Call();
		}, (c, mn, mc) => {
			mission_quest = null;
			callback.Call();
		});
	}

	protected override void SetContents() {
		mission_obj.SetActiveEx(false);
		timerInfo.SetActiveEx(false);
		var cur = Net.Instance.GetBuilding(city_id.buildings[0]);
		// The guardian has no level in its title and no development bar.
		if(city_id == CityId.guardian) {
			labelName.SetText("{0}", city_id.GetCityName());
			barDev.gameObject.SetActive(false);
		}else {
			labelName.SetText("{0}  Lv.{1}", city_id.GetCityName(), cur.Level);
			barDev.gameObject.SetActive(true);
			barDev.SetValue(cur.Dp_pct);	// base char = 100
		}
		
		// The key comes from the city's string form upper-cased, so a city that prints as "farm"
		// reads "FARM_BAR_S".
		labelDev.SetText(Message.Get(string.Format("{0}_BAR_S", city_id.ToString()).ToUpper()));

		List<CityPopupCellData> data = new List<CityPopupCellData>();
		List<eCityButton> buttons = buttonMap[city_id];
		foreach(eCityButton b in buttons) {
			// Only the trap cell uses the second building; for the guardian, the wall cell gets
			// buildings[0] and the trap cell gets buildings[1].
			MsgBuilding building = b != eCityButton.E_TRAP ? cur : Net.Instance.GetBuilding(city_id.buildings[1]);
			data.Add(new CityPopupCellData(city_id, building, b));
		}
		grid.SetModel(this, data);

		MissionChange();
	}

	private void ClearMission() {
		mission_quest = null;
		MissionChange();
	}
	/// <summary>
	/// Hidden first, then shown only when a quest exists and its building type equals this city's
	/// main building.
	/// </summary>
	private void MissionChange() {
		var cur = Net.Instance.GetBuilding(city_id.buildings[0]);
		mission_obj.SetActiveEx(false);
		if(mission_quest == null) {
			return;
		}else if(BuildingId.ParseEx(mission_quest.Mission_quest_simple.Type_building) != cur.Type_building) {
			return;
		}
		
		mission_obj.SetActiveEx(true);
		statusSwitch.Set(mission_quest.Mission_quest_simple.Type_status);
		if(mission_quest.Mission_quest_simple.Type_status == "STARTED") {
			// With a total time the timer bar counts down from the remaining time; otherwise the
			// timer is hidden and the info object is shown instead.
			if(mission_quest.Mission_quest_simple.__isset.total_time) {
				timerInfo.SetActiveEx(false);
				timer.Init(new TimerData(mission_quest.Mission_quest_simple.Total_time, mission_quest.Mission_quest_simple.Remain_time));
			}else {
				timerInfo.SetActiveEx(true);
				timer.gameObject.SetActive(false);
			}
			
			labelName_mission.SetText(Message.Get("1149"));
			mission_obj.transform.SetLocalScale(new UnityEngine.Vector3(1f, 1f));
		}else if(mission_quest.Mission_quest_simple.Type_status == "FINISHED") {
			labelName_mission.SetText(Message.Get("1150"));
			mission_obj.transform.SetLocalScale(new UnityEngine.Vector3(1f, 1f));
		}else {
			// For any status other than STARTED or FINISHED, the scroll animation replays from the
			// start, and when it ends the panel is set to full scale and the particle plays.
			labelName_mission.SetText(Message.Get("QUEST"));
			mission_obj.SetActiveEx(true);
			animScroll.Rewind();
			animScroll.PlayEx(s => {
				mission_obj.transform.SetLocalScale(new UnityEngine.Vector3(1f, 1f, 1f));
				particle.Play();
			});
		}
		labelDesc_mission.SetText(mission_quest.Title);
	}

	private void RefreshData() {
		Net.Instance.GetTasks(t => {
			taskMap = t;
			// The full quest is fetched only when a simple quest is cached; otherwise the section
			// is cleared.
			if(Net.Instance.GetMissionQuestSimple() != null) {
				Net.Instance.GetMissionQuest(res => {
					mission_quest = res.Mission_quest;
					MissionChange();
				});
			}else {
				mission_quest = null;
				MissionChange();
			}
		});
	}

	public void OnMission() {
		// The popup closes only once the quest player calls back.
		Singleton<MissionQuestPlayer>.Instance.StartMissionQuest(mission_quest, () => {
			Close();
		});
	}

	public void OnHelp() {
		// Help opens for the main building, except for the guardian, which uses its second
		// building.
		var m = Net.Instance.GetBuilding(city_id.buildings[0]);
		if(city_id == CityId.guardian) {
			m = Net.Instance.GetBuilding(city_id.buildings[1]);
		}
		HelpInfoPopup.Open(city_id == null ? null : m.Type_building);
	}

	private void OnQuestOpen() {
		QuestPopup.Open(QuestPopup.TAB_MISSION);
	}

	protected override void PostClose() {
		// Every close raises this event.
		EventComponent.SendEvent("trade.added");
	}

	#endregion

	#region IFocus Implementations
	protected override void OnFocusImpl(bool focus, object triggerObj) {
		
	}

	#endregion
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.RESOURCE_POPUP;
	}

	#region statics
	public static void Open(CityId city_id, Action<CityInfoPopup> callback=null) {
		PopupManager.Open<CityInfoPopup>(city_id, callback);
	}
	#endregion
}
