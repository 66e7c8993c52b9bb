/*
 * Renders one button of a city building menu and decides what a tap does. InitCell reads a
 * CityPopupCellData and picks the icon and caption by button kind. For kinds with tasks, it looks
 * up a running task in the container CityInfoPopup's taskMap, and _SetTaskBtn shows it as busy
 * with a hero thumbnail and a timer. A task that IsFreeDone is kept in complete_task, and
 * OnBtnClick then completes it through Net instead of opening the building's popup. Completion
 * callbacks send an analytics event where applicable and call Refresh, and every popup opened by
 * OpenPopup closes the CityInfoPopup in its open callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

public class CityPopupCell : UIGridCell {
	public UIButton btn;
	public UISprite sprIcon;
	public UILabel labelDesc;
	public ObjSwitch statusSwitch;
	public UIGridLayout gridCost;
	public GameObject develope_hero;
	public UISprite taskIcon;
	public TimerBar taskBar;
	public GameObject free_obj;
	public GameObject new_obj;
	public GameObject objRepair;
	public UIProgressBar barRepair;
	public UILabel labelDurability;
	/// <summary>
	/// Set by InitCell and read by OpenPopup to pick which popup to open.
	/// </summary>
	CityPopupCellData cell;
	TaskMap taskMap;
	/// <summary>
	/// Non-null only while the shown task can be completed without waiting, which makes OnBtnClick
	/// complete it instead of opening a popup.
	/// </summary>
	MsgTask complete_task;
	/// <summary>
	/// Every indicator and complete_task are reset first, so only the task found below decides the
	/// busy state and the tap action; without this, a cell initialized again would keep the
	/// previous task's badge and tap behaviour.
	/// </summary>
	protected override void InitCell(object val) {
		cell = val as CityPopupCellData;
		taskMap = GetContainer<CityInfoPopup>().taskMap;
		statusSwitch.Set(DevStatus.Idle);
		free_obj.SetActiveEx(false);
		new_obj.SetActiveEx(false);
		objRepair.SetActiveEx(false);
		btn.SetCallback(OnBtnClick);
		gridCost.Clear();
		complete_task = null;

		switch(cell.eBtn){
		case eCityButton.E_DEV:               //建筑升级
			sprIcon.spriteName = "icon_develop";
			labelDesc.SetText(Message.Get("DEVELOP"));
			SetTaskBtn(TaskType.DEVELOP, cell.building.Type_building);
			break;
		case eCityButton.E_BOSS:              //头目王宫
			sprIcon.spriteName = "icon_lordinfo";
			labelDesc.SetText(Message.Get("CITY_TAB_1"));
			break;
		case eCityButton.E_EXPAND:            //领地扩张
			sprIcon.spriteName = "icon_expand";
			labelDesc.SetText(Message.Get("CITY_TAB_18"));
			break;
		case eCityButton.E_VISITOR:           //战斗出访
			sprIcon.spriteName = "icon_visitingforce";
			labelDesc.SetText(Message.Get("5498"));
			new_obj.SetActiveEx(Net.Instance.GetAlert().Can_visitor_pick);
			break;
		case eCityButton.E_TRAIN:             //军官集训
			sprIcon.spriteName = "icon_train";
			labelDesc.SetText(Message.Get("CITY_TAB_4"));
			SetTaskBtn(TaskType.TRAIN, cell.building.Type_building);
			// SetTaskBtn above has already applied any TRAIN task keyed by the building type. If
			// the knight list is non-empty, its first task overwrites the caption, status and
			// complete_task; if it is empty, the earlier result stands.
			List<MsgTask> trin_task = taskMap.GetNoDevelopTask(CityId.knight);
			if (trin_task.IsNotEmpty()) {
				_SetTaskBtn(trin_task[0], TaskType.TRAIN);
			}
			break;
		case eCityButton.E_PRISON:            //俘虏监狱
			sprIcon.spriteName = "icon_prison";
			labelDesc.SetText(Message.Get("963"));
			List<MsgTask> prison_task = taskMap.GetNoDevelopTask(CityId.prison);
			if (prison_task.IsNotEmpty()) {
				_SetTaskBtn(prison_task[0], TaskType.PERSUADE);
			}
			new_obj.SetActiveEx(Net.Instance.GetAlert().Alert.Has_new_prisoner);
			break;
		case eCityButton.E_GUARD:             //守备防御编成
			sprIcon.spriteName = "icon_defenseformation";
			labelDesc.SetText(Message.Get("DEFENSE_SEL_VIEW"));
			break;
		case eCityButton.E_WALL:              //城墙防御强化
			sprIcon.spriteName = "icon_shield";
			labelDesc.SetText(Message.Get("CITY_TAB_10"));
			SetTaskBtn(TaskType.DEVELOP, cell.building.Type_building);
			objRepair.SetActiveEx(true);
			barRepair.SetValue(cell.building.Durability, cell.building.Durability_max);
			// The ratio is scaled to a percentage and truncated by the int cast, so 450 of 600
			// shows "75%" and 599 of 600 shows "99%".
			labelDurability.SetText("{0}%", (int)((float)cell.building.Durability/(float)cell.building.Durability_max*100));
			break;
		case eCityButton.E_TRAP:              //犄角陷阱强化
			sprIcon.spriteName = "icon_trap";
			labelDesc.SetText(Message.Get("CITY_TAB_11"));
			SetTaskBtn(TaskType.DEVELOP, cell.building.Type_building);
			break;
		case eCityButton.E_LAB:               //兵器研制
			sprIcon.spriteName = "icon_production";
			labelDesc.SetText(Message.Get("1233"));
			List<MsgTask> lab_task = taskMap.GetNoDevelopTask(CityId.lab);
			if (lab_task.IsNotEmpty()) {
				_SetTaskBtn(lab_task[0], TaskType.RESEARCH_BATTLE);
			}
			break;
		case eCityButton.E_BARRACK:           //子信征集治疗
			sprIcon.spriteName = "icon_hospital";
			labelDesc.SetText(Message.Get("5477"));
			break;
		}
	}
	void OnBtnClick() {
		if (complete_task != null) {
			CompleteTask();
		}else{
			OpenPopup();
		}
	}
	/// <summary>
	/// taskMap.Get returns the task for this type and id, and a null result leaves the cell idle in
	/// _SetTaskBtn.
	/// </summary>
	void SetTaskBtn(object type, object id) {
		MsgTask task = taskMap.Get(type, id); 
		_SetTaskBtn(task, type);
	}
	void _SetTaskBtn(MsgTask task, object type) {
		// The "as" cast gives null for anything that is not a TaskType. Then no caption branch
		// matches, but the cell is still marked busy.
		TaskType task_type = type as TaskType;
		if(task != null){
			if (task_type == TaskType.DEVELOP) {
				labelDesc.SetText(Message.Get("1341"));
			}else if (task_type == TaskType.RESEARCH_BATTLE) {
				labelDesc.SetText(Message.Get("1364"));
			}else if (task_type == TaskType.RESEARCH_PRODUCTION) {
				labelDesc.SetText(Message.Get("1365"));
			}else if (task_type == TaskType.TRAIN) {
				labelDesc.SetText(Message.Get("1278"));
			}else if (task_type == TaskType.PERSUADE) {
				labelDesc.SetText(Message.Get("1360"));
			}

			statusSwitch.Set(DevStatus.Busy);

			string card_id = Net.Instance.GetHeroes().GetHero(task.Hero_id).Card_id;
			develope_hero.GetComponentInChildrenEx<TexLoader>().SetHeroThumbnail(card_id); 
			taskIcon.SetTaskIcon(task);

			// A free-done task becomes tappable for completion. Its free badge shows only while
			// IsDone is still false.
			if (task.IsFreeDone()) {
				complete_task = task;
				taskBar.Init(task.GetTaskTimer(), Message.Get("COMPLETE_END"));
				free_obj.SetActiveEx(true);
				if(task.IsDone()){
					free_obj.SetActiveEx(false);
				}
			}else{
				// Clearing complete_task keeps a tap on a still-running task routed to OpenPopup.
				MsgVip vip = Net.Instance.GetVip();
				complete_task = null;
				taskBar.gameObject.SetActive(true);
				taskBar.Init(task.GetTaskTimer(), Message.Get("COMPLETE_END"));
				// Free_time is multiplied by 60 before being passed on, so 5 becomes 300. Refresh
				// runs from the free callback, so the cell is redrawn from the task's new state.
				taskBar.SetFreeCallback(vip.Free_time*60, delegate(){Refresh();});
			}
		}else{
			statusSwitch.Set(DevStatus.Idle);
		}
	}

	/// <summary>
	/// Each branch sends the completion for the stored task's type and calls Refresh in the
	/// response callback so the cell shows the new state. A type not listed here does nothing.
	/// </summary>
	void CompleteTask() {
		TaskType type = complete_task.GetTaskType();

		if (type == TaskType.DEVELOP) {
			// The building is read before the request, so the complete popup can show the before
			// state next to res.Building after completion.
			MsgBuilding pre_building = Net.Instance.GetBuilding(EnumClass<BuildingId>.Parse(complete_task.Target_id));
			Net.Instance.CompleteDevTask(complete_task, delegate(MsgTaskDevelopResponse res) {
				//成功的话开结束的弹出窗
				CompletePopup.OpenDevComplete(pre_building, res.Building, delegate (CompletePopup p) {
					Dictionary<string, string> swayParams = new Dictionary<string,string>(Net.Instance.setAndGetSwayParam());	
					swayParams.Add("target_building", res.Building.Type_building);	
					swayParams.Add("target_building_lv", res.Building.Level.ToString());	

					Sway.trackEvent("building_up_end", swayParams);
					Refresh(); });
			}, null);
		}else if (type == TaskType.PERSUADE) {
			// When CheckHeroCountEnough(1) is false, no request is sent and the tap has no effect.
			if(Net.Instance.CheckHeroCountEnough(1)){
				// Copied into a local so the callback uses this task's target even if
				// complete_task is reassigned by a later InitCell before the response arrives.
				string hero_id = complete_task.Target_id;
				Net.Instance.CompletePersuadeTask(complete_task.Hero_id, delegate(MsgTaskPersuadeResponse res) {
					Dictionary<string, string> swayParams = new Dictionary<string,string>(Net.Instance.setAndGetSwayParam());
					swayParams.Add("is_instant", "0");
					swayParams.Add("is_success", res.Type_persuade_result == "SUCCESS"?"1":"0");
					
					JsonData hero_formate = new JsonData();
					hero_formate["name"] = new JsonData(string.Empty);
					// Only the second '.'-separated segment of the target id is sent, so "x.y.z"
					// gives "y". The other fields are sent empty.
					hero_formate["id"] = new JsonData(hero_id.Split('.')[1]);
					hero_formate["lv"] = new JsonData(string.Empty);
					hero_formate["star"] = new JsonData(string.Empty);
					hero_formate["type"] = new JsonData(string.Empty);

					// The single hero object is wrapped in brackets, making the parameter a
					// one-element JSON array.
					swayParams.Add("target_villain", "[" + hero_formate.ToJson() + "]");
					
					Sway.trackEvent("persuade_result", swayParams);
					Refresh(); });
			}
		}else if (type == TaskType.RESEARCH_BATTLE) {
			Net.Instance.CompleteResearchTask(complete_task, delegate(MsgTaskResearchResponse res) {
				Refresh(); });
		}else if (type == TaskType.RESEARCH_PRODUCTION) {
			Net.Instance.CompleteResearchTask(complete_task, delegate(MsgTaskResearchResponse res) {
				Refresh(); });
		}else if (type == TaskType.TRAIN) {
			Net.Instance.CompleteTrainTask(complete_task, delegate(MsgTaskTrainResponse res) {
				Refresh(); });
		}
	}
	
	/// <summary>
	/// Each branch opens the building's own popup and closes the city popup from that popup's open
	/// callback. WALL and TRAP pass fixed ids rather than the cell's building type.
	/// </summary>
	void OpenPopup() {
		switch(cell.eBtn){
		case eCityButton.E_DEV:
			BuildingId building_id = EnumClass<BuildingId>.Parse(cell.building.Type_building);
			DevPopup.Open(building_id, delegate(DevPopup res) {
				this.GetContainer<CityInfoPopup>().Close();});
			break;
		case eCityButton.E_BOSS:
			PalacePopup.Open(delegate(PalacePopup res) {
				this.GetContainer<CityInfoPopup>().Close();});
			break;
		case eCityButton.E_EXPAND:
			BuildingExpandPopup.Open(EnumClass<BuildingId>.Parse(cell.building.Type_building), delegate(BuildingExpandPopup res) {
				this.GetContainer<CityInfoPopup>().Close();});
			break;
		case eCityButton.E_VISITOR:
			VisitorHallPopup.Open(delegate(VisitorHallPopup res){
				this.GetContainer<CityInfoPopup>().Close();});
			break;
		case eCityButton.E_TRAIN:
			TrainSelectPopup.Open(delegate(TrainSelectPopup res) {
				this.GetContainer<CityInfoPopup>().Close();});
			break;
		case eCityButton.E_PRISON:
			PrisonPopup.Open(0, delegate(PrisonPopup res) {
				this.GetContainer<CityInfoPopup>().Close();});
			break;
		case eCityButton.E_GUARD:
			GuardianPopup.Open(delegate(GuardianPopup res) {
				this.GetContainer<CityInfoPopup>().Close();});
			break;
		case eCityButton.E_WALL:
			DevWallPopup.Open(BuildingId.WALL, delegate(DevWallPopup res) {
				this.GetContainer<CityInfoPopup>().Close();});
			break;
		case eCityButton.E_TRAP:
			DevTrapPopup.Open(BuildingId.TRAP, delegate(DevTrapPopup res) {
				this.GetContainer<CityInfoPopup>().Close();});
			break;
		case eCityButton.E_LAB:
			ResearchPopup.Open(delegate(ResearchPopup res) {
				this.GetContainer<CityInfoPopup>().Close();});
			break;
		case eCityButton.E_BARRACK:
			BarrackPopup.Open(null, delegate(BarrackPopup res) {
				this.GetContainer<CityInfoPopup>().Close();});
			break;
		}
	}
}

/// <summary>
/// Bundles the building and the button kind that InitCell switches on.
/// </summary>
public class CityPopupCellData {
	public CityId city_id;
	public MsgBuilding building;
	public eCityButton eBtn;
	public CityPopupCellData(CityId city_id, MsgBuilding building, eCityButton eBtn){
		this.city_id = city_id;
		this.building = building;
		this.eBtn = eBtn;

	}
}
