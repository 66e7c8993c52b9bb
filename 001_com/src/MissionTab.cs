/*
 * Tab for saloon missions that shows either the mission list or the one mission under way. From
 * here the player can start a mission with a hero or finish it at once for runes. GetContents
 * chains two server requests, and SetContents builds the view from what they return. OnSelectCell
 * fills the detail fields for one mission. The selected mission, sel, is shared by selection, both
 * buttons and the hero stat filter, and the change events, the timer and both actions all end in
 * Refresh.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;
using UnityEngine;

[RequireComponent(typeof(ButtonHandler))]
public class MissionTab : UITab {
    /// <summary>
    /// 퀘스트 받기
    /// </summary>
    const string REQUEST_BUTTON = "request_btn";
    /// <summary>
    /// 즉시 완료
    /// </summary>
    const string INSTANT_BUTTON = "instant_btn";
    public TimerBar refreshTimer;
    /// <summary>
    /// 퀘스트 종류
    /// </summary>
    public UILabel tabTitle;
    /// <summary>
    /// 퀘스트 제목
    /// </summary>
    public UILabel title;
    /// <summary>
    /// 필요 골드
    /// </summary>
    public UILabel goldReq;
    public UILabel foodReq;
    /// <summary>
    /// 보상 마일리지
    /// </summary>
    public UILabel mileageRwd;
    /// <summary>
    /// 시간
    /// </summary>
    public UILabel timeReq;
    /// <summary>
    /// 필요 이용자 스탯
    /// </summary>
    public UILabel statReq;
    /// <summary>
    /// 특별보상
    /// </summary>
    public TexLoader rewardIcon;
    /// <summary>
    /// 특별보상 이름
    /// </summary>
    public UILabel rewardTitle;
    public UILabel remainCount;
    /// <summary>
    /// 보상 등급
    /// </summary>
    public UIGridLayout rewardGradeGrid;
    /// <summary>
    /// 보상 종류
    /// </summary>
    public UILabel rewardType;

    public UILabel clearedQuest;
    public ObjSwitch statusSwitch;
    public ObjSwitch resSwitch;
    public MileageGauge mileageGauge;
    public UIGridLayout iconGrid;
    public HeroTask heroTask;
    public UILabel closingComment;
    public GameObject frame;

    public Information tooltip1;
    public Information tooltip2;

    MsgSaloonIndexResponse data;
    /// <summary>
    /// Set when the refresh timer first completes, so that later completions do not trigger another
    /// refresh.
    /// </summary>
    bool Is_Refreshed = false;
    TaskMap taskMap;
    /// <summary>
    /// The mission currently selected, which SetContents uses to restore the selection after a
    /// refresh.
    /// </summary>
    MsgSaloonMission sel;

    protected override void Init() {
        buttons.AddCallback(REQUEST_BUTTON, OnRequest);
        buttons.SetCallback(INSTANT_BUTTON, OnInstant);
        RegisterEvent("saloon.changed", Refresh);
        RegisterEvent("task.changed", Refresh);
    }

    protected override void PreOpen() {
        tooltip1.Init(Message.Get("2937"));
        tooltip2.Init(Message.Get("2938"));
    }

    protected override void PostClose() {
    }

    protected override void GetContents(object seed, System.Action callback) {
        // Missions are fetched first and tasks second, and callback runs only after both have
        // returned, so SetContents can read data and taskMap together.
        Net.Instance.GetSaloonMissions(delegate(MsgSaloonIndexResponse res) {
            this.data = res;
            Net.Instance.GetTasks(delegate (TaskMap t) {
                this.taskMap = t;
                callback.Call();
            });
        });
    }

    protected override void SetContents() {
        frame.SetActive (false);
        mileageGauge.Set(data);
        refreshTimer.gameObject.SetActive(true);
        refreshTimer.reverse = true;
        // The countdown target depends on status: an EMPTY saloon uses the empty refresh timer,
        // and any other status uses the normal one.
        refreshTimer.Init(data.GetStatus() == MissionStatus.EMPTY ? LocalTime.GetEmptyRefreshTimer(data) : LocalTime.GetRefreshTimer(data));
        refreshTimer.SetCompleteCallback(delegate() {
            if (!Is_Refreshed) {
                Is_Refreshed = true;
                Refresh();
            }
        });

        closingComment.SetText(data.GetStatus() == MissionStatus.EMPTY ? Message.Get("8146") : Message.Get("8143"));
        MissionStatus status = data.GetStatus();
        // While a mission is under way, only that mission is shown. The hero's task gives the
        // target mission id, and the task view reports completion to OnComplete.
        if (status == MissionStatus.STARTED) {
            // 진행중
            MsgTask task = taskMap.GetHeroTask(data.Hero_id);
            sel = data.GetMission(task.Target_id);
            iconGrid.SetModel(this, new MsgSaloonMission[] { sel });
            statusSwitch.Set(DevStatus.Busy);

            heroTask.SetTask(task, delegate(MsgTask t) {
                OnComplete(t);
            });
        } else {
            iconGrid.SetModel(this, data.Missions);
            // A status that is neither EMPTY nor FINISHED shows the mission state (STARTED is
            // handled above), while those two show empty.
            statusSwitch.Set(status != MissionStatus.EMPTY && status != MissionStatus.FINISHED ? DevStatus.Mission : DevStatus.Empty);
        }

        // Starting a mission is offered only while the saloon is READY.
        buttons.GetButton(REQUEST_BUTTON).SetButtonActive(data.GetStatus() == MissionStatus.READY);
        // The predicate reads sel before SelectOne returns, so the mission with the previously
        // selected id is selected again. With no earlier selection the predicate matches nothing.
        sel = iconGrid.SelectOne<MsgSaloonMission>(delegate (MsgSaloonMission m) {
            return sel != null && m.Id == sel.Id;
        });
        if (sel != null) {
            OnSelectCell(sel);
        }
        clearedQuest.SetText(Message.Get("8144") + " " + data.Cleared_mission_count.ToString() + "/" + data.Mission_count_max);
    }



    internal void OnSelectCell(MsgSaloonMission m){
        this.sel = m;
        title.SetText(sel.Title);
        goldReq.SetNumber(sel.Reward_gold);
        foodReq.SetNumber(sel.Reward_food);
        // The mileage is formatted as a plain number and then given a prefix, so 50 shows as +50.
        mileageRwd.SetPlainNumber(sel.Mileage);
        mileageRwd.SetText("+" + mileageRwd.text);

		// The frame is shown only when the last mission in the list is selected. With an empty
		// list it keeps the hidden state set in SetContents.
		if (data.Missions.IsNotEmpty()) {
			frame.SetActive (m.Id == data.Missions [data.Missions.Count - 1].Id);
		}
        timeReq.SetTimeDurationReadable(sel.Need_time);
        if (sel.Reward_gold > 0)
        {
            resSwitch.Set("gold");
        }
        else
        {
            resSwitch.Set("food");
        }

        // Both action buttons appear only on the mission the server marks as available, and not
        // while a mission is running.
        buttons.GetButton(REQUEST_BUTTON).SetActiveEx(this.data.Available_mission_id == m.Id && this.data.GetStatus() != MissionStatus.STARTED);
        buttons.GetButton(INSTANT_BUTTON).SetActiveEx(this.data.Available_mission_id == m.Id && this.data.GetStatus() != MissionStatus.STARTED);
        statReq.SetText(Message.Get("8140", sel.GetStatType().ToString(), sel.Need_stat_val));
        rewardIcon.SetConsumeIcon(sel.Drop_item_id);
        rewardType.SetText(sel.Drop_item_desc);
    }


    /// <summary>
    /// The hero list is sorted with the required stat first. INT, VIT and POW missions lead with
    /// that stat, and any other stat type leads with attack.
    /// </summary>
    void OnRequest() {
        DropDownCellData[] sortData = null;
        if (sel.GetStatType() == HeroStatType.INT) {
			sortData = HeroSelectView.GetAllSortItems(HeroSortType.Int, HeroSortType.Atk, HeroSortType.Hp, HeroSortType.Rarity, HeroSortType.Vit, HeroSortType.Power);
        } else if (sel.GetStatType() == HeroStatType.VIT) {
			sortData = HeroSelectView.GetAllSortItems(HeroSortType.Vit, HeroSortType.Atk, HeroSortType.Hp, HeroSortType.Rarity, HeroSortType.Int, HeroSortType.Power);
        } else if (sel.GetStatType() == HeroStatType.POW) {
			sortData = HeroSelectView.GetAllSortItems(HeroSortType.Power, HeroSortType.Atk, HeroSortType.Hp, HeroSortType.Rarity, HeroSortType.Vit, HeroSortType.Int);
		} else {
			sortData = HeroSelectView.GetAllSortItems(HeroSortType.Atk, HeroSortType.Hp, HeroSortType.Rarity, HeroSortType.Vit, HeroSortType.Int, HeroSortType.Power);
        }

        // The popup uses StatFilter to mark which heroes can be selected. The request is sent only
        // if a first selected hero exists and the popup was confirmed.
        HeroNewSelectPopup.Open(HERO_SELECT_VIEW_TYPE.SALOON, sel, StatFilter, 1, sortData, delegate (HeroNewSelectPopup p) {
            MsgHero hero = p.selectView.GetSelectedHero(0);
            if (hero != null && p.IsOk()) {
                Net.Instance.RequestSaloonMission(sel.Id, hero.Id, delegate(MsgSaloonStartResponse res) {
                    int missionNo = int.Parse(sel.Id);
                    // The last two digits of the mission id map to groups of three. For example,
                    // id 10205 gives 5, then (5 - 1) / 3 = 1, plus 1 gives group 2.
                    int missionGroup = (missionNo % 100 - 1) / 3 + 1;

                    Dictionary<string, string> MissionDict = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
                    MissionDict.Add("saloon_list_no", missionGroup.ToString());
                    // The stat id LDS is reported as VIT, matching StatFilter, which checks VIT
                    // missions against the hero's Lds.
                    MissionDict.Add("required_stat_type", sel.GetStatType().id == "LDS" ? "VIT" : sel.GetStatType().id);
                    MissionDict.Add("required_stat_min", sel.Need_stat_val.ToString());
                    // Dividing by 3600 turns the time into hours, so 7200 becomes 2.
                    MissionDict.Add("required_time", (sel.Need_time / 3600).ToString());
                    Sway.trackEvent("saloon_start", MissionDict);

                    Refresh();
                });
            }
        });
    }

    void OnInstant() {
        SkipPopup.Open(sel.Instant_need_rune, delegate(SkipPopup p) {
            // Goes ahead only if the player confirmed and CheckResourceEnough accepts the rune
            // cost; otherwise nothing is sent.
            if (p.IsOk() && Net.Instance.CheckResourceEnough(sel.Instant_need_rune, NavigatorCondiType.RUNE)) {
                Dictionary<string, string> param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
                int saloonNum = int.Parse (sel.Id);
                // Uses the same grouping and fields as OnRequest, plus the end type and the
                // mileage gained.
                int saloonGroup = (saloonNum % 100 - 1) / 3 + 1;
                param.Add ("saloon_list_no", saloonGroup.ToString());
                param.Add ("required_stat_type", sel.GetStatType().id == "LDS" ? "VIT" : sel.GetStatType().id);
                param.Add ("required_stat_min", sel.Need_stat_val.ToString());
                param.Add ("required_time", (sel.Need_time / 3600).ToString());
                param.Add ("saloon_end_type", "instant");
                param.Add ("ch_saloon_mileage", sel.Mileage.ToString());
                Net.Instance.RequestSaloonMissionInstantly(sel.Id, delegate (MsgSaloonInstantcompleteResponse res) {
                    // The gold and food popup comes first. A bonus reward opens a second popup,
                    // and Refresh runs after that popup closes. Without a bonus, Refresh runs
                    // right after the first popup.
                    CompletePopup.OpenMissionComplete(res.Reward_gold, res.Reward_food, delegate (CompletePopup temp) {
                        List<ItemInfo> itemList = new List<ItemInfo> ();
                        if (res.Reward_bonus != null) {
                            CompletePopup.OpenComplete (CompleteType.RewardGain, res.Reward_bonus, null, delegate(CompletePopup p2) {
                                ItemInfo temp1 = new ItemInfo(res.Reward_bonus.Item.Type, res.Reward_bonus.Item.Count);
                                itemList.Add(temp1);
                                Refresh();
                            });
                        } else {
                            Refresh();
                        }
                        param.Add ("item_in", LitJson.JsonMapper.ToJson(itemList));
                        Sway.trackEvent("saloon_end", param);
                    });
                });
            }
        });
    }


    /// <summary>
    /// Starts from the default filter and can only turn selectable heroes into unselectable ones.
    /// For example, an INT mission that needs 50 rejects a hero with Intel 49 and shows the stat
    /// name followed by the LACK message. Other stat types keep the default result.
    /// </summary>
    HeroCellStatus StatFilter(MsgHero hero) {
        HeroCellStatus rt = HeroSelectView.DefaultSelectableFilter(hero);
        if (rt.selectable) {
            if (sel.GetStatType() == HeroStatType.INT) {
                rt.selectable = hero.Intel >= sel.Need_stat_val;
            } else if (sel.GetStatType() == HeroStatType.VIT) {
                rt.selectable = hero.Lds >= sel.Need_stat_val;
            } else if (sel.GetStatType() == HeroStatType.POW) {
                rt.selectable = hero.Pow >= sel.Need_stat_val;
            }
            if (!rt.selectable) {
                rt.message = sel.GetStatType().ToString() + Message.Get("LACK");
            }
        }
        return rt;
    }

    void OnComplete(MsgTask task) {
        NetBridge.RequestSaloonMissionComplete(task);
    }

    public static void Open(System.Action<MissionPopup> callback=null) {
        PopupManager.Open<MissionPopup>(null, callback);
    }
}
