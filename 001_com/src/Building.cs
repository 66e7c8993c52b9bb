/*
 * Drives one city building's marker on the map: name, level badge, task progress, harvest and
 * repair indicators, and a complete button whose action depends on the current task. Init stores
 * the CityId and calls Refresh. Refresh reads cached server state through Net.Instance, then
 * re-reads the city's task list in a callback that sets completeTask, which CompleteTask later
 * uses. Completion requests rerun Refresh in their callbacks, so the marker follows the new server
 * state. While enabled, the component handles "alert", "building_create_eft" and "building.repair"
 * broadcasts, which update the new sign, the portal's raid-reward button, the creation particle
 * and the durability bar without a full refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using valvanor.log;
using com.evlalix.effect;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

public class Building : MonoBehaviour {
    public UILabel title;
    public GameObject ui;
    public GameObject completeButton;
    public TexLoader completeRewardIcon;
    public UISprite taskIcon;
    public TimerBar taskBar;
    public TimerBar productTimer;
    public HarvestNotice harvestNotice;
	public SpineView buildingSpine;
    public UITexture buildingTexture;
    public GameObject free_obj;
    public GameObject new_obj;
    public UILabel label_level;
    public GameObject frame_level;
    public GameObject levelLockIcon;
    public ObjSwitch obj_switch;
    public GameObject develope_hero;
    public GameObject off_object;
    public ParticleLoader particle_dev;
    public ParticleLoader particle_create;
    public GameObject objRepair;
    public UIProgressBar barRepair;
    public UILabel labelDurability;

    public static readonly Loggerx log = LogManager.GetLogger(typeof(Building));
    /// <summary>
    /// Set by the task callback in Refresh only when the city's first task is free-done, and
    /// cleared in the other cases. CompleteTask reads it without a null check, so the complete
    /// button must only be clickable while it is set.
    /// </summary>
    private MsgTask completeTask = null;
    private CityId city;
    public MissionQuestObj mission_quest_obj;

    // stage, main quest icon
    public GameObject objShip;
    public GameObject objMainQuest;

    #region init methods
    /// <summary>
    /// Each listener added here is removed in OnDisable, so a disabled building stops reacting to
    /// broadcasts. The two lists must stay matched.
    /// </summary>
    void OnEnable() {
        EventComponent.RegisterListener("alert", OnAlert);
        EventComponent.RegisterListener("building_create_eft", CreatePartcle);
        EventComponent.RegisterListener("building.repair", RepairBar);
    }

    void OnDisable() {
        EventComponent.DeregisterListener("alert", OnAlert);
        EventComponent.DeregisterListener("building_create_eft", CreatePartcle);
        EventComponent.DeregisterListener("building.repair", RepairBar);
    }

    /// <summary>
    /// Must run before SetVisible, CompleteTask, StartMission or SetObjPos, since those read city
    /// without a null check. Refresh is the only one that returns early on null.
    /// </summary>
    public void Init(CityId city) {
        this.city = city;
        title.SetText(city.GetCityName());
        completeButton.GetComponent<UIButton>().SetCallback(CompleteTask, false);
        off_object.SetActiveEx(false);
        new_obj.SetActiveEx(false);

        // stage, main quest icon
        objShip.SetActiveEx(false);
        objMainQuest.SetActiveEx(false);

        Refresh();
        StartMission();
    }

    /// <summary>
    /// Shifts every child widget so the lowest child depth sits one above this widget and relative
    /// order is kept. Example: root depth 10 with children at 3 and 5 gives diff 10-3+1 = 8, so
    /// they become 11 and 13.
    /// </summary>
    [ContextMenu("Adjust Depth")]
    public void SetWidgetDepth() {
        var list = GetComponentsInChildren<UIWidget>(true);
        var me = GetComponent<UIWidget>();
        var depth = int.MaxValue;
        foreach(var e in list) {
            if (e == me) continue;
            depth = Math.Min(depth, e.depth);
        }
        // With no child widgets the minimum stays int.MaxValue. It is reset to 0 so the
        // subtraction below cannot overflow, and the shift loop then has nothing to change.
        if (depth == int.MaxValue) depth = 0;
        var diff = me.depth - depth + 1;
        if (diff != 0) {
            foreach(var e in list) {
                if (e == me) continue;
                e.depth += diff;
            }
        }        
    }
    /// <summary>
    /// Judges visibility by the widget's alpha, not by whether the object is active.
    /// </summary>
    public bool IsVisible() {
        UIWidget widget = GetComponent<UIWidget>();
        return widget.alpha > 0;
    }

    /// <summary>
    /// Always activates the object. false shows the lock icon and grays the art. The level frame
    /// shows only when the city has exactly one building. The spine path applies its color and
    /// animation in the SetBuilding callback, while the texture path applies the color at once.
    /// </summary>
    public void SetVisible(bool visible) {
        gameObject.SetActiveEx(true);
        levelLockIcon.SetActiveEx(!visible);
        bool main = (city.buildings.Length == 1);
        frame_level.SetActiveEx(visible && main);
        if (visible) {
            if (buildingSpine != null)	{
                buildingSpine.SetBuilding(city, () => {
                    buildingSpine.PlayClip(AnimId.IDLE, true);
                    buildingSpine.ToNormalColor();       
                });            
            } else {
                buildingTexture.ToNormalColor();
            }
        } else {
            if (buildingSpine != null) {
                buildingSpine.SetBuilding(city, ()=> {
                    buildingSpine.Stop();
                    buildingSpine.ToGrayscale();
                });
            } else {
                buildingTexture.ToGrayscale();
            }
        }
    }

    public bool HasCompletedTask() {
        return completeTask != null;
    }

    void Refresh() {
        if (city == null) return;
        SetVisible(true);
        // Visibility is forced on and the free, repair and level parts are reset first, so the
        // later steps only have to switch on what applies.
        off_object.SetActiveEx(IsUnlocked());
        free_obj.SetActiveEx(false);
        objRepair.SetActiveEx(false);

        if (city.buildings.Length == 1) {
            MsgBuilding bData = Net.Instance.GetBuilding(city.buildings[0]);

            frame_level.SetActiveEx(true);
            label_level.SetText(bData.Level.ToString());
        } else {
            frame_level.SetActiveEx(false);
        }
        // Shown here and then hidden again by the task callback once it finds the city has a task.
        objRepair.SetActiveEx(true);

        // Task data may arrive after the rest of Refresh has already run, so the complete button
        // is set here again from the completeTask that the data gives.
        Net.Instance.GetTasks(taskMap => {
            List<MsgTask> tasks = taskMap.GetTasks(city);
            objRepair.SetActiveEx(tasks.Count <= 0);
            if (tasks.Count > 0) {
                obj_switch.Set("task");
                string imgId = Net.Instance.GetHeroes().GetHero(tasks[0].Hero_id).Card_id;
                develope_hero.GetComponentInChildrenEx<TexLoader>().SetHeroThumbnail(imgId);
                develope_hero.SetActiveEx(true);
                taskIcon.SetTaskIcon(tasks[0]);
                // Only a free-done task becomes completeTask. free_obj shows while the task is
                // free-done, and is hidden once IsDone also holds.
                if (LocalTime.IsFreeDone(tasks[0])) {
                    completeTask = tasks[0];
                    taskBar.Init(LocalTime.GetTaskTimer(tasks[0]), Message.Get("COMPLETE_END"));

                    free_obj.SetActiveEx(true);
                    if (LocalTime.IsDone(tasks[0])) {
                        free_obj.SetActiveEx(false);
                    }

                } else {
                    MsgVip vipData = Net.Instance.GetVip();
                    completeTask = null;
                    taskBar.gameObject.SetActive(true);
                    taskBar.Init(LocalTime.GetTaskTimer(tasks[0]), Message.Get("COMPLETE_END"));
                    // Free_time is scaled by 60 (5 gives 300) before it is passed to the bar. When
                    // the bar's free point is reached, Refresh runs again, so the task is re-read
                    // and completeTask can become set.
                    taskBar.SetFreeCallback(vipData.Free_time * 60, () => {
                        Refresh();
                    });
                }
            } else {
                obj_switch.Set("title");
                completeTask = null;
                taskBar.gameObject.SetActive(false);
                develope_hero.SetActiveEx(false);
            }
            // Portal and station are left out because their button is driven elsewhere: by the
            // raid reward in OnAlert for the portal, and always hidden for the station.
            if (IsUnlocked() && city.id.CompareTo(CityId.portal) != 0 && city.id.CompareTo(CityId.station) != 0) {
                completeButton.SetActive(completeTask != null);
                if (completeTask != null) completeRewardIcon.SetTaskIcon(completeTask);
            }
        }, null);

        // This runs right after GetTasks is called, so completeTask here may still hold the value
        // from an earlier Refresh. If so, the task callback corrects the button when it runs.
        if (IsUnlocked()) {
            if (city.id.CompareTo(CityId.portal) == 0) {
                OnAlert();
            } else if (city.id.CompareTo(CityId.station) == 0) {
                // stage, main quest icon
                var parties = Net.Instance.GetParties();
                // The ship icon is hidden as soon as any party has a non-empty Field_id.
                bool has_field = false;
                foreach (var p in parties) {
                    if (StringEx.IsNotEmpty(p.Value.Field_id)) {
                        has_field = true;
                        break;
                    }
                }

                objShip.SetActiveEx(!has_field);
                completeButton.SetActive(false);

                // determine show or not which means the stage is clear in main quest
                objMainQuest.SetActiveEx(IsStageClearInMainQuest());
            } else if (completeTask != null) {
                completeButton.SetActive(true);
                completeRewardIcon.SetTaskIcon(completeTask);
            } else {
                // A production building with a harvest ready shows the harvest button. One still
                // producing starts a timer that calls Refresh on completion, so the button appears
                // when the harvest is ready.
                if (HasProduction()) {
                    ProductionData pData = Net.Instance.GetHarvest().GetData(city.buildings[0]);
                    harvestNotice.ShowButton(GetBuildingId(), pData.p.Type_reward);
                } else if (IsProduction()) {
                    TimerData timerData = Net.Instance.GetHarvest().GetHarvestTimer(city.buildings[0]);
                    productTimer.Init(timerData, null);
                    productTimer.SetCompleteCallback(Refresh);
                }
                completeButton.SetActive(false);
            }
        } else {
            completeButton.SetActive(false);
        }

        // new sign
        if (city == CityId.prison) {
            new_obj.SetActiveEx(Net.Instance.GetAlert().Alert.Has_new_prisoner);
        } else if (city == CityId.square) {
            new_obj.SetActiveEx(Net.Instance.GetAlert().Can_visitor_pick);
        }

        RepairBar();
        SetObjPos();
    }

    /// <summary>
    /// Only the guardian city has a durability bar. The percentage is truncated, e.g. 37 of 120
    /// gives 30.83, shown as 30%.
    /// </summary>
    private void RepairBar() {
        if (city == CityId.guardian) {
            MsgBuilding building = Net.Instance.GetBuilding(city.buildings[0]);

            barRepair.SetValue(building.Durability, building.Durability_max);
            labelDurability.SetText("{0}%", (int)(building.Durability / (float)building.Durability_max * 100));
        }
    }

    /// <summary>
    /// Dispatches on completeTask's type, and each branch calls Refresh from its request callback.
    /// PERSUADE and SEARCH send nothing when CheckHeroCountEnough is false. Any other type reaches
    /// Assert.Fail.
    /// </summary>
    public void CompleteTask() {
        TaskType type = completeTask.GetTaskType();
        if (type == TaskType.DEVELOP) {
            // The building is read before the request, so the popup receives both the earlier
            // building data and the one returned by the response.
            MsgBuilding building = Net.Instance.GetBuilding(BuildingId.Parse(completeTask.Target_id));
            Net.Instance.CompleteDevTask(completeTask, res => {
                CompletePopup.OpenDevComplete(building, res.Building, p => {
                    particle_dev.Play();

                    // A new dictionary is built from the shared parameters, so the Adds below only
                    // touch this event's copy.
                    Dictionary<string, string> param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());

                    param.Add("target_building", res.Building.Type_building);
                    param.Add("target_building_lv", res.Building.Level.ToString());
                    Sway.trackEvent("building_up_end", param);
                });
                Refresh();
            });
        } else if (type == TaskType.MISSION) {
            NetBridge.RequestMissionComplete(completeTask, () => {
                Refresh();
            });
        } else if (type == TaskType.SALOON) {
            NetBridge.RequestSaloonMissionComplete(completeTask, () => {
                Refresh();
            });
        } else if (type == TaskType.PERSUADE) {
            if (Net.Instance.CheckHeroCountEnough()) {
                // Captured before the request so the callback does not read completeTask, which a
                // Refresh may replace.
                var recruitTargetHeroId = completeTask.Hero_id;
                Net.Instance.CompletePersuadeTask(completeTask.Hero_id, res => {
                    Dictionary<string, string> param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());

                    param.Add("is_instant", "0");
                    param.Add("is_success", res.Type_persuade_result.EqualsEx("SUCCESS") ? "1" : "0");

                    var villainInfo = new LitJson.JsonData();
                    villainInfo["name"] = new LitJson.JsonData(string.Empty);
                    // Split('.')[1] keeps the text between the first and second dots of the hero
                    // id, e.g. "x.y" gives "y".
                    villainInfo["id"] = new LitJson.JsonData(recruitTargetHeroId.Split('.')[1]);
                    villainInfo["lv"] = new LitJson.JsonData(string.Empty);
                    villainInfo["star"] = new LitJson.JsonData(string.Empty);
                    villainInfo["type"] = new LitJson.JsonData(string.Empty);

                    param.Add("target_villain", "[" + villainInfo.ToJson() + "]");
                    Sway.trackEvent("persuade_result", param);
                    Refresh();
                });
            }
        } else if (type == TaskType.RESEARCH_BATTLE) {
            Net.Instance.CompleteResearchTask(completeTask, res => {
                Refresh();
            });
        } else if (type == TaskType.RESEARCH_PRODUCTION) {
            Net.Instance.CompleteResearchTask(completeTask, res => {
                Refresh();
            });
        } else if (type == TaskType.SEARCH) {
            if (Net.Instance.CheckHeroCountEnough()) {
                Net.Instance.CompleteSearchTask(completeTask, res => {
                    Refresh();
                });
            }
        } else if (type == TaskType.TRAIN) {
			HeroMap heroMap = Net.Instance.GetHeroes();
            Net.Instance.CompleteTrainTask(completeTask, res => {
                Refresh();
            });
        } else {
            Assert.Fail(this, "{0} Not supported", type);
        }
    }

    /// <summary>
    /// OnAlert binds this to the portal's complete button in place of CompleteTask.
    /// </summary>
    public void RaidRewardCallback() {
        RaidReward(()=> {
            Refresh();    
        });
    }

    /// <summary>
    /// Chains three steps: fetch raid info, fetch the reward, then open the popup. When the popup
    /// closes after a lost raid or a FLEE status, the BATTLE_RAID navigator opens first. The
    /// callback runs in both branches.
    /// </summary>
    public static void RaidReward(Action callback) {
        Net.Instance.GetRaidInfo(resInfo => {
            Net.Instance.GetRaidReward(res => {
                RaidRewardPopup.Open(res, resInfo, pop => {
                    bool isLoseRaid = resInfo.Type_raid_result == "LOSE";
                    bool isSubjugationFail = resInfo.Status_raid == "FLEE";

                    if (isLoseRaid || isSubjugationFail) {
                        EventComponent.SendEvent("navigator.open", NavigatorCondiType.BATTLE_RAID);
                        ActionEx.Call(callback);
                    } else {
						ActionEx.Call(callback);
                    }
                });
            });
        });
    }

    /// <summary>
    /// Uses the alert flag when Elite_simple is absent, and otherwise requires its Status_raid to
    /// be "REWARD". A null alert gives false.
    /// </summary>
    public static bool IsRaidReward() {
        MsgAuthAlertResponse alert = Net.Instance.GetAlert();
        if (alert != null) {
            if (alert.Elite_simple == null) {
                if (alert.Alert.Has_raid_reward) {
                    return true;
                }
            } else if (alert.Elite_simple != null && alert.Elite_simple.Status_raid == "REWARD") {
                return true;
            }
        }
        return false;
    }
    #endregion

    /// <summary>
    /// The event carries a CityId, and only the building whose city matches plays the particle.
    /// </summary>
    public void CreatePartcle(object o) {
        CityId targetCity = o as CityId;
        if (particle_create != null && targetCity == city) {
            particle_create.Play();
        }
    }

    /// <summary>
    /// True only for a production building whose harvest data exists and has no time left before
    /// harvest.
    /// </summary>
    public bool HasProduction() {
        if (!IsProduction())
            return false;
        ProductionData pData = Net.Instance.GetHarvest().GetData(city.buildings[0]);
		if (pData == null || pData.GetTimeLeftToHarvest() > 0) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Only the city's first building is checked.
    /// </summary>
    public bool IsProduction() {
        return city.buildings.IsNotEmpty() && city.buildings[0].IsProduction();
    }

    public void Harvest() {
        harvestNotice.Harvest();
    }

    public BuildingId GetBuildingId() {
        if (city == null || city.buildings.IsEmpty()) {
            return null;
        }
        return city.buildings[0];
    }

    public bool IsUnlocked() {
        // When TestConf.TUTORIAL is off, every city counts as unlocked.
        if (!TestConf.TUTORIAL) {
            return true;
        }
        return Singleton<TutorialManager>.Instance.IsUnlocked(city);
    }

    /// <summary>
    /// Refreshes the new sign and the main-quest icon on each alert broadcast. Only the portal goes
    /// on to the raid-reward check.
    /// </summary>
    void OnAlert() {
        if (city == null) return;

        if (city == CityId.prison) {
            new_obj.SetActiveEx(Net.Instance.GetAlert().Alert.Has_new_prisoner);
        } else if (city == CityId.square) {
            new_obj.SetActiveEx(Net.Instance.GetAlert().Can_visitor_pick);
        } else if (city == CityId.station) {
            // determine show or not which means the stage is clear in main quest
            objMainQuest.SetActiveEx(IsStageClearInMainQuest());
        }

        if (city.id.CompareTo(CityId.portal) != 0) {
            return;
        }

        if (IsRaidReward()) {
            completeButton.SetActive(true);
            // The callback is rebound each time, so the portal's button stays on
            // RaidRewardCallback rather than the CompleteTask binding set in Init.
            completeButton.GetComponent<UIButton>().SetCallback(RaidRewardCallback, false);
            completeRewardIcon.SetRaidRewardcon();
        } else {
            completeButton.SetActive(false);
        }
    }

    #region Mission Methods
    /// <summary>
    /// The quest object is placed relative to this transform, then SetObjPos lines it up with the
    /// harvest notice.
    /// </summary>
    public void StartMission() {
        if (mission_quest_obj != null) {
            var building = Net.Instance.GetBuilding(city.buildings[0]);
            var data = Net.Instance.GetMissionQuestSimple();            
            mission_quest_obj.Init(data, BuildingId.Parse(building.Type_building), transform);
            SetObjPos();
        }
    }

    public void EndMission() {
        if (mission_quest_obj != null) {
            mission_quest_obj.Clear();
        }
    }

    /// <summary>
    /// When the mission quest targets this building's type and is not an invader, a ready harvest
    /// puts the quest at -95 and the notice at 45 so they sit side by side. Otherwise the quest is
    /// centred. In the other cases the notice moves to -15.
    /// </summary>
    public void SetObjPos() {
        MsgMissionQuestSimple simpleInfo = Net.Instance.GetMissionQuestSimple();

        if (mission_quest_obj != null) {
            if (simpleInfo != null) {
                MsgBuilding building = Net.Instance.GetBuilding(city.buildings[0]);
                
				if (simpleInfo.Type_building == building.Type_building
				    && simpleInfo.Type_status != "INVADER") {
                    
                    if (HasProduction()) {
					    mission_quest_obj.gameObject.transform.SetLocalPositionX(-95f);
                        harvestNotice.gameObject.transform.SetLocalPositionX(45);
                    } else if (mission_quest_obj != null) {
						mission_quest_obj.gameObject.transform.SetLocalPositionX(0f);
                    }
				} else if(harvestNotice != null) {
					harvestNotice.gameObject.transform.SetLocalPositionX(-15);
				}
            } else if (harvestNotice != null) {
                harvestNotice.gameObject.transform.SetLocalPositionX(-15);            
            }
        }
    }
    #endregion

    /// <summary>
    /// True only when the alert's main quest has type "FIELD_CLEAR_TRUE".
    /// </summary>
    public static bool IsStageClearInMainQuest() {
        var quest = Net.Instance.GetAlert().Main_quest;

        if (quest != null) {
            if (quest.Quest_type == "FIELD_CLEAR_TRUE") {
                return true;
            }
        }

        return false;
    }
}
