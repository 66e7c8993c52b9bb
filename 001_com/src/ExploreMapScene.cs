/*
 * Runs the exploration map screen, which has two views switched by uiSwitch: a scrollable,
 * focus-snapping grid of areas (Map) and a horizontal track of stage cells for one area (Field).
 * Init asks the server for the area list and fills cellPosDic, which maps each origin area id to
 * its position layout. The response callback focuses a grid cell and then calls EnterArea with the
 * static areaId, so reopening the scene returns to the last area. Back handling, the mode buttons
 * (ModeBtnCell calling SetMapMode) and the cloud tween all re-enter or rebuild one of the two
 * views. Because server calls answer through callbacks, most view setup happens after each request
 * returns.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.ngui;
using input.ex;
using valvanor.scene;
using System;
using DaikonForge.Tween;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class ExploreMapScene : SceneBase {
    /// <summary>
    /// Static, so the last entered area survives a reload of the scene; the OVERVIEW value means
    /// the map view, and any other value is an area id that EnterArea opens.
    /// </summary>
    public static string areaId = ExploreAreaId.OVERVIEW.ToString();

    public TexLoader firstTile;
    public TexLoader fieldBg;
    public TexLoader fieldFg;
    /// <summary>
    /// One cell per field of the open area; cell i is placed at layout cells[i+1], because cells[0]
    /// belongs to firstTile.
    /// </summary>
    public ExploreCell[] stageCell;
    public GameObject fieldCam;
    public GameObject cloudGroup;
    public TexLoader[] clouds;
    /// <summary>
    /// Paired with clouds by index; InitCloudEffect requires both arrays to have the same length.
    /// </summary>
    public Transform[] destinations;
    private TweenGroup cloudTween;
    /// <summary>
    /// {0} is filled with the lower-cased origin area id, so mode variants of an area share one
    /// background.
    /// </summary>
    public const string BG_URL = "${CDN}/res/download/explore_bg/02_map/bg_explore_{0}.jpg";

    public ObjSwitch uiSwitch;
    public UIGridLayout areaGrid;
    public UIScrollView fieldScroll;
    public UIScrollView areaScroll;
    public UIFocusScroll areaFocuser;
    public UITexture[] areaBgs;
    private UITexture activeBg;

    /// <summary>
    /// Layouts chosen in RequestEnterMap: by the area's index in the server list, or slot 3 for
    /// event areas.
    /// </summary>
    public ExploreCellPosData[] cellPosData;
    public StarRewardGauge gauge;
    public AreaInfoView infoview;
    public TopMenu topMenu;

    public const int MAX_ROUND = 5;
    /// <summary>
    /// Rows are indexed by ExploreAreaId.GetAreaIndex and columns by GetColorNo; each entry is
    /// parsed with Color.TryParseHexString to tint fieldBg.
    /// </summary>
    private static readonly string[,] ROUND_COLOR = new string[,]{
        {"d4ad59", "921616", "a5c8c3", "add2ac", "7dcef7"},
        {"f8dd85", "921616", "9bb2fd", "df8d8d", "cd83d3"}, 
        {"d8ba58", "851515", "d986bd", "9a80d5", "747cc9"},
        {"89c6dc", "AE0F0F", "cfcf6a", "b1e3b6", "b38cd8"},
        {"ffa0a1", "922015", "978ad3", "c3f4b3", "98aef4"},
        {"ffa0a1", "922015", "978ad3", "c3f4b3", "98aef4"},
    };
    private ExploreAreaCell curAreaCell;
    /// <summary>
    /// Keyed by origin area id (text before '_'), so "A" and "A_CRIMSON" share a layout; the first
    /// layout added for an id is kept.
    /// </summary>
    private Dictionary<string, ExploreCellPosData> cellPosDic;

    public UIGridLayout modeBtns;

    public UITexture texModeBg;

    public GameObject objMode;

    public enum ExploreSwitch {
        Map, Field
    }

    private const string BACK_BUTTON = "back_btn";
    private const string CITY_BUTTON = "city_btn";

    /// <summary>
    /// The listener registered here is removed in OnDisableImpl under the same event name, so
    /// enable/disable cycles never stack listeners.
    /// </summary>
    protected override void OnEnableImpl() {
        uiSwitch.Set(ExploreSwitch.Field);
        cloudGroup.SetActive(true);
        EventComponent.SendEvent("scene_changing", "explore_map");
        EventComponent.SendEvent("tutorial.trigger");
        EventComponent.RegisterListener("tutorial.trjgger.active", ScrollToTrigger);
    }

    protected override void OnDisableImpl() {
        EventComponent.DeregisterListener("tutorial.trjgger.active", ScrollToTrigger);
    }

    /// <summary>
    /// Order matters: cloudTween is built before any PlayCloudEffect, and cellPosDic exists before
    /// RequestEnterMap's callback fills it; that request is asynchronous, so the background setup
    /// below runs before the response.
    /// </summary>
    protected override void Init(ButtonHandler buttonHandler) {
        var tm = GameObject.FindObjectOfType<TopMenu>();
        tm.SetExploreButtons();
        buttonHandler.AddCallback(BACK_BUTTON, OnBack);
        buttonHandler.AddCallback(CITY_BUTTON, OnCity);
        InitCloudEffect();

        topMenu.backCallback = OnExploreBackButton;
        cellPosDic = new Dictionary<string, ExploreCellPosData>();

        areaFocuser.InitFocusing (areaScroll, areaGrid, AreaFocusCallback);
        RequestEnterMap ();
        // Only the first area background starts visible; activeBg tracks it so AreaFocusCallback
        // can lower it and SetAreaBgColor can tint it.
        Array.ForEach (areaBgs, (bg) => bg.alpha = 0f);
        areaBgs [0].alpha = 1f;
        activeBg = areaBgs [0];
        SetAreaBgColor (Net.Instance.GetMapMode ());
        gauge.SetActiveEx (false);
        // The rescue-failure popup opens only when a rescue id and card id are set, no rescue
        // reward exists and no party remains on ExploreScene.fieldId; its callback clears both ids
        // so it is not shown again.
        bool rescueLose = ExploreScene.rescueId != null && ExploreScene.rescueCardId != null;
        bool rescueLoseCheck = ExploreScene.rescueRwd == null;
        bool rescueLose2 = Net.Instance.GetParties().Get(ExploreScene.fieldId) == null;
        if (rescueLose && rescueLoseCheck && rescueLose2)
        {
            RescueFailPopup.Open(ExploreScene.rescueCardId, (res) =>
            {
                ExploreScene.rescueCardId = null;
                ExploreScene.rescueId = null;
            });
        }

        SetModeBtn();
    }

    /// <summary>
    /// Called by areaFocuser when a cell is focused: the old background drops to depth 0, the new
    /// one rises to 10 and replays its alpha tween from the start so it fades in over the old one.
    /// </summary>
    private void AreaFocusCallback (Transform areaCell)
    {
        var exploreAreaCell = areaCell.GetComponent<ExploreAreaCell>();
        curAreaCell = exploreAreaCell;
        if (activeBg != null) {
            activeBg.depth = 0;
        }
        // Matching by origin id lets mode variants of an area reuse its background texture.
        activeBg = GetBg (GetOriginAreaId(exploreAreaCell.Area.Area_id));
        if (activeBg != null) {
            activeBg.depth = 10;
            activeBg.color = Net.Instance.GetMapMode () == "NORMAL" ? Color.white : new Color (0.8745098f, 0.24705882f, 0.54901963f);
            var tween = activeBg.GetComponent<TweenAlpha> ();
            tween.enabled = true;
            tween.ResetToBeginning ();
            tween.Play ();
        }
        else {
            log.Error("Can't find bg {0}", exploreAreaCell.Area.Area_id);
        }
    }

    /// <summary>
    /// Returns the first texture whose object name ends with the id, ignoring case, or null when
    /// none matches.
    /// </summary>
    private UITexture GetBg(string areaId) {
        foreach (var bg in areaBgs) {
            if (bg.name.EndsWith(areaId, StringComparison.OrdinalIgnoreCase)) return bg;
        }
        return null;
    }

    /// <summary>
    /// A null mode falls back to the current map mode. On failure the request retries with no
    /// argument, so a retry uses the current mode rather than the one passed in, and retries again
    /// on each failure.
    /// </summary>
    private void RequestEnterMap(string map_mode = null)
    {
        if (map_mode == null) map_mode = 
            Net.Instance.GetMapMode();
        
        Net.Instance.EnterExploreMap(map_mode, (res) =>
        {
            for (int i = 0; i < res.Area_simples.Count; i++) {
                MsgAreaSimple area = res.Area_simples[i];
                // During the initial tutorial, event areas are skipped.
                if ((area == null || area.Event_info != null) && Singleton<TutorialManager>.Instance.IsInitialTutorial()) continue;
                // Plain areas use the layout at their list index (e.g. i = 2 gives
                // cellPosData[2]); event areas always use slot 3.
                int posIdx = area.Event_info == null ? i : 3;
                string id = ExploreMapScene.GetOriginAreaId(area.Area_id);
                var areaObj = cellPosDic.Get(id);
                if (areaObj == null) {
                    cellPosDic.Add(id, cellPosData[posIdx]);
                }
            }

            FocusAreaCell(res);
            // Reopens the last area, or stays on the map when areaId is OVERVIEW.
            EnterArea(areaId);
        },
            (c, m, mc) =>
            {
                RequestEnterMap();
            });
    }

    /// <summary>
    /// OVERVIEW and ids without '_' come back unchanged; otherwise the text before the first '_' is
    /// returned, e.g. "A_CRIMSON" gives "A".
    /// </summary>
    public static string GetOriginAreaId (string area_id)
    {
        if (!area_id.EqualsEx(ExploreAreaId.OVERVIEW.ToString()))
        {
            string[] split = area_id.Split('_');
            if (split.GetCount() > 1) return split[0];
        }
        return area_id;
    }

    /// <summary>
    /// Returns the second '_' segment, e.g. "A_CRIMSON" gives "CRIMSON"; OVERVIEW or an id without
    /// '_' gives "NORMAL".
    /// </summary>
    public static string GetModeId(string area_id)
    {
        if (!area_id.EqualsEx(ExploreAreaId.OVERVIEW.ToString()))
        {
            string[] split = area_id.Split('_');
            if (split.GetCount() > 1) return split[1];
        }
        return "NORMAL";
    }

    /// <summary>
    /// Shows the map view, fills the grid with the filtered areas and picks a target: the current
    /// area if one is open, else the main quest field's area, else the area of the party with the
    /// highest field number. It then focuses the matching unlocked cell.
    /// </summary>
    private void FocusAreaCell (MsgLandIndex2Response res)
    {
        uiSwitch.Set(ExploreSwitch.Map);
        List<MsgAreaSimple> filteredArea = FilterArea(res.Area_simples);
        areaGrid.SetModel (this, filteredArea);
        areaGrid.RefreshContents ();
        areaFocuser.FocusTarget ();

        if (areaGrid.components.Length == 0) return;
        string targetAreaId = null;
        if (!areaId.EqualsEx (ExploreAreaId.OVERVIEW.ToString ())) {
            targetAreaId = areaId;
        } else if (res.Main_quest_field_id.IsNotEmpty ()) {
            var fieldId = res.Main_quest_field_id.GetSuffixNumber ();
            targetAreaId = ExploreAreaId.GetAreaId (fieldId).ToString ();
        } else if (Net.Instance.GetParties ().IsNotEmpty ()) {
            var dic = new List<MsgParty> (Net.Instance.GetParties ().Values);
            // Ascending by field suffix number, so the last element is the highest; parties on
            // fields 3 and 7 give the one on 7.
            dic.Sort ((a, b) => StringEx.GetSuffixNumber (a.Field_id) - StringEx.GetSuffixNumber (b.Field_id));
            int lastIdx = dic.Count - 1;
            var party = dic [lastIdx];
            targetAreaId = party?.Area_id;
        } else {
            Debug.LogWarning ("This isn't defined flow maybe need to add");
        }
        // Scans from the end, so with no target the last unlocked cell is focused and the scan
        // stops at the first match.
        for (int i = areaGrid.components.Length-1; i >= 0; i--) {
            curAreaCell = areaGrid.GetCellComponent<ExploreAreaCell>(0, i);
            bool isNotNull = curAreaCell != null && !curAreaCell.Area.Is_locked;
            if(isNotNull)
            {
                if (targetAreaId == null || curAreaCell.Area.Area_id == targetAreaId)
                {
                    curAreaCell.areaSpine.SetColor(Color.white);
                    areaFocuser.FocusTarget(curAreaCell.transform);
                    break;
                }
               
            }
       
        }
        EventComponent.SendEvent ("tutorial.trigger");
    }

    /// <summary>
    /// Answers the tutorial trigger event: an area-cell target is focused in the grid, and a
    /// field-cell target is scrolled to in the field view.
    /// </summary>
    private void ScrollToTrigger() {
        if (TutorialTrigger.current == null) return;
        if (TutorialTrigger.current.forward.target.GetComponent<ExploreAreaCell>() != null) {
            areaFocuser.FocusTarget(TutorialTrigger.current.forward.target.transform);
        } else if (TutorialTrigger.current.forward.target.GetComponent<ExploreCell>() != null) {
            fieldScroll.ScrollHorizontalTo(TutorialTrigger.current.forward.target.transform, false);
        }
    }
    
    /// <summary>
    /// With area events unlocked, event areas come first and the rest keep their order, e.g. [A,
    /// E1, B] gives [E1, A, B]; otherwise event areas are dropped.
    /// </summary>
    private List<MsgAreaSimple> FilterArea(List<MsgAreaSimple> areas) {
        var result = new List<MsgAreaSimple>();
        if (Net.Instance.IsUnlocked(MsgConst.UNLOCK_AREA_EVENT)) {
            foreach (var a in areas) {
                if (a.Event_info != null) result.Add(a);
            }
            foreach (var a in areas) {
                if (a.Event_info == null) result.Add(a);
            }
        } else {
            foreach (var a in areas) {
                if (a.Event_info == null) result.Add(a);
            }
        }
        return result;
    }

    private void OnOverview() {
        EnterArea(ExploreAreaId.OVERVIEW.ToString());
        topMenu.modeSwitch.Set(TopMenu.UI_MODE.EXPLORE_MAP);
        // The back button stays hidden during the initial tutorial.
        topMenu.buttons.GetButton("back_btn").SetActiveEx(!Singleton<TutorialManager>.Instance.IsInitialTutorial());
        SetModeBtn();
    }

    private void OnMaze() {
        SceneLoader.Load("dungeon_list", true);
    }

    #region -- Cloud Effect --

    /// <summary>
    /// Builds one concurrent group: the field camera moves in from z -800 over 2.5 s with elastic
    /// easing while cloud i moves to destination i in (i+1)/3 s, so three clouds take 0.33, 0.67
    /// and 1.0 s. On a length mismatch no tween is built, and PlayCloudEffect does nothing.
    /// </summary>
    private void InitCloudEffect() {
        if (clouds.Length != destinations.Length) {
            valvanor.log.Assert.Fail(this, "need to check");
            return;
        }

        cloudTween = new TweenGroup()
            .SetMode (TweenGroupMode.Concurrent)
            .AppendTween (fieldCam.transform.TweenMoveFrom (new Vector3 (0f, 0f, -800f), true)
                .SetDuration (2.5f)
                .SetEasing (TweenEasingFunctions.GetFunction (EasingType.Elastic_EaseOut))
                );
        for (int i = 0; i < clouds.Length; ++i) {
            float duration = (i + 1) / 3f;
            cloudTween.AppendTween (clouds [i].TweenMoveTo (destinations [i].localPosition, true)
                .SetDuration (duration)
                .SetEasing (TweenEasingFunctions.GetFunction (EasingType.Sinusoidal_EaseOut))
                );
        }
    }

    /// <summary>
    /// Field scrolling is blocked while the effect plays and is restored, with a tutorial event,
    /// when the group stops; Rewind makes each play start from the initial positions.
    /// </summary>
    private void PlayCloudEffect() {
        if (cloudTween == null) return;
        fieldScroll.enabled = false;
        cloudTween.Rewind();
        cloudTween.Play().OnStopped((t) => {
            fieldScroll.enabled = true;
            EventComponent.SendEvent("tutorial.trigger");
        });
    }
    #endregion

    /// <summary>
    /// Sets areaId first. OVERVIEW switches to the map; any other id triggers a fetch of the
    /// current-mode map. A locked area shows a notice and resets areaId; an unlocked one loads its
    /// fields and builds the field view.
    /// </summary>
    internal void EnterArea(string id) {
        areaId = id;
        if (areaId == ExploreAreaId.OVERVIEW.ToString()) {
            uiSwitch.Set(ExploreSwitch.Map);
            SetAreaBgColor (Net.Instance.GetMapMode ());
        } else Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), (map) => {
            var areaSimple = map.Area_simples.Find((a) => a.Area_id.EqualsEx(areaId));
            if (areaSimple != null) {
                if (areaSimple.Is_locked) {
                    // Index of the previous area in the list, whose name goes into message 2803,
                    // e.g. a locked area at index 3 names the area at index 2; from index 5 on,
                    // message 8186 is used instead.
                    int idx = map.Area_simples.IndexOf(areaSimple) - 1;
                    if (idx >= 0 && map.Area_simples.Count > 0){
                        string msg = Message.Get("2803", map.Area_simples[idx].Name);
                        if(idx >= 5)
                        {
                            msg = Message.Get("8186");                    
                        }
                        Notice.ShowRawText(msg, duration: 2f);
                        // Resetting areaId makes Back and the next EnterArea treat the screen as
                        // the map.
                        areaId = ExploreAreaId.OVERVIEW.ToString();
                    }
                    else {
                        valvanor.log.Assert.Fail(this, "First area never to locked but this is it");
                    }
                } else Net.Instance.GetExploreFields(areaId, (landArea) => {
                    fieldScroll.ResetPosition();
                    uiSwitch.Set(ExploreSwitch.Field);
                    gauge.Set(landArea, areaSimple);
                    infoview.Set(landArea, areaSimple);
                    firstTile.Load(ExploreCell.RES_URL, ExploreMapScene.GetOriginAreaId(areaSimple.Area_id.ToText()).ToLower(), 1);
                    fieldBg.Load(BG_URL, ExploreMapScene.GetOriginAreaId(areaSimple.Area_id.ToText()).ToLower());
                    SetBgColor(areaSimple);

                    // Layout comes from cellPosDic, filled by RequestEnterMap under the origin id.
                    var cells=cellPosDic.Get(ExploreMapScene.GetOriginAreaId(areaId)).cells;
                    firstTile.transform.localPosition = cells[0].localPosition;
                    fieldScroll.enabled = true;
                    // Unlocked fields stay PROGRESS; a locked field is compared with the 1-based
                    // areaSimple.Stage. With Stage 3, locked index 2 is PROGRESS, index 4 is LOCK
                    // and index 0 is CLEAR.
                    for (int i = 0; i < landArea.Fields.GetCount(); ++i) {
                        stageCell[i].transform.localPosition = cells[i+1].localPosition;
                        var status = ExploreFieldStatus.PROGRESS;
                        if (landArea.Fields[i].Is_locked) {
                            if (areaSimple.Stage == i + 1) status = ExploreFieldStatus.PROGRESS;
                            else if (areaSimple.Stage < i + 1) status = ExploreFieldStatus.LOCK;
                            else status = ExploreFieldStatus.CLEAR;
                        }
                        stageCell[i].SetCell(this, new ExploreCellData(landArea.Fields[i], areaSimple, status, landArea));
                    }
#region // 다음 스테이지로 보건, 마지막 클리어 스테이지로 보건....
                    // Scrolls to the field holding a party in this area; otherwise Stage - 1 turns
                    // the 1-based stage into a cell index.
                    var party = Net.Instance.GetParties().Values.Find((p) => p.Area_id.Equals(areaId));
                    if (party != null) {
                        int fieldIdx = landArea.Fields.FindIndex((f)=>f.Field_id.EqualsEx(party.Field_id));
                        fieldScroll.ScrollHorizontalTo(stageCell[fieldIdx].transform, false);
                    } else {
                        fieldScroll.ScrollHorizontalTo(stageCell[areaSimple.Stage - 1].transform, false); 
                    }
#endregion				
					PlayCloudEffect();
                    EventComponent.SendEvent("tutorial.trigger");
                }, null);
            }
            EventComponent.SendEvent("tutorial.trigger");
        }, null);
    }

    /// <summary>
    /// An area with a party skips the field view: that party's field becomes ExploreScene.fieldId,
    /// any rescue id is cleared and ExploreScene loads.
    /// </summary>
    internal void EnterExplore(string id) {
        areaId = id;
        var party = Net.Instance.GetParties().Values.Find((p) => p.Area_id.EqualsEx(id));
        if (party == null) {
            EnterArea(id);
        } else {
            Net.Instance.GetExploreFields(id, (fields) => {
                ExploreScene.fieldId = party.Field_id;
                ExploreScene.rescueId = null;
                ExploreScene.Load();
            }, null);
        }
    }

    /// <summary>
    /// Reacts only to Escape release. With tutorials off it acts as back; during the initial
    /// tutorial it opens the quit popup instead.
    /// </summary>
    override protected void OnButtonImpl(KeyCode button, ButtonState state) {
        if (button != KeyCode.Escape || state != ButtonState.Up) return;
        var noTutorial = !TestConf.TUTORIAL;
        if (noTutorial)
        {
            OnExploreBackButton();
        }
        else
        {
            bool isFirst = Singleton<TutorialManager>.Instance.IsInitialTutorial();
            if (isFirst) QuitPopup.Open();
            else OnExploreBackButton();
        }
    }

    /// <summary>
    /// In the field view, a running cloud tween is stopped and the camera snapped to z -500 before
    /// returning to the map. On the map it goes to the city if a previous scene exists, else it
    /// opens the quit popup.
    /// </summary>
    void OnExploreBackButton() {
        if (areaId != ExploreAreaId.OVERVIEW.ToString()) {
            if (cloudTween.State == TweenState.Playing) {
                cloudTween.Stop();
                fieldCam.transform.SetLocalPositionZ(-500);
            }
            areaId = ExploreAreaId.OVERVIEW.ToString();
            OnOverview();
        } else if (SceneStack.HasPreviousScene()) {
            OnCity();
        } else {
            QuitPopup.Open();
        }
    }

    /// <summary>
    /// Only HeroSelectPopup changes blur: the scene blurs while that popup holds focus, and the
    /// event carries the focus flag.
    /// </summary>
    override protected void OnFocusImpl(bool focus, object triggerObj) {
        if (triggerObj.GetType() == typeof(HeroSelectPopup)) {
            SetBlur(!focus);
            EventComponent.SendEvent("blur.changed", focus);
        }
    }
    /// <summary>
    /// Unlike OnExploreBackButton, the map view always goes to the city here.
    /// </summary>
    public void OnBack() {
        if (areaId != ExploreAreaId.OVERVIEW.ToString()) {
            if (cloudTween.State == TweenState.Playing) {
                cloudTween.Stop();
                fieldCam.transform.SetLocalPositionZ(-500);
            }
            areaId = ExploreAreaId.OVERVIEW.ToString();
            OnOverview();
        }
        else OnCity();
    }

    public void OnCity() {
        TransitionPopup.ChangeScene("city");
    }

    /// <summary>
    /// On the map, the map is requested again in the new mode and the buttons and tint are rebuilt.
    /// In a field, the id is rebuilt: NORMAL gives the origin id ("A_CRIMSON" to "A"), another mode
    /// appends it ("A" to "A_CRIMSON"). The field view is rebuilt as in EnterArea, without
    /// reloading textures or the cloud effect.
    /// </summary>
    public void SetMapMode (string map_mode) {
        if (areaId == ExploreAreaId.OVERVIEW.ToString ()) {
            this.RequestEnterMap (map_mode);
            SetModeBtn ();
            SetAreaBgColor (map_mode);
        } else {
            Net.Instance.EnterExploreMap(map_mode, (map) => {
                string id = areaId;
                if (map_mode == "NORMAL") {
                    id = GetOriginAreaId(areaId);
                } else {
                    id = string.Format("{0}_{1}", GetOriginAreaId(areaId), map_mode);
                }
                
                var areaSimple = map.Area_simples.Find((a) => a.Area_id.EqualsEx(id));
                areaId = areaSimple.Area_id;
                FocusAreaCell(map);
                // FocusAreaCell switched to the map, so the field view is set again here.
                uiSwitch.Set(ExploreSwitch.Field);
                Net.Instance.GetExploreFields(areaId, (landArea) => {
                    fieldScroll.ResetPosition();
                    gauge.Set(landArea, areaSimple);
                    infoview.Set(landArea, areaSimple);
                    SetBgColor(areaSimple);
                    
                    var cells=cellPosDic.Get(ExploreMapScene.GetOriginAreaId(areaId)).cells;
                    firstTile.transform.localPosition = cells[0].localPosition;
                    fieldScroll.enabled = true;
                    for (int i = 0; i < landArea.Fields.GetCount(); ++i) {
                        stageCell[i].transform.localPosition = cells[i+1].localPosition;
                        var status = ExploreFieldStatus.PROGRESS;
                        if (landArea.Fields[i].Is_locked) {
                          if (areaSimple.Stage == i + 1) status = ExploreFieldStatus.PROGRESS;
                          else if (areaSimple.Stage < i + 1) status = ExploreFieldStatus.LOCK;
                          else status = ExploreFieldStatus.CLEAR;
                        }
                        stageCell[i].SetCell(this, new ExploreCellData(landArea.Fields[i], areaSimple, status, landArea));
                    }
                    var party = Net.Instance.GetParties().Values.Find((p) => p.Area_id.Equals(areaId));
                    if (party != null) {
                        int fieldIdx = landArea.Fields.FindIndex((f)=>f.Field_id.EqualsEx(party.Field_id));
                        fieldScroll.ScrollHorizontalTo(stageCell[fieldIdx].transform, false);
                    } else {
                        fieldScroll.ScrollHorizontalTo(stageCell[areaSimple.Stage - 1].transform, false); 
                    }
                }, null);
            }, null);
        }
    }

    /// <summary>
    /// The map view always reports unlocked. Otherwise only CRIMSON appends the mode to the origin
    /// id, and the returned local is set to true by the request callback when the area reports
    /// locked.
    /// </summary>
    public bool IsMapLocked (string map_mode) {
        
        if (areaId == ExploreAreaId.OVERVIEW.ToString())
        {
            return false;
        }
        else
        {
            bool isLocked = false;
            string id = GetOriginAreaId(areaId);
            if(map_mode == "CRIMSON")
            {
                id = string.Format("{0}_{1}", id, map_mode);
            }
            Net.Instance.GetExploreArea2(id, map_mode, (map) =>
            {
               Debug.LogError("id: " + map.Area_id + ", mode: " + map.Mode + ", isLocked: " + map.Is_locked);
               if (map.Is_locked)
               {
                   isLocked = true;
               }
            }, null);

            return isLocked;
        }
    }

    /// <summary>
    /// Position of the current mode in Mode_list, e.g. [NORMAL, CRIMSON] with CRIMSON gives 1; a
    /// mode not in the list gives the list count.
    /// </summary>
    public static int GetColorNo () {
        var mapMode = Net.Instance.GetMapMode ();
        int colorNo = 0;
        foreach(var mode in Net.Instance.GetSetting().Mode_list) 
        {
            if (mode == mapMode) break;
            else colorNo++;
        }
        return colorNo;
    }

    private void SetAreaBgColor(string map_mode) {
        if (activeBg != null) {
            var color = map_mode == "NORMAL" ? Color.white : new Color(0.8745098f, 0.24705882f, 0.54901963f);
            activeBg.color = color;
        }
    }

    /// <summary>
    /// Tries the area's own row first, then row 3 for CHRISTMAS, then row 0, always in the column
    /// for the current mode.
    /// </summary>
    private void SetBgColor (MsgAreaSimple area) {
        Color color = Color.white;
        int areaNo = ExploreAreaId.GetAreaIndex (GetOriginAreaId(area.Area_id));
        int colorNo = GetColorNo ();

        if (areaNo > -1 && Color.TryParseHexString (ROUND_COLOR [areaNo, colorNo], out color)) {
            fieldBg.Target.color = color;
        } else if (area.Area_id == "CHRISTMAS" && Color.TryParseHexString (ROUND_COLOR [3, colorNo], out color)) {
            fieldBg.Target.color = color;
        } else if (Color.TryParseHexString (ROUND_COLOR [0, colorNo], out color)) {
            fieldBg.Target.color = color;
        }
    }

    /// <summary>
    /// Rebuilds the mode buttons from Mode_list. The backdrop width is (cellSize.x + 20) per mode,
    /// so a 100-wide cell and 3 modes give 360, at a fixed position; an empty list hides the mode
    /// group.
    /// </summary>
    private void SetModeBtn() {
        modeBtns.Clear();
        if (Net.Instance.GetSetting().Mode_list.Count > 0) {
            objMode.SetActiveEx(true);
            modeBtns.SetModel(this, Net.Instance.GetSetting().Mode_list);
            texModeBg.SetRect(0, 0, (modeBtns.cellSize.x + 20)
                * Net.Instance.GetSetting().Mode_list.GetCount(), texModeBg.localSize.y);
            texModeBg.transform.SetLocalPositionX(0);
            texModeBg.transform.SetLocalPositionY(-306);
        } else {
            objMode.SetActiveEx(false);
        }
    }
}

/// <summary>
/// One grid cell per mode string; the current mode is drawn selected with its button inactive.
/// </summary>
public class ModeBtnCell : UIGridCell {
    public UILabel title;
    public UIButton btn;
    public GameObject objLock;

    public ObjSwitch switchBtn;

    public UITexture texSel;
    public UITexture texUnSel;

    private string data;
    private bool isLocked;

    private void OnEnable() {
    }

    private void OnDisable() {
    }

    override protected void InitCell(object val) {
        this.data = val as string;
        title.SetText(data);
        string map_mode = Net.Instance.GetMapMode();
        // The button is disabled for the mode already active.
        UIButtonEx.SetButtonActive(btn, !(data == map_mode), true);
        switchBtn.Set(data == map_mode);
        texSel.depth = data == map_mode ? 2 : 1;
        texUnSel.depth = data == map_mode ? 2 : 1;
        objLock.SetActiveEx(false);
        
        // NORMAL is always clickable; other modes need the tutorial manager to report the
        // lower-cased mode as unlocked, otherwise the lock is shown and no callback is set.
        if (data == "NORMAL") {
            btn.SetCallback(OnClickButton, false);
        } else if (Singleton<TutorialManager>.Instance.IsUnlocked(data.ToLower())) {
            btn.SetCallback(OnClickButton, false);
        } else {
            objLock.SetActiveEx(true);
        }
    }

    private void OnLockButton() {
        TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("6204"));
    }

    /// <summary>
    /// Passes this cell's mode to the containing ExploreMapScene, which rebuilds the current view.
    /// </summary>
    private void OnClickButton() {
        GetContainer<ExploreMapScene>().SetMapMode(data);
    }
}
