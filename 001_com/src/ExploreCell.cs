/*
 * Shows one explore-map field as a floating grid cell and handles taps on it. InitCell reads an
 * ExploreCellData and Net.Instance state to set overlays, badges, title, textures and a looping
 * bob tween. The helpers read the stored data, so they need InitCell to have run first. While
 * enabled, the cell listens for sweep_count events to refresh the super-boss play count. OnClick
 * passes a chain of checks (lock, tutorial, existing party, ticket and boss chances) before it
 * opens the info and party-selection popups.
 */
using com.evlalix.network;
using DaikonForge.Tween;
using valvanor.ngui;
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class ExploreCell : UIGridCell {
    public const int MAX_ROUND = 5;
    /// <summary>
    /// {0} is the lower-cased origin area id and {1} the floor resource number, padded to three
    /// digits, so 3 becomes 003.
    /// </summary>
    public static string RES_URL = "${CDN}/res/download/explore_bg/02_map/map_{0}_{1:D3}.png";
    public static string BUILDING_URL = "${CDN}/res/ui/explore/icon_explore_{0}.png";

    public UILabel title;
    public GameObject cleared;
    public GameObject progress;
    public GameObject ship;
    public GameObject locked;
    public TexLoader building;
    public TexLoader floor;
    public UILabel mission;
    public UILabel main;
    public StageClearStar clearStar;
    public UILabel playCnt;
    public HeroThumbnail rewardHero;

    /// <summary>
    /// Set by InitCell and null before that; GetFieldNo and GetFloorResNo guard against null, the
    /// other helpers do not.
    /// </summary>
    private ExploreCellData data;
    private Tween<Vector3> posTween;

    private void OnEnable() {
        EventComponent.RegisterListener("sweep_count", new Action<object>(OnChanged));
    }

    private void OnDisable() {
        EventComponent.DeregisterListener("sweep_count", new Action<object>(OnChanged));
    }

    protected override void InitCell(object val) {
        data = val as ExploreCellData;
        ship.SetActive(Net.Instance.GetParties().Get(data.fieldId) != null);
        progress.SetActive(data.status == ExploreFieldStatus.PROGRESS);
        locked.SetActive(data.status == ExploreFieldStatus.LOCK);
        cleared.SetActive(false);

        Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), map => {
            int lordLevel = Net.Instance.GetLord().Villains_level;
            MsgQuest mainQuest = Net.Instance.GetAlert().Main_quest;
            bool isMainField = map.Main_quest_field_id.EqualsEx(data.fieldId);
            // The main-quest badge needs a main quest, a lord villain level at or above its
            // Need_lv, and this field as the map's main-quest field.
            main.SetActiveEx(mainQuest != null && mainQuest.Need_lv <= lordLevel && isMainField);
            mission.SetActiveEx(map.Mission_field_id.EqualsEx(data.fieldId));
        }, null);

        int stageNo = GetStageNo();
        // The building icon shows only on the cell whose stage number equals the area's current
        // Stage, and it is greyed when the cell is locked.
        building.gameObject.SetActive(data.area.Stage == stageNo);
        if (building.gameObject.activeSelf) {
            building.Load(BUILDING_URL, GetField().Type_clear_reward.ToLower());
            building.Target.color = locked.activeSelf ? Color.grey : Color.white;
        }
        floor.Load(RES_URL, ExploreMapScene.GetOriginAreaId(ExploreMapScene.areaId).ToLower(), GetFloorResNo());

        int round = Math.Min(data.area.Round + 1, MAX_ROUND);
        if (IsClear()) {
            title.SetText("[00ff00]CLEAR[-]");
        } else if (data.field.Super_boss_card_id != null) {
            title.SetText(Message.Get("3282"));
        } else {
            title.SetText(string.Format("[C2E9FF]{0}[-]", stageNo));
        }

        // Releasing the previous tween keeps a repeated InitCell call from stacking a second bob
        // on the same transform.
        if (posTween != null) {
            posTween.Release();
        }
        // Picks a vertical bob of 8 to 16 units with a random sign; the duration is |offset| / 3,
        // so an offset of 12 takes 4 seconds per swing.
        float offset = UnityEngine.Random.Range(8f, 16f) * (UnityEngine.Random.Range(0f, 1.1f) < 0.5f ? 1 : -1);
        posTween = transform.TweenPosition(true)
            .SetEndRelative(true)
            .SetEndValue(new Vector3(0f, offset))
            .SetLoopType(TweenLoopType.PingPong)
            .SetDuration(Mathf.Abs(offset) / 3f)
            .SetEasing(TweenEasingFunctions.EaseInOutQuad);
        posTween.Play();

        // The cleared marker and the play count apply only to super-boss fields, and only when a
        // star widget is assigned.
        if (clearStar != null) {
            clearStar.SetStar(data.field.Clear_stars);
            if (data.field.Super_boss_card_id != null) {
                cleared.SetActive(true);
                SetPlayCount();
            }
        }

        MsgReward reward = data.field.GetFirstRandomReward("CARD");
        if (reward != null) {
            rewardHero.SetActiveEx(true);
            rewardHero.SetThumbnail(reward.Id.ToLower(), reward.Grade, 0);
        } else {
            rewardHero.SetActiveEx(false);
        }
    }

    /// <summary>
    /// Maps the field id's numeric suffix to a stage number from 1 to 10: suffix 23 gives (22 % 10)
    /// + 1 = 3, and suffix 10 gives 10.
    /// </summary>
    private int GetStageNo() {
        return (data.fieldId.GetSuffixNumber() - 1) % 10 + 1;
    }

    private void SetPlayCount() {
        playCnt.SetText("{0} {1} / {2}", Message.Get("2246"), data.landArea.Super_boss_chance_remains, data.landArea.Super_boss_clear_limit);
    }

    private MsgField GetField() {
        return Net.Instance.GetField(data.fieldId).Field;
    }

    /// <summary>
    /// The field counts as cleared when the area is in progress and this cell is not the area's
    /// current stage; an area Stage of 4 with stage number 2 shows CLEAR.
    /// </summary>
    private bool IsClear() {
        return data.status == ExploreFieldStatus.PROGRESS && GetStageNo() != data.area.Stage;
    }

    /// <summary>
    /// Parses the text after the first underscore, so x_12 and x_12_3 both give 12; an id with no
    /// underscore is parsed whole, and any parse failure yields 1.
    /// </summary>
    private int GetFieldNo() {
        if (data == null) {
            return 1;
        }
        string[] parts = data.fieldId.Split('_');
        string number = data.fieldId;
        if (parts.GetCount() > 1) {
            number = parts[1];
        }
        int fieldNo;
        if (int.TryParse(number, out fieldNo)) {
            return fieldNo;
        }
        return 1;
    }

    /// <summary>
    /// Fields 5, 15 and 25 use floor 2, and 10 and 20 use floor 3; any other field gets a random
    /// floor from 4 to 6, picked again on each InitCell.
    /// </summary>
    private int GetFloorResNo() {
        if (data == null) {
            return -1;
        }
        int fieldNo = GetFieldNo();
        if (fieldNo % 5 == 0) {
            return fieldNo % 10 == 5 ? 2 : 3;
        }
        return UnityEngine.Random.Range(4, 7);
    }

    private void OnChanged(object o) {
        // The sweep_count payload must be a boxed int; it is stored only for super-boss fields, so
        // other fields ignore it.
        int remains = (int)o;
        if (data.field.Super_boss_card_id != null) {
            data.landArea.Super_boss_chance_remains = remains;
            SetPlayCount();
        }
    }

    [valvanor.type.NoObfuscate]
    private void OnClick() {
        if (!TestConf.UNLOCK_EXPLORE_FIELD && locked.activeSelf) {
            return;
        }
        TutorialManager tutorial = Singleton<TutorialManager>.Instance;
        bool unlocked = tutorial.IsUnlocked("field_" + data.fieldId) || tutorial.IsUnlocked("field_all");
        if (!unlocked && TestConf.TUTORIAL) {
            QuestWarningPopup.Open(p => {
                if (p.IsOk()) {
                    SceneLoader.Load("city", true, null);
                }
            });
            return;
        }

        ExploreScene.fieldId = data.fieldId;
        ExploreScene.rescueId = null;
        MsgParty party = Net.Instance.GetParties().Get(data.fieldId);
        if (party != null) {
            EnterField();
            return;
        }

        // A missing Event_info means no ticket is needed, and a field without a super boss never
        // runs out of chances.
        bool hasTicket = data.area.Event_info == null || data.area.Event_info.Ticket != 0;
        bool hasChance = data.field.Super_boss_card_id == null || data.landArea.Super_boss_chance_remains != 0;
        if (!hasTicket || !hasChance) {
            TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("5856"), null);
            return;
        }

        ExploreInfoPopup.Open(GetField(), popup => {
            if (popup.GetClickedButton() != "explore_btn") {
                return;
            }
            // Chances are checked again after the popup closes because a sweep_count event can
            // change them while it is open.
            if (GetField().Super_boss_card_id != null && data.landArea.Super_boss_chance_remains == 0) {
                TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("5915"), null);
            } else {
                HeroMap heroes = Net.Instance.GetHeroes();
                PartySelectPopup.Open(Message.Get("HERO_PARTY_TEXT"), 4, heroes.GetHeroes(), data.fieldId, (Action<PartySelectPopup>)null);
            }
        });
    }

    private void EnterField() {
        ExploreScene.Load();
    }
}
