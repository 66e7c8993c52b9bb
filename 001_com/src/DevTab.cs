/*
 * Tab that shows one building's development state inside a building popup. The owning popup calls
 * SetBuildingId first. GetContents then loads the building and the task map, and SetContents fills
 * the effect texts, development points, free developers, requirements and costs, and, for the
 * wall, its repair section. The develop button checks resources and opens a hero picker to start a
 * develop task. The hero task view's complete button finishes it and redraws. A "task.changed"
 * event re-reads the building and redraws. Failed, started and finished developments are reported
 * through Sway.trackEvent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

[RequireComponent(typeof(ButtonHandler))]
public class DevTab : UITab {
    /// <summary>
    /// Button key under which OnDevButton is registered with the ButtonHandler.
    /// </summary>
    private const String DEV_BUTTON = "dev_btn";
    public const String DEV_HERO_TYPE = "spe_hc_007";
    public UIProgressBar devBar;
    public UILabel developed;
    public SpineView spine;
    public UILabel effectDesc;
    public UILabel preEffect;
    public UILabel nextEffect;
    public ObjSwitch statusSwitch;
    public ObjSwitch costInfoSwitch;
    public SpineView buildingSpine;
    public UILabel condiName;
    public UILabel condiLv;
    public UILabel gold;
    public UILabel food;
    public UILabel time;
    public UILabel wlGold;
    public UILabel wlFood;
    public UILabel buildingName;
    public UILabel buildingLv;
    public UILabel labelInfo;
    public UILabel developerCount;
    public HeroTask heroTask;
    public GameObject maxHarvest;
    public GameObject objRepair;
    public UILabel labelDurability;
    public UILabel labelRepairCost;
    public UIProgressBar barRepair;
    public TexLoader texRepair;
    public UIButton btnRepair;
    public Information tooltip_dev;
    public Information tooltip_harvest;
    /// <summary>
    /// Set by the owning popup before the tab loads. All building lookups use this id.
    /// </summary>
    private BuildingId id;
    private MsgBuilding building;
    private MsgBuilding reqBuilding;
    private TaskMap taskMap;

    protected override void Init() {
        buttons.SetCallback(DEV_BUTTON, OnDevButton);
        if (btnRepair != null)
            btnRepair.SetCallback(OnRepairButton);
        RegisterEvent("task.changed", OnTaskChange);
    }

    protected override void PreOpen() {
        if (tooltip_dev != null) {
            tooltip_dev.Init(Message.Get("2936"));
        }
        if (tooltip_harvest != null) {
            tooltip_harvest.Init(Message.Get("2939"));
        }
    }

    protected override void PostClose() {
    }

    public void SetBuildingId(BuildingId id) {
        this.id = id;
    }

    public MsgBuilding GetBuilding() {
        return building;
    }

    /// <summary>
    /// For the wall, the building is first refreshed from the server and then read from the local
    /// copy. Other buildings use the local copy straight away. Either way the callback runs only
    /// after the task map arrives, so SetContents can use both building and taskMap.
    /// </summary>
    protected override void GetContents(object seed, Action callback) {
        if (id == BuildingId.WALL) {
            Net.Instance.RefreshBuilding(id, delegate() {
                building = Net.Instance.GetBuilding(id);
                Net.Instance.GetTasks((t) => {
                    taskMap = t;
                    callback.Call();
                });
            });
        } else {
            building = Net.Instance.GetBuilding(id);
            Net.Instance.GetTasks((t) => {
                taskMap = t;
                callback.Call();
            });
        }
    }

    protected override void SetContents() {
        MsgLord lord = Net.Instance.GetLord();
        effectDesc.SetText(building.Desc_develop);
        preEffect.SetText(building.Desc_present);
        nextEffect.SetText(building.Desc_next);
        developed.SetText("{0} / {1}", building.Dp, building.Dp_for_next);
        devBar.SetValue(building.Dp_pct);

        buildingName.SetText(building.Name);
        buildingLv.SetText(Message.Get("LEVEL") + " [FFFF00]{0}", building.Level);
        // Shows free developer slots over the maximum. For example, a VIP maximum of 3 with 1
        // running develop task shows "2 / 3".
        int maxDevelopers = Net.Instance.GetVip().Building_develop_hero_max;
        int progressDevelopers = taskMap.Get(TaskType.DEVELOP).Count;
        developerCount.SetText("{0} / {1}", maxDevelopers - progressDevelopers, maxDevelopers);
        ProductionData productionData = Net.Instance.GetHarvest().GetData(id);
        // The info text key is the building type followed by "_INFO_S".
        String labelInfoMessageKey = string.Format ("{0}_INFO_S", GetBuilding().Type_building);
        labelInfo.SetText(Message.Get(labelInfoMessageKey));
        // Max harvest text is shown only for buildings that have production data.
        if (productionData != null && maxHarvest != null) {
            maxHarvest.SetActiveEx(true);
            maxHarvest.GetComponent<UILabel>().SetText(Message.Get("2887", productionData.GetRawData().Product_max));
        } else {
            maxHarvest.SetActiveEx(false);
        }
        // A building at max level shows the Max status and skips all requirement and cost fields.
        if (building.Is_max) {
            statusSwitch.Set(DevStatus.Max);
        } else {
            // A running develop task for this building type switches the view to Busy; none means
            // Idle.
            MsgTask devTask = taskMap.Get(TaskType.DEVELOP, building.Type_building);
            SetDevelop(devTask);

            // Need_type parses to null when there is no known required building. With a required
            // building, the condition panel shows that building, its level check and gold/food.
            // Without one, the other panel shows only gold/food in the wl labels.
            BuildingId reqBuildingId = EnumClass<BuildingId>.Parse(building.Need_type, (BuildingId) null);
            if (reqBuildingId != null) {
                reqBuilding = Net.Instance.GetBuilding(reqBuildingId);
                costInfoSwitch.Set(true);
                buildingSpine.SetBuilding(reqBuildingId);
                condiName.SetText(reqBuildingId.GetBuildingName());
                condiLv.SetRequirementColor(building.Need_level, reqBuilding.Level);
                condiLv.SetText(building.Need_level.ToLevelString());
                gold.SetRequirement(building.Need_gold, lord.Gold);
                food.SetRequirement(building.Need_food, lord.Food);
            } else {
                costInfoSwitch.Set(false);
                wlGold.SetRequirement(building.Need_gold, lord.Gold);
                wlFood.SetRequirement(building.Need_food, lord.Food);
            }
            time.SetTimeDurationReadable(building.Need_time);
        }
        // The scale is set once the spine view has loaded the building: 0.3 for the wall, 2 for
        // the tavern, 1 otherwise.
        spine.SetBuilding(id, () => {
            if(id == BuildingId.WALL) 
                spine.transform.localScale = new Vector3(0.3f,0.3f,1f);
            else if(id == BuildingId.TAVERN)
                spine.transform.localScale = new Vector3(2f,2f,1f);
            else spine.transform.localScale = new Vector3(1f,1f,1f);
        });
        // Hidden first so that only the wall ever shows the repair section.
        objRepair.SetActiveEx(false);
        if(id == BuildingId.WALL) {
            objRepair.SetActiveEx(true);
            texRepair.SetCostIcon(building.Repair_cost.Type_cost);
            // A cost id of "GOLD" is checked against the lord's gold; any other id is checked
            // against food.
            if(building.Repair_cost.Cost_id == "GOLD") {
                labelRepairCost.SetRequirement(building.Repair_cost.Need_count, lord.Gold);
            } else {
                labelRepairCost.SetRequirement(building.Repair_cost.Need_count, lord.Food);
            }
            barRepair.SetValue(building.Durability, building.Durability_max);
            labelDurability.SetText("{0}  /  {1}", building.Durability, building.Durability_max);
            // Repair is clickable only while durability differs from its maximum.
            btnRepair.SetButtonActive(building.Durability != building.Durability_max);
        }
    }

    /// <summary>
    /// Re-reads the building by its own id, so it needs building to be loaded already.
    /// </summary>
    private void OnTaskChange(object o) {
        building = Net.Instance.GetBuilding(building.GetId());
        SetContents();
    }

    /// <summary>
    /// Checks gold, food, a free developer and the required building level. If gold, food or level
    /// falls short, it logs "building_up_fail" with the shortfalls. A missing developer alone is
    /// not logged. Only when all four checks pass does it open the hero picker.
    /// </summary>
    private void OnDevButton() {
        bool goldEnough = Net.Instance.CheckResourceEnough(building.Need_gold, NavigatorCondiType.GOLD);
        bool foodEnough = Net.Instance.CheckResourceEnough(building.Need_food, NavigatorCondiType.FOOD);
        bool developerEnough = Net.Instance.CheckResourceEnough(1, NavigatorCondiType.DEVELOPER);
        bool levelEnough = Net.Instance.CheckNeedBuildingLevel(building);
        if (!goldEnough || !foodEnough || !levelEnough) {
            Dictionary<string, string> failParam = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
            MsgLord lord = Net.Instance.GetLord();
            failParam.Add("target_building", building.Type_building);
            // Shortfall is the amount needed minus the amount held. For example, 500 food needed
            // with 320 held logs "180".
            failParam.Add("food_lack", foodEnough ? "0" : (building.Need_food - lord.Food).ToString());
            failParam.Add("gold_lack", goldEnough ? "0" : (building.Need_gold - lord.Gold).ToString());
            BuildingId needBuildingId = EnumClass<BuildingId>.Parse(building.Need_type, (BuildingId) null);
            MsgBuilding needBuilding = needBuildingId != null ? Net.Instance.GetBuilding(needBuildingId) : null;
            failParam.Add("need_building", needBuilding != null ? needBuilding.Type_building : string.Empty);
            // Logged as "0" when the level is enough or there is no required building.
            failParam.Add("building_lv_lack", (levelEnough || needBuilding == null) ? "0" : (building.Need_level - needBuilding.Level).ToString());
            Sway.trackEvent("building_up_fail", failParam);
        }
        if (goldEnough && foodEnough && developerEnough && levelEnough) {
            // The picker allows one hero, sorted by HeroSortType.Int. A task starts only if the
            // picker closes with OK and a hero selected. Its result switches the view to Busy.
            HeroNewSelectPopup.Open(HERO_SELECT_VIEW_TYPE.DEV, building, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter), 1, HeroNewSelectView.GetAllSortItems(HeroSortType.Int), (p) => {
                MsgHero selHero = p.selectView.GetSelectedHero(0);
                if(p.IsOk() && selHero != null) {
                    BuildingId bid = EnumClass<BuildingId>.Parse(building.Type_building);
                    Net.Instance.BeginTask(selHero.Id, bid, (res) => {
                        SetDevelop(res.Task);
                        Dictionary<string, string> startParam = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
                        startParam.Add("target_building", building.Type_building);
                        startParam.Add("target_buildin_lv", building.Level.ToString());
                        Sway.trackEvent("building_up_start", startParam);
                    });
                }
            });
        }
    }

    /// <summary>
    /// After the server repairs, a message shows the new durability, and the tab refreshes when
    /// that message closes.
    /// </summary>
    private void OnRepairButton() {
        Net.Instance.RepairBuilding(building.Type_building, (res)=> {
            TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("5487", res.Building.Durability), (popup)=> {
                Refresh();
            });
        });
    }

    /// <summary>
    /// Given to the hero task view as its complete action. The pre-completion building is kept so
    /// the completion popup can compare old and new. The result then replaces building before the
    /// redraw.
    /// </summary>
    private void OnCompleteButton(MsgTask task) {
        MsgBuilding oldBuilding = building;
        Net.Instance.CompleteDevTask(task, (res) => {
            MsgBuilding newBuilding = res.Building;
            CompletePopup.OpenDevComplete(oldBuilding, newBuilding);
            Dictionary<string, string> endParam = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
            endParam.Add("target_building", res.Building.Type_building);
            endParam.Add("target_building_lv", res.Building.Level.ToString());
            Sway.trackEvent("building_up_end", endParam);
            building = newBuilding;
            SetContents();
        });
    }

    private void OnInfoButton() {
        HelpPopup.Open(building, string.Empty);
    }

    private void SetDevelop(MsgTask task) {
        if (task != null) {
            statusSwitch.Set(DevStatus.Busy);
            heroTask.SetTask(task, OnCompleteButton);
        } else {
            statusSwitch.Set(DevStatus.Idle);
        }
    }
}

/// <summary>
/// Pairs a building message with its BuildingId.
/// </summary>
public class DevPopupData {
    public MsgBuilding data;
    public BuildingId id;

    public DevPopupData(MsgBuilding res, BuildingId i) {
        data = res;
        id = i;
    }
}
