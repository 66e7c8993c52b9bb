/*
 * Runs one battle scene from a report prepared by the static Load overloads. Those overloads store
 * the report, the scenes to go to on a win or a loss, and an optional callback in static fields,
 * then change to or reload the "battle" scene. OnEnableImpl and Init read that state to pick the
 * playback speed, wire buttons, size the camera and start Preload. Preload chains asset loading,
 * the background and closing the transition into PlayBattle. The player then calls
 * OpenResultPopup, which opens result popups and either moves to the next conquest report, starts
 * the next colosseum fight or leaves for NextScene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using valvanor.scene;
using com.evlalix.network;
using com.evlalix.fsm;
using com.evlalix.effect;
using System;
using DaikonForge.Tween;
using valvanor.anim;
using valvanor.ngui;

[RequireComponent(typeof(ButtonHandler))]
public class BattleScene : SceneBase
{
    /// <summary>
    /// Multiplier between the speed shown on the label and the battle speed handed to GameTime: a
    /// shown x2.0 runs the battle at 4.
    /// </summary>
    public const float SPEED_RATIO = 2f;
    /// <summary>
    /// Button names that Init and TogglePause look up in the ButtonHandler.
    /// </summary>
    public const string SPEED_BUTTON = "speed";
    public const string SKIP_BUTTON = "skip";
    public const string PAUSE_BUTTON = "pause_btn";
    public const string AUTO_COMPETE_STOP_BUTTON = "stop_auto_btn";

    /// <summary>
    /// Set only by the conquest Load overload; while non-null, OpenResultPopup walks its Reports
    /// list one battle at a time instead of showing a single result.
    /// </summary>
    public static MsgConquestReport conquestReport;
    public static BattleReportData data;

    public static PortalSpotBtnSwitch portalSpotType;
    public static bool isRaidTotalAttack;
    /// <summary>
    /// Stored by RequestColosseumBattle so that Init of the next battle scene can draw the opponent
    /// progress row; SetColosseumView clears it after use.
    /// </summary>
    public static MsgColosseum preColosseum = null;

    /// <summary>
    /// Started in PlayBattle and ended in OpenResultPopup, so it spans one playback.
    /// </summary>
    public static TimeLog timeLog = new TimeLog();

    /// <summary>
    /// Points at the enabled scene and is null after OnDisableImpl, which makes isDuel false
    /// whenever no battle scene is active.
    /// </summary>
    private static BattleScene inst;

    public static bool isDuel {
        get { return inst != null && inst.player.duel.isPlaying; }
    }

    /// <summary>
    /// The {0} slot takes the lowercased background type that SetBackground passes along with the
    /// format to TexLoader.Load.
    /// </summary>
    public const string BATTLE_BG_L = "${CDN}/res/download/battle_bg/battle_bg_{0}.asset";
    public const string BATTLE_BG_R = "${CDN}/res/download/battle_bg/battle_bg_{0}_r.asset";

    public TexLoader bgLeft;
    public TexLoader bgRight;
    public UIEventTrigger bgTrigger;
    private int speedIndex;
    /// <summary>
    /// Playback speeds that speedIndex selects; OnSpeed cycles through them and saves the index in
    /// the game prefs.
    /// </summary>
    private float[] SPEED = new float[] { 1, 2 };
    public UILabel speedLabel;
    public UILabel turnCount;
    public ObjSwitch pauseSwitch;
    public BattlePlayer player;
    public UIGridLayout colosseumGrid;

    public static MsgBattleReport Report {
        get { return data != null ? data.Report : null; }
    }
    /// <summary>
    /// Prefers the report inside targetRes when there is one, so code that looks up hero info reads
    /// the battle actually being shown.
    /// </summary>
    public static MsgBattleReport CurrentReport {
        get { return data.targetRes != null ? data.targetRes.Report : data.Report; }
    }

    object NextScene {
        get { return data.Winner ? winScene : loseScene; }
    }

    protected void OnBattleTurn(object o) {
        BattleTurn info = (BattleTurn)o;
        SetTurnCount(info.turnLeft);
    }

    /// <summary>
    /// Listener registration here is undone in OnDisableImpl with the same handler, so the two must
    /// stay paired.
    /// </summary>
    protected override void OnEnableImpl() {
        inst = this;
        EventComponent.RegisterListener("battle.turn", OnBattleTurn);
        EventComponent.SendEvent("scene_changing", "battle");
        SetSleepTimeout(-1);
        GameTime.Reset();
        if (BuildConfig.ZONE == "DEV") {
            SPEED = SPEED.Add(5);
        }
        // Colosseum battles ignore the saved speed. With the two-entry table, index 2 is clamped
        // below to 1, so they play at x2.
        if (data.Colosseum) {
            speedIndex = 2;
        } else {
            speedIndex = config.ex.GamePrefs.GetInt(PrefId.BATTLE_SPEED, speedIndex);
        }
        // Also guards a saved index that no longer fits the table.
        if (speedIndex >= SPEED.Length) speedIndex = SPEED.Length - 1;
        SetSpeed(SPEED[speedIndex]);

        // Debug builds rescale every hero card by the test config size.
        if (core.ex.Platform.isDebug)
        {
            foreach (var battleHero in SingletonBehaviour<BattleObjManager>.Inst.defenseCards)
            {
                battleHero.transform.localScale = Vector3.one*TestConf.heroSize;
            }
            foreach (var battleHero in SingletonBehaviour<BattleObjManager>.Inst.offenseCards)
            {
                battleHero.transform.localScale = Vector3.one*TestConf.heroSize;
            }
        }
    }

    protected override void OnDisableImpl() {
        inst = null;
        GameTime.Reset();
        GameSettingTab.SetScreenTimeout(false);
        EventComponent.DeregisterListener("battle.turn", OnBattleTurn);
        EventComponent.SendEvent("battle", false);
        // Passes on the callback given to Load now that the scene is going away.
        ActionEx.CallAfterRelease(ref afterCallback);
        if (player != null) {
            player.Dispose();
        }
        DortelixLogBridge.SendBattleRoundLog();
    }

    protected override void Dispose() {
        base.Dispose();
        ParticleManager.Instance.Dispose();
        if (player != null) {
            player.Stop();
        }
        BSM.Instance.Dispose();
    }

    /// <summary>
    /// Runs with the static data already set by Load, so data.battleType and data.Colosseum are
    /// read here before the null check further down.
    /// </summary>
    protected override void Init(ButtonHandler buttonHandler) {
        buttonHandler.SetCallback(SKIP_BUTTON, OnSkip);
        buttonHandler.SetCallback(PAUSE_BUTTON, TogglePause);
        buttonHandler.SetCallback(AUTO_COMPETE_STOP_BUTTON, OnStopAutoCompete);
        // The stop-auto button shows only in a colosseum battle while the auto-compete pref is on.
        buttonHandler.GetButton(AUTO_COMPETE_STOP_BUTTON)
            .SetActiveEx(string.Equals(data.battleType.ToString(), "COLOSSEUM", StringComparison.OrdinalIgnoreCase) && config.ex.GamePrefs.GetBool(PrefId.IS_AUTO_COMPETE_ING));
        if (data.Colosseum) {
            if (core.ex.Platform.isBuild) SetColosseumView();
        } else {
            // Only non-colosseum battles get a speed button handler; colosseum speed stays fixed.
            buttonHandler.SetCallback(SPEED_BUTTON, OnSpeed);
            colosseumGrid.Clear();
        }

        if (data != null) {
            Preload();
        }
        // On the first Init isPlaying is still false, so this call enters the playing state: speed
        // applied, pause switch off and the speed button enabled.
        if (!isPlaying) TogglePause();
        GetButton (SKIP_BUTTON).gameObject.SetActive (canSkip ());

        Vector2 screenSize = GetScreenSize ();
        float aspect = screenSize.x / screenSize.y;
        // Only screens narrower than just above 4:3 change the field of view. Clamping makes
        // anything at or below 4/3 use 67, and the focus range becomes 67 down to 58.
        if (aspect < 1.34f) {
            const float low = 4 / 3f;
            const float high = 16 / 9f;
            float lerp = (Mathf.Clamp (aspect, low, high) - low) / (high - low);
            //4 / 3f : 67        16 / 9f : 58
            float fov = 67 - lerp * 9;
            Camera.main.fieldOfView = fov;
            SingletonBehaviour<BattleSceneConfig>.Instance.skillMaxFocusFov = fov;
            SingletonBehaviour<BattleSceneConfig>.Instance.skillMinFocusFov = fov - 9;
        }
    }

    void OnStopAutoCompete()
    {
        config.ex.GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE_ING, false);
        EventComponent.SendEvent("colo_auto_stop", null);
        buttonHandler.GetButton(AUTO_COMPETE_STOP_BUTTON).SetActiveEx(false);
    }

    /// <summary>
    /// Skipping is refused during a tutorial battle and for colosseum reports; every other battle
    /// can show the skip button.
    /// </summary>
    bool canSkip()
    {
        if (TutorialManager.Instance.BattleId.IsNotEmpty())
        {
            return false;
        }

        if (data.Report.Type_battle.EqualsEx("COLOSSEUM"))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Cell i gets state CLEAR before Progress, PROGRESS at Progress and WAIT after it, and a
    /// number counted on from Win_count - Progress. With Win_count 5 and Progress 2 the cells are
    /// numbered 4, 5, 6 and so on, with cell 2 in progress.
    /// </summary>
    void SetColosseumView() {
        if (preColosseum != null) {
            List<ColoProgressCellData> dataList;
            int winCount = preColosseum.Win_count  - preColosseum.Progress;
            dataList = preColosseum.Opponents.ConvertAll(opp => {
                int i = preColosseum.Opponents.IndexOf(opp);
                ColoProgressCell.ProgressType state = (i < preColosseum.Progress) ? ColoProgressCell.ProgressType.CLEAR : ((i > preColosseum.Progress) ?  ColoProgressCell.ProgressType.WAIT : ColoProgressCell.ProgressType.PROGRESS);
                return new ColoProgressCellData(opp, state, ++winCount);
            });
            colosseumGrid.SetModel (this, dataList);
            // The last opponent cell has its right arrow hidden because nothing follows it.
            colosseumGrid.GetCellComponent<ColoProgressCell>(0, preColosseum.Opponents.Count -1).rightArrow.SetActiveEx(false);
            preColosseum = null;
        }
    }

    Vector2 GetScreenSize() {
        var panel = bgLeft.GetComponentInParent<UIPanel>();
        return panel.GetScreenSize();
    }

    /// <summary>
    /// Hero objects preload first. Effects preload as concurrent steps, either from the turn infos
    /// or, when there are none, from the attack and defense parties. The background load and
    /// closing the transition popup come next, and PlayBattle runs when all of these are done.
    /// </summary>
    void Preload() {
        try {
            Sequence seq = new Sequence();
            seq.Add((Action act) => { 
                SingletonBehaviour<BattleObjManager>.Inst.Preload(data.Report, act); 
            });
            if (data.Report.Battle_turn_infos.IsNotEmpty()) {
                seq.AddConcurrent((Action act) => { 
                    SingletonBehaviour<BattleEffectManager>.Inst.Preload(data.Report, act); 
                });
            } else {
                seq.AddConcurrent((Action act) => {
                    SingletonBehaviour<BattleEffectManager>.Inst.Preload(data.Report.Battle_party_attack, act);
                });
                seq.AddConcurrent((Action act) => {
                    SingletonBehaviour<BattleEffectManager>.Inst.Preload(data.Report.Battle_party_defense, act);
                });
            }
            seq.Add(SetBackground);
            seq.Add(TransitionPopup.RequestClose);
            seq.Play(PlayBattle);
        } catch (Exception e) {
			SceneBase.log.Error(this, e);
            MessagePopup.OpenMessage("WARNING", "2136", "OK", delegate(MessagePopup p) {
                TransitionPopup.ChangeScene(NextScene);
            });
        }
    }

    void SetTurnCount(int count) {
        // Shows the turns left against the report's turn maximum; PlayBattle starts it full and
        // the battle.turn event updates it.
        turnCount.SetText("{0} / {1}", count, data.Report.Turn_max);
    }

    void OnSpeed() {
        // Wraps around: with speeds {1, 2}, index 1 goes back to 0.
        speedIndex = (speedIndex + 1) % SPEED.Length;
        config.ex.GamePrefs.SetInt(PrefId.BATTLE_SPEED, speedIndex);
        SetSpeed(SPEED[speedIndex]);
    }

    void OnSkip() {
        MsgLord lord = Net.Instance.GetLord ();
        // Replays, reports with an empty id, the fight_skip unlock or the editor allow a skip;
        // anything else only shows a notice.
        if (data.ReportId == "replay" || data.ReportId == string.Empty || Net.Instance.IsUnlocked ("fight_skip") || core.ex.Platform.isEditor) {
            ConfirmPopup.OpenMessage (Message.Get ("2747"), "Battle_Skip", "OK", delegate (ConfirmPopup p) {
				if (p.GetClickedButton() == "ok_button") {
					// Buttons are disabled before the skip so no further input reaches a battle
					// being cut short.
					buttonHandler.enabled = false;
					player.Skip();
					Interrupt();
				}
			});
        } else {
            Notice.ShowNotice("8031", 2);
        }
    }

    float speed = 1;
    /// <summary>
    /// Pausing needs a running battle and no active tutorial trigger. Every other call resumes at
    /// the selected speed, so during a tutorial this keeps the battle going.
    /// </summary>
    void TogglePause()
    {
        if (isPlaying && TutorialTrigger.current == null)
        {
            SetSpeed(0);
            isPlaying = false;
            pauseSwitch.Set(true);
            GetButton(SPEED_BUTTON).SetButtonActive(false, true);
        }
        else
        {
            SetSpeed(SPEED[speedIndex]);
            isPlaying = true;
            pauseSwitch.Set(false);
            GetButton(SPEED_BUTTON).SetButtonActive(true, true);
        }
    }

    valvanor.util.Timer timer = new valvanor.util.Timer();

    /// <summary>
    /// Called by Preload's sequence once assets and the background are ready; the player drives its
    /// turns from timer, which Update advances, and calls OpenResultPopup at the end.
    /// </summary>
    public void PlayBattle() {
        SetTurnCount(data.Report.Turn_max);
        SetSpeed(SPEED[speedIndex]);
        timeLog.Start();
        player.Play(timer, data.Interactive, OpenResultPopup);
    }

    bool isPlaying;

    protected override void OnButtonImpl(KeyCode button, input.ex.ButtonState state) {
        if (button == KeyCode.Escape && state == input.ex.ButtonState.DOWN) {
            TogglePause();
        }
    }

    /// <summary>
    /// Losing focus blurs the scene and stops game time; regaining it restores a game speed of 1,
    /// apart from the battle speed.
    /// </summary>
    protected override void OnFocusImpl(bool focus, object triggerObj) {
        this.SetBlur(!focus);
        float speed = focus ? 1 : 0;
        GameTime.SetGameSpeed(speed);
    }

    /// <summary>
    /// Only the first report is played at once; OpenResultPopup loads the rest in order. A replay
    /// gets the id "replay", which OnSkip always allows.
    /// </summary>
    public static void Load(MsgConquestReport conquest, bool is_replay, object winScene = null, object loseScene = null, Action callback = null) {
        conquestReport = conquest;
        string reportId = (is_replay == true) ? "replay" : null;
        BattleReportData data = new BattleReportData(reportId, conquest.Reports[0]);
        Load(data, winScene != null ? winScene.ToString() : null, loseScene != null ? loseScene.ToString() : null, callback);
        PopupManager.CloseAll();
    }

    /// <summary>
    /// With no scenes given, both a win and a loss return to the scene that is current now.
    /// </summary>
    public static void Load(string reportId, MsgBattleReport report, Action callback = null) {
	    Load(reportId, report, SceneStack.GetCurrentScene(), SceneStack.GetCurrentScene(), callback);
    }

    public static void Load(string reportId, MsgBattleReport report, string winScene, string loseScene, Action callback = null) {
        Load (new BattleReportData (reportId, report), winScene, loseScene, callback);
    }
        
    public static Action afterCallback;
    public static object winScene;
    public static object loseScene;

    /// <summary>
    /// All overloads end here. The statics must be set before the scene change because the scene
    /// reads them when it is enabled. A missing win or lose scene falls back to the current scene.
    /// </summary>
    public static void Load(BattleReportData data, string winScene = null, string loseScene = null, Action callback = null) {
        afterCallback = callback;
        BattleScene.data = data;
        BattleScene.winScene = winScene != null ? winScene : SceneStack.GetCurrentScene();
        BattleScene.loseScene = loseScene != null ? loseScene : SceneStack.GetCurrentScene();
        // A battle that is already loaded goes through the transition scene so the battle scene
        // loads again with the new data.
        if (Application.loadedLevelName.Equals("battle")) {
            Reload();
        } else {
            TransitionPopup.ChangeScene("battle", false);
        }
        PopupManager.CloseAll();
    }

    public static void Reload() {
        TransitionPopup.Open(false, () => {
            TransitionScene.nextScene = "battle";
            SceneLoader.Load("transition", false); 
        });
    }

    /// <summary>
    /// Records stage analytics, then auto-deploys the given heroes against the opponent's heroes
    /// placed by slot id. It sends the ids of the placed heroes and their slot indices: [A, null,
    /// B] gives ids [A, B] and slots [0, 2].
    /// </summary>
    public static void RequestColosseumBattle(List<MsgHero> heroes, MsgColosseum colosseum) {
		Dictionary<string, string> dicParam = Net.Instance.setAndGetSwayParam ();
		dicParam.Add ("id", colosseum.Win_count.ToString ());
		dicParam.Add ("category", "colosseum");
		Sway.trackEvent ("stage_beg", dicParam);
		Sway.trackTimedEventBegin ("stage_end", dicParam, false);

        List<MsgHero> heroes2 = ListEx.Serialize ((IList<MsgHero>)colosseum.Opp_heroes, (IList<int>)colosseum.Opp_slot_ids);
        heroes = AttackPopup.AutoDeploy(heroes, heroes2);

        List<string> defenderIds = heroes.FindAll(h => h != null).ConvertAll(h => h.Id);
        List<int> dropIds = new List<int> ();
        for (int i = 0; i < heroes.Count; i++) {
            if (heroes [i] != null) {
                dropIds.Add (i);
            }
        }

        preColosseum = colosseum;
        // An existing battle id fetches that battle instead of starting a new attack. That path
        // passes no scenes, so it returns to the current scene.
        if (colosseum.Battle_id.IsNotEmpty()) {
            Net.Instance.GetBattleInfo(colosseum.Battle_id, res => {
                Load(new BattleReportData(BattleType.Colosseum) { battleId = colosseum.Battle_id, battleInfoRes = res }, null, null);
            });
        } else {
			
			Net.Instance.AttackColosseum(defenderIds, dropIds, res => {
                Load(new BattleReportData(BattleType.Colosseum){ coloRes = res }, "colosseum", "colosseum");
			    PopupManager.CloseAll();
            });
        }
    }

    /// <summary>
    /// Tutorial battles stop here and leave the flow to the tutorial. Everything else freezes game
    /// time before any popup opens.
    /// </summary>
    void OpenResultPopup() {
        timeLog.End();
        if (TutorialManager.Instance.BattleId.IsNotEmpty())
        {
            return;
        }
        GameTime.SetGameSpeed(0);
        SetSleepTimeout(-2);
        if (conquestReport != null) {
            NextBattlePopup.Open(data, p => {
                if (p.GetClickedButton() == "confirm_btn") {
                    // Finds the current report in the conquest list. When another one follows, it
                    // replaces data and reloads the scene for it; after the last one a summary
                    // popup leads to NextScene.
                    var nextIndex = (conquestReport.Reports.IndexOf(data.Report) + 1);
                    if (conquestReport.Reports.Count > nextIndex) {
                        MsgBattleReport nextRep = conquestReport.Reports.Get(nextIndex);
                        data = new BattleReportData(data.ReportId, nextRep);
                        Reload();
                    } else {
                        SeveralResultPopup.Open(conquestReport, p2 => {
                            conquestReport = null;
                            TransitionPopup.ChangeScene(NextScene);
                        });
                    }
                }
            });
        } else if (data.Report.Type_battle.Equals("COLOSSEUM"))
        {
            // A colosseum loss or a clear reward ends the run. The battle result popup closes
            // itself after 5 seconds if it is still on top of the input stack, and either way the
            // colosseum result popup follows.
            if (data.coloDoneRes.Clear_reward != null || !data.Winner)
            {
                data.Shared = true;
                var t = gameObject.AddComponent<valvanor.util.IgnoreScaleTimer>();
                t.SetTimerData(5f, () =>
                {
                    PopupBase topPopup = input.ex.InputListenerStack.Instance.GetStackTop() as PopupBase;
                    if (topPopup != null && topPopup.GetType().Equals(typeof(BattleResultPopup)))
                    {
                        topPopup.Close();

                        ColoResultPopup.Open(data.coloDoneRes, resP =>
                        {
                            preColosseum = null;
                            TransitionPopup.ChangeScene(NextScene);
                        });
                    }
                });
                t.Begin();

                BattleResultPopup.Open(data, resP =>
                {
                    if (resP != null && resP.IsCloseButtonClicked())
                    {
                        // Stopping the timer keeps the automatic path from opening a second
                        // colosseum result.
                        t.Stop();
                        ColoResultPopup.Open(data.coloDoneRes, p =>
                        {
                            preColosseum = null;
                            TransitionPopup.ChangeScene(NextScene);
                        });
                    }
                });
            }
            else if (data.coloDoneRes.Colosseum.Status.Equals("FIGHT"))
            {
                data.Shared = true;
				Dictionary<string, string> dicParam = Net.Instance.setAndGetSwayParam ();
				// Win_count has already counted this win, so one less is the stage that just
				// ended.
				dicParam.Add ("id", (data.coloDoneRes.Colosseum.Win_count - 1).ToString ());
				dicParam.Add ("category", "colosseum");
				dicParam.Add ("result", "win");
				Sway.trackTimedEventEnd ("stage_end", dicParam);

                var t = gameObject.AddComponent<valvanor.util.IgnoreScaleTimer>();
                t.SetTimerData(5f, () =>
                {
                    PopupBase topPopup = input.ex.InputListenerStack.Instance.GetStackTop() as PopupBase;
                    if (topPopup != null && topPopup.GetType().Equals(typeof(BattleResultPopup)))
                    {
                        topPopup.Close();
                        var heroes = data.coloDoneRes.Heroes.FindAll(h => data.coloDoneRes.Fight_hero_ids.Contains(h.Id));
                        RequestColosseumBattle(heroes, data.coloDoneRes.Colosseum);
                    }
                });
                t.Begin();

                BattleResultPopup.Open(data, p =>
                {
                    if (p != null && p.IsCloseButtonClicked())
                    {
                        t.Stop();
                        var heroes = data.coloDoneRes.Heroes.FindAll(h => data.coloDoneRes.Fight_hero_ids.Contains(h.Id));
                        RequestColosseumBattle(heroes, data.coloDoneRes.Colosseum);
                    }
                });

            }
            else
            {
				Debug.LogError ("This flow wasn't defined");
                preColosseum = null;
                TransitionPopup.ChangeScene(NextScene);
            }
        } else {
            BattleResultPopup.Open(data, p =>
            {
                TransitionPopup.ChangeScene(NextScene);
                });
            }
    }

    /// <summary>
    /// Maps the report type to a background name. A PVE battle with no area uses the explore map's
    /// current area, or pvp while the map is on the overview. CONQUEST, COLOSSEUM and TOWER have
    /// their own backgrounds, and any other type gets pvp.
    /// </summary>
    void SetBackground(System.Action callback)
    {
        string type = data.Report.Type_battle;
        string area = data.Report.Type_area;
        string text;
        if (type.EqualsEx("PVE"))
        {
            if (area.IsEmpty())
            {
                if (!ExploreMapScene.areaId.EqualsEx(ExploreAreaId.OVERVIEW.ToString()))
                {
                    text = ExploreMapScene.GetOriginAreaId(ExploreMapScene.areaId);
                }
                else
                {
                    text = "pvp";
                }
            }
            else
            {
                text = ExploreMapScene.GetOriginAreaId(area);
            }
        }
        else if (type == "CONQUEST")
        {
            text = "conquest";
        }
        else if (type.Equals("COLOSSEUM"))
        {
            text = "colosseum";
        }
        else if (type.Equals("TOWER"))
        {
            text = "tower";
        }
        else
        {
            text = "pvp";
        }
        SetBackground(text, callback);
    }

    void SetBackground(string bgType, System.Action callback) {
        // Lowercased because the names go into the asset paths.
        bgType = bgType.ToLower ();
        Sequence seq = new Sequence(true);
        seq.AddConcurrent((c) => {
            bgLeft.Load(
                () => {
                    // A missing left texture for any type but pvp loads the pvp background
                    // instead; pvp itself never falls back, which ends the retries. The pvp load
                    // takes over the callback, as its load of the right drops this one's.
                    if (bgType != "pvp" && bgLeft.Target.mainTexture == null) {
                        log.Warn("No battle background type {0}", bgType);
                        SetBackground("pvp", callback);
                    } else {
                        c();
                    }
                },
                BATTLE_BG_L, bgType);
        });
        // The right half loads in parallel with the left; callback runs when both steps report
        // done.
        seq.AddConcurrent((c) => bgRight.Load(c, BATTLE_BG_R, bgType));
        seq.Play(callback);
    }

    /// <summary>
    /// Keeps the current width and sets the height from the texture's native aspect. A 1000-wide
    /// texture whose native size is 512x256 ends up 1000x500.
    /// </summary>
    void MakePixelPerfect(TexLoader loader) {
        UITexture tex = loader.Target;
        int width = tex.width;
        tex.MakePixelPerfect();
        int height = (int)((float)tex.height / tex.width * width);
        tex.width = width;
        tex.height = height;
    }

    /// <summary>
    /// Advances the timer handed to player.Play by the frame's delta time.
    /// </summary>
    void Update() {
        timer.Update(Time.deltaTime);
    }

    /// <summary>
    /// Speed 0 is how TogglePause freezes the battle. The label shows the unscaled value, such as
    /// "x 2.0" for 2.
    /// </summary>
    void SetSpeed(float speed) {
        this.speed = speed;
        GameTime.SetBattleSpeed(speed * SPEED_RATIO);
        speedLabel.SetText("x {0:F1}", speed);
    }
        
    protected override void OnApplicationPause(bool pauseStatus) {
        base.OnApplicationPause(pauseStatus);
        // Acts only in Android builds and only when pauseStatus differs from isPlaying. When the
        // app comes back during a running battle, the battle is paused and a confirm popup resumes
        // it on OK.
        if(core.ex.Platform.isBuild && core.ex.Platform.platform == RuntimePlatform.Android && pauseStatus ^ isPlaying) {
            TogglePause ();
            if (!pauseStatus) {
                ConfirmPopup.OpenMessage ("SYSTEM", ""+8164, "1", "2", delegate(ConfirmPopup p) {
                    if(p.IsOk()) {
                        TogglePause();
                    }
                });
            }
        }
    }

    /// <summary>
    /// Used after a skip so that pending tweens, objects tagged BattleTimer and live particles from
    /// the cut-short battle do not keep firing.
    /// </summary>
    public static void Interrupt() {
        // destroy tween and attack_delay
        TweenManager.Instance.Stop();
        foreach (GameObject timerObj in GameObject.FindGameObjectsWithTag("BattleTimer")) {
            timerObj.DestroyEx();
        }
        foreach(ParticleElement particle in FindObjectsOfType<ParticleElement>()) {
            particle.Release();
        }
    }
}
