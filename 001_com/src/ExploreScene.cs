/*
 * Runs the exploration screen where a hero party travels a field. Init wires the buttons and
 * starts loading the ship skeleton, and Init2 finishes setup once it loads: background atlas, HUD
 * from the cached field, and party or victory state from Net.Instance. While enabled, the scene
 * reacts to event-bus messages for spawns, enemies, blur, fades and the ship booster. Enemy
 * arrival runs a chain of ship, boss or raid animations through PlayShipAnim and one-shot timers,
 * with input blocked until the chain ends. Static fields such as fieldId, party, preField and the
 * rescue ids carry state across scene loads, and GetField reads the current field by fieldId.
 * ExitScene asks the server to clear the spawn, retries once, and changes scene even if both
 * attempts fail.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DaikonForge.Tween;
using valvanor.ngui;
using com.evlalix.effect;
using com.evlalix.network;

[RequireComponent (typeof(ButtonHandler))]
public class ExploreScene : SceneBase {
    /// <summary>
    /// Init2 fills the slot with the origin area id in lower case, except that christmas maps to
    /// winchester and whiteday maps to adellan.
    /// </summary>
    public const string BG_URL = "${CDN}/res/download/explore_bg/explore_bg_{0}.asset";

    public PassBackgroundParallax parallax;
    public SpawnManager spawnMgr;
    public SpineView ship;
    public SyncPosition bodySync;
    public HeroPartyView partyView;
    public GameObject shell;
    public GameObject warning;
    public Animation bossAnim;
    public UILabel nBossInfo;    
    public UILabel explorePer;
    public AnimationClip boosterAnim;
    public AnimationClip appearAnim;
    public AnimationClip enemyAnim;
    public AnimationClip nBossAnim;
    public AnimationClip sBossAnim;
    public AnimationClip moveBackAnim;
    public AnimationClip shakeAnim;
    public AnimationClip thrustClip;
    public AnimationClip warpClip;
    public Animation shipAnim;
    public ParticleLoader particle;
    public HeroPartyView guardianView;
    public UILabel[] talks;
    public UISprite[] enemyAlarm;
    public UISprite[] bg;
    public UISprite bossIcon;
    public UILabel title;
    public UILabel prisonerCount;
    public UIProgressBar progressBar;
    public UIProgressBar totalHpBar;    
    public GameObject progressObj;
    public GameObject txtHp;
    public BlackHoleManager blackholeMgr;
    public Animation fadeAnim;

    public TopMenu topMenu;
    public GameObject[] effects;
    public UIGridLayout leftGrid;
    public GameObject boosterNew;
    public TimerBar boosterTimer;
    public UIButton btn_elixer;
    public TimerBar peaceTimer;

    /// <summary>
    /// Static so it outlives the scene change; GetField and every network call here key on it, and
    /// GetField returns null while it is empty.
    /// </summary>
    public static string fieldId { get; set; }
    /// <summary>
    /// Read in Init2 when no party is bound to fieldId, to show the cleared field's reward and the
    /// victory pose; ClearExploreInfo nulls it afterwards.
    /// </summary>
    public static MsgField preField = null;
    /// <summary>
    /// Set in Init2 from the first rescue hero found in the party, and compared with the party on
    /// later entries to detect that this hero has left it.
    /// </summary>
    public static string rescueId { get; set; }
    public static string rescueCardId { get; set; }
    public static MsgReward rescueRwd = null;
    /// <summary>
    /// Assigned in Init2 only when a party exists for fieldId, and never cleared here;
    /// partyHeroTypes and PlayShipBooster read it.
    /// </summary>
    public static MsgParty party;
    /// <summary>
    /// Maps each hero id of the static party to its card id, in party order, so entry i matches
    /// partyView slot i; ids missing from the hero map become null. The getter dereferences party,
    /// so an earlier Init2 must have set it.
    /// </summary>
    public static List<string> partyHeroTypes {
        get {
            HeroMap heroMap = Net.Instance.GetHeroes();
            return party.Hero_ids.ConvertAll(id => {
                MsgHero h = heroMap.GetHero(id);
                return h == null ? null : h.Card_id;
            });
        }
    }

    /// <summary>
    /// Computed in Init2 as prison unlocked in the tutorial or tutorials switched off;
    /// OnBlurChanged uses it to decide whether the left grid shows the prison icon.
    /// </summary>
    bool isPrisonOpened = false;
    /// <summary>
    /// One slot per talk label, holding that label's running fade-out tween so ShowTalk can stop it
    /// before reusing the label.
    /// </summary>
    DaikonForge.Tween.TweenBase[] talkTweens;
    /// <summary>
    /// Created on the first persuade wait and rescheduled with Set afterwards, so repeated calls
    /// reuse a single timer.
    /// </summary>
    valvanor.util.TimerControl pursuadeTimer;
    /// <summary>
    /// Filled from explore info and refreshed after the prison popup; OnPrison invalidates the
    /// prison cache only while this is above zero.
    /// </summary>
    int prisoner_count = 0;
    private ButtonHandler buttons;
    /// <summary>
    /// Label used by the next clear message; GetNextTalkIdx advances it so the bubbles rotate over
    /// living heroes.
    /// </summary>
    private int talkIdx = 0;

    const string SHIP_BUTTON = "ship_btn";
    const string PRISON_BUTTON = "prison_btn";
    const string RETREAT_BUTTON = "retreat_btn";
    const string REFRESH_BUTTON = "refresh_btn";
    public const string BOSS_ICON = "Cho_31_S1b_0001";
    public const string SUPER_BOSS_ICON = "Cho_31_S1b_0002";
    /// <summary>
    /// Seconds between the hero alarm animation and the pioneer-clear talk plus the enemy animation
    /// in OnEnemyAppear.
    /// </summary>
    const float DELAY_BETWEEN_ANIM = 1.5f;
    /// <summary>
    /// Seconds the warning object stays visible before the raid confirm popup opens.
    /// </summary>
    const float RAID_POPUP_DELAY = 1.5f;
    /// <summary>
    /// Filled when focus moves to an AttackPopup, with each guardian slot's hero type, so the
    /// guardians can be reloaded on return; slots without a view keep null.
    /// </summary>
    IList<string> guardianBackup = null;
    string bossBackup = null;

    /// <summary>
    /// Registers twelve listeners, each matched by a deregistration in OnDisableImpl. blur.changed
    /// has two handlers: the banner's and OnBlurChanged.
    /// </summary>
    protected override void OnEnableImpl() {
        EventComponent.RegisterListener("ship.booster", PlayShipBooster);
        EventComponent.RegisterListener("hero.changed", SetUpExploreHeroes);
        EventComponent.RegisterListener("blur.changed", spawnMgr.exploreBanner.OnBlurPopup);
        EventComponent.RegisterListener("spawn.changed", OnSpawnChange);
        EventComponent.RegisterListener("spawn.cleared", OnSpawnClear);
        EventComponent.RegisterListener("enemy.appear", OnEnemyAppear);
        EventComponent.RegisterListener("enemy.gone", OnEnemyGone);
        EventComponent.RegisterListener("blur.changed", OnBlurChanged);
        EventComponent.RegisterListener("ship.thrust", PlayShipThrust);
        EventComponent.RegisterListener("fade.in", PlayFadeIn);
        EventComponent.RegisterListener("fade.out", PlayFadeOut);
        EventComponent.RegisterListener("unlock", UnlockButtons);


        // Announces the switch to explore after the listeners are in place, then logs the round
        // start.
        EventComponent.SendEvent("scene_changing", "explore");

        DortelixLogBridge.SendActionLog("round", "start", DortelixLogBridge.GetExploreId(), "ADVENTURE", 0L);
        StartCoroutine(CityScene.CheckIAMScene(0, 3600, "adventure"));
    }

    /// <summary>
    /// Must stay the mirror of OnEnableImpl; a listener left registered would keep calling into
    /// this scene after it is disabled.
    /// </summary>
    protected override void OnDisableImpl() {
        EventComponent.DeregisterListener("ship.booster", PlayShipBooster);
        EventComponent.DeregisterListener("hero.changed", SetUpExploreHeroes);
        EventComponent.DeregisterListener("spawn.changed", OnSpawnChange);
        EventComponent.DeregisterListener("blur.changed", spawnMgr.exploreBanner.OnBlurPopup);
        EventComponent.DeregisterListener("spawn.cleared", OnSpawnClear);
        EventComponent.DeregisterListener("enemy.appear", OnEnemyAppear);
        EventComponent.DeregisterListener("enemy.gone", OnEnemyGone);
        EventComponent.DeregisterListener("blur.changed", OnBlurChanged);
        EventComponent.DeregisterListener("ship.thrust", PlayShipThrust);
        EventComponent.DeregisterListener("fade.in", PlayFadeIn);
        EventComponent.DeregisterListener("fade.out", PlayFadeOut);
        EventComponent.DeregisterListener("unlock", UnlockButtons);
    }

    /// <summary>
    /// Plays the monster sound only when the field holds an enemy and a party is bound to fieldId;
    /// in every other case the calm explore sound plays.
    /// </summary>
    protected override void PlayAudio() {
        MsgField field = GetField().Field;
        MsgParty party = Net.Instance.GetParties().Get(fieldId);
        if (field.IsEnemyNull() || party == null) {
            Singleton<AudioTable>.Instance.Play("explore");
        } else {
            Singleton<AudioTable>.Instance.Play("explore.monster");
        }
    }

    /// <summary>
    /// Applies the same enemy-and-party test as PlayAudio, but to the background music.
    /// </summary>
    protected override void PlayBGM() {
        MsgField field = GetField().Field;
        MsgParty party = Net.Instance.GetParties().Get(fieldId);
        if (field.IsEnemyNull() || party == null) {
            Singleton<AudioTable>.Instance.PlayBGM("explore");
        } else {
            Singleton<AudioTable>.Instance.PlayBGM("explore.monster");
        }
    }

    /// <summary>
    /// Wires the four scene buttons, hides the talk bubbles and alarms, and starts the asynchronous
    /// ship load; Init2 does the rest of the setup in its callback.
    /// </summary>
    protected override void Init(ButtonHandler buttonHandler) {
        this.buttons = buttonHandler;
        buttons.AddCallback(SHIP_BUTTON, OnParty);
        buttons.AddCallback(PRISON_BUTTON, OnPrison);
        buttons.AddCallback(RETREAT_BUTTON, OnRetreat);
        buttons.AddCallback(REFRESH_BUTTON, OnRefreshSpawn);

        // Switches bossAnim on and straight off, so it starts hidden until the boss intro
        // activates it.
        this.bossAnim.SetActiveEx(true);
        this.bossAnim.SetActiveEx(false);

        // Sized to talks so that index i in both arrays refers to the same bubble.
        talkTweens = new DaikonForge.Tween.TweenBase[talks.Length];
        talks.ForEach(label => label.gameObject.SetActive(false));
        enemyAlarm.ForEach(tex => tex.gameObject.SetActive(false));

        // The back button is hidden while the initial tutorial runs.
        topMenu.buttons.GetButton("back_btn").SetActiveEx(!Singleton<TutorialManager>.Instance.IsInitialTutorial());

        topMenu.backCallback = ExitScene;
        ship.LoadBattleShip(Init2);

        // Applies the tutorial locks to the refresh and retreat buttons now; the unlock event
        // applies them again later.
        if (Net.Instance != null) {
            UnlockButtons();
        }
    }

    /// <summary>
    /// Runs once the ship skeleton exists. It branches three ways: a party bound to fieldId means
    /// the field is in progress, a previous field with party heroes means it was just cleared, and
    /// otherwise the scene is left. The intro sequence built here is played last.
    /// </summary>
    private void Init2(SkeletonAnimation skel) {
        skel.PlayClip(AnimId.IDLE.ToString(), true);
        bodySync.SetSyncTarget(skel.transform.BreadthFirstSearch("body"));

        var field = GetField().Field;
        isPrisonOpened = Singleton<TutorialManager>.Instance.IsUnlocked("prison") || !TestConf.TUTORIAL;
        // An empty field plays the ship's arrival clip; with an enemy present the ship stays in
        // place.
        if (field != null && field.IsEnemyNull()) {
            PlayShipAnim(appearAnim);
            Singleton<AudioTable>.Instance.Play("explore.ship_appear");
        }

        var area = Net.Instance.GetExploreAreaCache(ExploreMapScene.areaId);
        // Christmas particles play only when the cached area has event info and its id is exactly
        // CHRISTMAS.
        if (area.Event_info != null && area.Area_id == "CHRISTMAS") {
            particle.Play();
        }
        var origin = ExploreMapScene.GetOriginAreaId(ExploreMapScene.areaId);
        // For example, an origin of WhiteDay loads explore_bg_adellan and Christmas loads
        // explore_bg_winchester; any other origin loads its own lower-cased id. When the asset
        // fails to load, the bg sprites keep their current atlas.
        Cdn.Cache.GetAsset<GameObject>(Cdn.ReplaceVariable(BG_URL,
            !origin.EqualsIgnoreCase("christmas") ?
                (origin.EqualsIgnoreCase("whiteday") ? "adellan" : origin.ToLower())
                :
                "winchester"),
        o => {
            if (o != null) {
                UIAtlas atlas = o.GetComponent<UIAtlas>();
                foreach (UISprite s in bg) {
                    s.atlas = atlas;
                }
            }
        }, false);

        // A black hole outside normal mode hides both the parallax and the progress bar; otherwise
        // progress is shown only while there is no field boss.
        if (field.Black_hole != null && field.Field_mode != FieldMode.NORMAL.ToString()) {
            parallax.SetActiveEx(false);
            progressObj.SetActive(false);
        } else {
            progressObj.SetActive(field.Field_boss == null);
        }
        // The sequence switches the effects on, then off, starts the parallax, and requests the
        // AttackPopup instance from PopupManager, with a 0.1 second delay configured.
        valvanor.anim.Sequence seq = new valvanor.anim.Sequence(true);
        seq.Add(()=> {
            foreach (var v in effects) {
                v.SetActive(true);
            }
        });
        seq.Add(() => {
            foreach (var v in effects) {
                v.SetActive(false);
            }
        });
        seq.Add(parallax.Play);
        seq.Add(() => {
            PopupManager.Instance.GetInstance(typeof(AttackPopup).Name);
        });
        seq.Delay(0.1f);

        var party = Net.Instance.GetParties().Get(fieldId);
        if (party != null) {
            ExploreScene.party = party;
            // On the first entry this finds a rescue hero in the party and stores its card id. On
            // later entries, a stored rescue hero missing from the party opens the fail popup.
            if (rescueId == null) {
                HeroMap map = Net.Instance.GetHeroes();
                rescueId = party.Hero_ids.Find(h => { return map.IsRescueHero(h); });
                if (rescueId != null) {
                    rescueCardId = map.GetRescueHero(rescueId).Card_id;
                }
            } else if (!party.Hero_ids.Exists(id => id == rescueId) && rescueCardId != null) {
                //Recall popup after rescued hero died
                RescueFailPopup.Open(rescueCardId, p => ClearRescueInfo());
            }

            SetStageName();
            SetExploreHeroes(party);
            // Guards a zero maximum. For example, 30 of 120 points gives 0.25, while a maximum of
            // 0 shows a full bar instead of dividing by zero.
            if (field.Pioneer_point_max != 0) {
                progressBar.value = (float)field.Pioneer_point / (float)field.Pioneer_point_max;
            } else {
                progressBar.value = 1;
            }
            SetExploreInfo();

            // Any super boss card id selects the super boss icon; without one the normal boss icon
            // is used.
            var bossType = field.Super_boss_card_id != null ? BossType.SUPER_BOSS : BossType.NORMAL_BOSS;
            bossIcon.spriteName = BossType.GetIconName(bossType);

            SetLeftGrid(true, isPrisonOpened);
        } else if (partyHeroTypes != null && preField != null) {
            SetVictoryHeroes(partyHeroTypes);
            spawnMgr.exploreBanner.SetClearInfo(preField.Type_clear_reward, preField.Clear_reward_amount);
            SetStageName();
            if (preField.Super_boss_card_id != null) {
                // Only a cleared super boss field leads to the next-area notice.
                ShowNextAreaNotice();
            }
            explorePer.SetText("100%");
            progressBar.SetValue(1, 1);

            var bossType = field.Super_boss_card_id != null ? BossType.SUPER_BOSS : BossType.NORMAL_BOSS;
            bossIcon.spriteName = BossType.GetIconName(bossType);

            SetLeftGrid(true, false);
            // Drops the cached explore map and preField, so this branch does not repeat on the
            // next entry.
            ClearExploreInfo();
            Singleton<AudioTable>.Instance.Play("explore.refresh");
        } else {
            // Neither state can be rebuilt, so the map cache is dropped and the scene goes back to
            // the explore map.
            valvanor.log.Assert.Fail(this, "I don't know this happening");
            Net.Instance.InvalidateExploreMap();
            ExitScene();
        }
        // Starts the intro sequence with TransitionPopup.RequestClose as its callback.
        seq.Play(TransitionPopup.RequestClose);
    }

    /// <summary>
    /// Fetches the area just left. When its round is 0, it shows notice 3348 naming the following
    /// default area for 3 seconds. After any successful response, areaId is reset to OVERVIEW; with
    /// a null error callback, a failed fetch leaves areaId unchanged.
    /// </summary>
    void ShowNextAreaNotice() {
        string preArea = ExploreMapScene.areaId;
        Net.Instance.GetExploreArea(preArea, area => {
            if (area.Round == 0) {
                var areaIds = ExploreAreaId.GetDefaultAreaIds();
                int areaIdx = ExploreAreaId.GetAreaIndex(preArea);
                // The first and last default areas are excluded. With five ids, index 2 names
                // areaIds[3], while index 0 or 4 shows nothing.
                if (areaIdx > 0 && areaIdx < areaIds.Length - 1) {
                    ExploreAreaId nextAreaId = areaIds[areaIdx + 1];
                    Notice.ShowRawText(Message.Get("3348", Message.Get(nextAreaId.id)), 3);
                }
            }

            ExploreMapScene.areaId = ExploreAreaId.OVERVIEW.ToString();
        }, null);
    }

    /// <summary>
    /// The title is the area name plus a stage number folded from fieldId's numeric suffix into
    /// 1..10. A suffix of 13 gives (12 % 10) + 1 = 3, and 10 gives 10. On the overview the title is
    /// cleared, and a failed area fetch leaves the scene.
    /// </summary>
    void SetStageName() {
        if (ExploreMapScene.areaId != ExploreAreaId.OVERVIEW.ToString()) {
            Net.Instance.GetExploreArea(ExploreMapScene.areaId, res => {
                
                var round = res.Round + 1;
                var maxRound = 5;
                var currentRound = round > maxRound ? maxRound : round;
                title.SetText("{0} {1}", res.Name, (fieldId.GetSuffixNumber() - 1) % 10 + 1);
            }, (c, m, mc)=> {
                ExitScene();
            });
        } else {
            title.SetText(string.Empty);
        }
    }

    /// <summary>
    /// Runs only for a non-empty fieldId. It stores the prisoner count, hands the spawns to
    /// spawnMgr, updates the refresh button through OnSpawnChange, and moves the ship of any
    /// SpawnReward in the scene. A failed request leaves the scene.
    /// </summary>
    void SetExploreInfo() {
        if (fieldId != null && fieldId.IsNotEmpty()) {
            Net.Instance.GetExploreInfo(fieldId,
                res => {
                    prisoner_count = res.Prison_info.Prisoner_count;
                    spawnMgr.Init(fieldId, res.Spawns);
                   
                    OnSpawnChange();

                    var reward = FindObjectOfType<SpawnReward>();
                    if (reward != null) {
                        reward.MoveShip();
                    }
                },
                (c, m, mc) => {
                    ExitScene();
                });
        }
    }

    /// <summary>
    /// Looks up the hero PERSUADE task and does nothing without one. If the task's timer is over,
    /// or would be after subtracting VIP free minutes, OnPrisonerNew runs at once; otherwise a
    /// timer calls it later. For example, 900 seconds left with Free_time 10 waits 900 - 600 = 300
    /// seconds.
    /// </summary>
    void SetPrisonPersuade() {
        TaskMap map = Net.Instance.GetCachedTasks();
        MsgTask heroTask = map.GetHeroTaskType("PERSUADE");
        if (heroTask != null) {
            if (LocalTime.GetTaskTimer(heroTask).IsOver()) {
                OnPrisonerNew();
            } else {
                // Converts the remaining ticks to whole seconds so they can be compared with the
                // minutes of VIP free time.
                long remainTime = LocalTime.GetTaskTimer(heroTask).GetTimeLeftTick() / TimeSpan.TicksPerSecond;
                var vip = Net.Instance.GetVip();
                remainTime -= vip.Free_time * 60;
                if (remainTime <= 0) {
                    OnPrisonerNew();
                } else {
                    if (pursuadeTimer == null) {
                        pursuadeTimer = valvanor.util.TimerControl.CreateTimer(gameObject, OnPrisonerNew, (float)remainTime, false);
                    } else {
                        pursuadeTimer.Set((float)remainTime, OnPrisonerNew);
                    }
                    pursuadeTimer.Begin();
                }
            }
        }
    }

    void OnPrisonerNew() {
        if (pursuadeTimer != null) {
            pursuadeTimer.Stop();
        }
    }

    /// <summary>
    /// Fills party slots up to the smaller of the slot count and the hero count, summing Hp and
    /// Hp_max over those heroes only. Heroes at 500 of 1000 and 0 of 800 give a bar of 500 out of
    /// 1800. Each loaded skeleton idles if alive, or plays DIE without restarting a DIE already
    /// showing.
    /// </summary>
    void SetExploreHeroes(MsgParty party) {
        HeroMap map = Net.Instance.GetHeroes();
        List<MsgHero> heroes = map.GetHeroes(party.Hero_ids);
        long hpMax = 0;
        long hp = 0;
        for (int i = 0, count = Math.Min(partyView.Count, heroes.Count); i < count; ++i) {
            MsgHero hero = heroes[i];
            hpMax += hero.Hp_max;
            hp += hero.Hp;
            partyView.SetHero(hero.Card_id, i, skel => {
                string curName = skel.GetCurAnimName();
                if (hero.GetHp() > 0) {
                    skel.PlayClip(AnimId.IDLE, true);
                } else if (curName != AnimId.DIE) {
                    skel.PlayClip(AnimId.DIE, false);
                }
            });
        }
        totalHpBar.SetValue(hp, hpMax);
    }

    /// <summary>
    /// Handles hero.changed and is reused when focus returns; does nothing while no party is bound
    /// to fieldId.
    /// </summary>
    void SetUpExploreHeroes() {
        MsgParty party = Net.Instance.GetParties().Get(fieldId);
        if (party != null) {
            SetExploreHeroes(party);
        }
    }

    /// <summary>
    /// Slot i receives heroTypes[i] in the victory loop, and empty entries are skipped instead of
    /// removed so slot indexes stay aligned. The HP bar and its label are hidden in this state.
    /// </summary>
    void SetVictoryHeroes(List<string> heroTypes) {
        if (heroTypes.Count > 0) {
            for (int i = 0; i < heroTypes.Count; i++) {
                if(heroTypes[i].IsEmpty()) {
                    continue;
                }
                partyView.SetHero(heroTypes[i], i, skel=> {skel.PlayClip(AnimId.VICTORY, true);});
            }
        } else {
            valvanor.log.Assert.Fail(this, "Where you guys?");
        }
        totalHpBar.gameObject.SetActive(false);
        txtHp.SetActiveEx(false);
    }

    /// <summary>
    /// Hides refresh once progress reaches 1, for example at 120 of 120. Below that, refresh shows
    /// only outside black-hole mode and with no enemy. With both points at 0 the float division
    /// gives NaN, which fails the test and takes the visibility branch.
    /// </summary>
    void OnSpawnChange() {
        FieldData field = GetField();
        var config = SingletonBehaviour<ExploreSceneConfig>.Instance.progressConfig;
        float progress = (float)field.Field.Pioneer_point / (float)field.Field.Pioneer_point_max;
        if (progress >= 1) {
            GetButton(REFRESH_BUTTON).SetActiveEx(false);
        } else {
            bool isRefreshVisible = field.Field.Field_mode != FieldMode.BLACK_HOLE.ToString() && field.Field.IsEnemyNull();
            GetButton(REFRESH_BUTTON).SetActiveEx(isRefreshVisible);
        }
    }

    /// <summary>
    /// Acts only on the field's first spawn, when Spawn_count still equals Original_spawn_count,
    /// with a party set and no enemy. The parallax gets boosterConfig.speed and then its
    /// reciprocal, for example 4 and then 0.25. The spotlight is hidden during the ship clip, which
    /// is the warp clip when a black hole is initialised.
    /// </summary>
    void PlayShipBooster() {
        var field = GetField().Field;
        bool isFirstSpawn = field.Spawn_count == field.Original_spawn_count;
        if (isFirstSpawn && party != null && field.IsEnemyNull()) {
            parallax.SetDurForEach(SingletonBehaviour<ExploreSceneConfig>.Instance.bgPassDuration);
            var boosterConfig = SingletonBehaviour<ExploreSceneConfig>.Instance.boosterBgPassConfig;
            parallax.SetSpeedSmooth(boosterConfig.speed, boosterConfig.animDuration, boosterConfig.easeType, () => {
                parallax.SetSpeedSmooth(1f/boosterConfig.speed, boosterConfig.callbackDur, boosterConfig.callbackEaseType, null);
            });

            spawnMgr.ShowSpotlight(false);

            bool onBlackhole = spawnMgr.exploreBanner.blackholeMgr.IsInit();
            AnimationClip clip = onBlackhole ? warpClip : boosterAnim;
            PlayShipAnim(clip, (clipName) => {
                field = GetField().Field;
                // The spotlight comes back only if the banner is idle when the clip ends.
                if (spawnMgr.exploreBanner.IsIdleState()) {
                    spawnMgr.ShowSpotlight(true);
                }
            });
            Singleton<AudioTable>.Instance.Play("explore.refresh");
        }
    }

    void PlayShipThrust() {
        PlayShipAnim(thrustClip);
    }

    /// <summary>
    /// Fade-out leaves the overlay active; only PlayFadeIn hides it again, after its clip ends.
    /// </summary>
    void PlayFadeOut() {
        fadeAnim.SetActiveEx(true);
        fadeAnim.PlayEx("fadeout");
    }

    void PlayFadeIn() {
        fadeAnim.SetActiveEx(true);
        fadeAnim.PlayEx("fadein", (clip) => {
            fadeAnim.SetActiveEx(false);
        });
    }

    /// <summary>
    /// Shows the message in the current bubble and advances talkIdx; an empty message, or no talk
    /// labels, is ignored.
    /// </summary>
    void OnSpawnClear(object result) {
        string msg = result as string;
        if (talks  == null || msg.IsEmpty()) {
            return;
        }

        ShowTalk(msg, talkIdx);
        talkIdx = GetNextTalkIdx(talkIdx);
    }

    /// <summary>
    /// Stacks the new bubble over the previous living hero's bubble. If that bubble is visible at
    /// depth 10, this label gets 12 and its background sprite 11; otherwise they get 2 and 1. The
    /// label's animation and any pending fade are reset first, so a repeat message restarts
    /// cleanly.
    /// </summary>
    void ShowTalk(string msg, int targetIdx) {
        int prevIdx = GetNextTalkIdx(targetIdx, true);
        int prevDepth = talks[prevIdx].gameObject.activeSelf ? talks[prevIdx].depth : 0;
        UILabel talk = talks[targetIdx];
        if (talk != null && msg != null) {
            talk.SetText(msg);
            talk.gameObject.SetActive(true);
            talk.depth = prevDepth + 2;
            talk.GetComponentInChildren<UISprite>().depth = prevDepth + 1;
            Animation anim = talk.GetComponent<Animation>();
            if (anim.isPlaying) {
                anim.Rewind();
                anim.Sample();
            }
            TweenBase prevTween = talkTweens.Get(targetIdx);
            if (prevTween != null) {
                prevTween.Stop();
                talkTweens[targetIdx] = null;
            }
            anim.Rewind();
            anim.PlayEx((clipName) => {
                // After the appear animation, alpha goes from 1 to 0 over 1 second after a 2
                // second hold, and the label is hidden when the tween stops.
                TweenBase tween = talk.TweenProperty<float>("alpha")
                    .SetStartValue(1f)
                    .SetEndValue(0f)
                    .SetDelay(2f)
                    .SetDuration(1f);
                talkTweens[targetIdx] = tween;
                tween.Play().OnStopped(t => {
                    talkTweens[targetIdx]= null;
                    talk.gameObject.SetActive(false);
                });
            });
        } else {
            log.Error("UILabel talk is null");
        }
    }

    /// <summary>
    /// Takes one step forward, or back when isReverse with 0 wrapping to the last talk. It then
    /// walks forward through partyView slots until one holds a hero that is not in DIE, and returns
    /// 0 if none does. With 4 slots and slot 2 dead, stepping from 1 lands on 2, then moves to 3.
    /// </summary>
    int GetNextTalkIdx(int nowIdx, bool isReverse = false) {
        int idx = 0;
        if (isReverse) {
            idx = nowIdx == 0 ? talks.Length - 1 : nowIdx - 1;
        } else {
            idx = (nowIdx + 1) % talks.Length;
        }
        for (int i = 0, count = partyView.Count; i < count; ++i) {
            HeroSkeletonView skelView = partyView.GetSkelView(idx);
            if(skelView != null && skelView.GetHeroType() != null && skelView.GetCurAnimName() != AnimId.DIE) {
                return idx;
            }
            // Wraps with the party slot count, so stepping from 3 with four slots yields 4 % 4 ==
            // 0 and restarts at 0.
            if((idx = idx + 1) % partyView.Count == 0) {
                idx = 0;
            }
        }
        valvanor.log.Assert.log.Warn("All guys died");
        return 0;
    }

    /// <summary>
    /// The value is true when the HUD should show. Progress also requires no black hole and no
    /// boss, and the ship button, retreat button and left grid follow the value.
    /// </summary>
    void OnBlurChanged(object value) {
        bool isShow = (bool)value;
        MsgField field = GetField().Field;
        progressObj.SetActive(isShow && field.Black_hole == null && field.Field_boss == null);
        GetButton(SHIP_BUTTON).gameObject.SetActive(isShow);
        GetButton(RETREAT_BUTTON).gameObject.SetActive(isShow);
        SetLeftGrid(isShow, isShow && isPrisonOpened);

        // The refresh button is changed only while the field is not fully explored.
        if (!field.IsFullyExplored()) {
            bool isRefreshVisible = isShow && field.Black_hole == null && field.IsEnemyNull();
            GetButton(REFRESH_BUTTON).gameObject.SetActive(isRefreshVisible);
        }
    }

    /// <summary>
    /// Builds the icons in a fixed order: booster when boosters or fevers exist, elixir when
    /// buildings are broken, peace time while its timer runs, then prison. The first three need
    /// active, and booster and elixir also need their widget assigned. The prison icon depends only
    /// on the parameter, which shadows the field of the same name.
    /// </summary>
    void SetLeftGrid(bool active = true, bool isPrisonOpened = true) {
        // Without a network instance or lord, the grid is left as it was.
        if (Net.Instance == null) {
            return;
        }

        MsgLord lord = Net.Instance.GetLord();
        if (lord == null) {
            return;
        }

        List<LeftIconGridCellData> data = new List<LeftIconGridCellData>();
        if (boosterTimer != null) {
            if (lord.Boosters.Count > 0 || lord.Alert.Fevers.Count > 0) {
                if (active) {
                    data.Add(new LeftIconGridCellData(LeftIconId.ID_BOOSTER));
                }
            }
        }
        if (btn_elixer != null) {
            List<string> buildings = Net.Instance.GetLord().Alert.Broken_buildings;
            if (active && buildings.IsNotEmpty()) {
                data.Add(new LeftIconGridCellData(LeftIconId.ID_ELIXIR));
            }
        }

        TimerData timer = lord.GetPeaceTimer();
        if (active && !timer.IsOver()) {
            data.Add(new LeftIconGridCellData(LeftIconId.ID_PEACE_TIME));
        }

        if (isPrisonOpened) {
            data.Add(new LeftIconGridCellData(LeftIconId.ID_PRISION));
        }
        leftGrid.SetModel(this, data);
    }

    /// <summary>
    /// A running clip is rewound and sampled first, which snaps the ship back to that clip's start
    /// pose. The early return avoids replaying a clip still reported as playing. The optional
    /// callback is forwarded with the clip name when the clip ends.
    /// </summary>
    void PlayShipAnim(AnimationClip clip, Action<string> callback = null) {
        if (shipAnim.isPlaying) {
            shipAnim.Rewind();
            shipAnim.Sample();
        }
        if (shipAnim.isPlaying && shipAnim.IsPlaying(clip.name)) {
            return;
        }
        shipAnim.PlayEx(clip, (clipName) => {
            callback.Call(clipName);
        });
    }

    /// <summary>
    /// Blocks input and hides talk bubbles. The banner and spotlight show only for a raid (a
    /// MsgDevan value), blur.changed is sent true only without a field boss, and refresh is hidden.
    /// EnemyAnimByType later removes the input blocker.
    /// </summary>
    void OnEnemyAppear(object value) {
        InputBlocker.Show(this);
        MsgField field = GetField().Field;

        talks.ForEach(label => {
            var anim = label.GetComponent<Animation>();
            anim.Rewind();
            label.gameObject.SetActive(false);
        });
        MsgDevan raid = value as MsgDevan;
        bool isDevan = raid != null;
        spawnMgr.exploreBanner.SetActiveEx(isDevan);
        spawnMgr.ShowSpotlight(isDevan);
        EventComponent.SendEvent("blur.changed", field.Field_boss == null);
        GetButton(REFRESH_BUTTON).SetActiveEx(false);

        var spawn = GetField().GetClearedSpawn();
        // This delayed branch runs only when the cleared spawn was an ordinary pioneer spawn and
        // no raid or boss is involved.
        if (spawn != null
            && !spawn.IsDevanSpawn()
            && !isDevan
            && field.Field_boss == null) {//Enemy animation must be after pioneer clear animation
            // Alarm i belongs to party slot i, so only slots holding a living hero flash.
            for (int i = 0; i < enemyAlarm.Length && i < partyView.Count; ++i) {
                HeroSkeletonView skelView = partyView.GetSkelView(i);
                if(skelView != null && skelView.GetHeroType() != null && skelView.GetCurAnimName() != AnimId.DIE) {
                    Animation anim = enemyAlarm[i].GetComponent<Animation>();
                    enemyAlarm[i].gameObject.SetActive(true);
                    anim.Rewind();
                    anim.PlayEx();
                }
            }
            //Show Pioneer Clear message
            valvanor.util.TimerControl.CreateTimer(gameObject, ()=> {
                MsgLandPioneerResponse res = spawnMgr.CurSpawnRes;
                if(res != null && res.Gains.IsNotEmpty()) {
                    OnSpawnClear(res.Gains.GetLast().Message);
                }
                EnemyAnimByType(field, raid);
            }, DELAY_BETWEEN_ANIM, false).Begin();
        } else {
            EnemyAnimByType(field, raid);
        }
    }

    /// <summary>
    /// Chooses one presentation in priority order: invader, then field boss, then raid. Each path
    /// hides the InputBlocker: at once for an invader or no match, after the boss clip's length for
    /// a boss, and after RAID_POPUP_DELAY for a raid.
    /// </summary>
    void EnemyAnimByType(MsgField field, MsgDevan raid = null) {
        if (field.Devan_invader != null) {
            shell.SetActive(true);
            spawnMgr.exploreBanner.SetActiveEx(true);
            InputBlocker.Hide(this);
            PlayShipAnim(shakeAnim, s1 => {
                PlayShipAnim(enemyAnim);
            });
            Singleton<AudioTable>.Instance.Play("explore.monster");
        } else if (field.Field_boss != null) {
            shell.SetActive(true);
            List<MsgHero> heroes = field.Field_boss.Heroes;
            // Guardian slot i loads boss hero i, and the hero whose card id matches Boss_hero is
            // scaled to normal boss size.
            for (int i = 0; i < heroes.Count; ++i) {
                HeroSkeletonView skel = guardianView.GetSkelView(i);
                MsgHero hero = heroes[i];
                skel.Load(hero, true, obj => {
                    if (field.Boss_hero.Card_id.EqualsIgnoreCase(hero.Card_id)) {
                        skel.SetScale(BossType.NORMAL_BOSS.scale);
                    }
                    skel.PlayClip(AnimId.IDLE, true);
                });
            }
            // After the shake, the ship moves back, the label shows the boss level and name, and
            // the super or normal boss clip plays. A timer of that clip's length then restores the
            // HUD, plays enemyAnim and starts the banner attack.
            PlayShipAnim(shakeAnim, s1 => {
                PlayShipAnim(moveBackAnim);
                var boss = field.Field_boss;
                MsgHero nBoss = boss.Heroes.Find(h => h.Card_id == field.Boss_hero.Card_id);
                if (nBoss != null) {
                    nBossInfo.SetText("Lv.{0} {1}", nBoss.Level, boss.Name);
                } else {
                    nBossInfo.SetText(string.Empty);
                }
                bossAnim.clip = field.Super_boss_card_id != null ? sBossAnim : nBossAnim;
                bossAnim.gameObject.SetActive(true);
                bossAnim.Rewind();
                bossAnim.PlayEx(clipName => {});
                valvanor.util.TimerControl.CreateTimer(gameObject, () => {
                    InputBlocker.Hide(this);
                    bossAnim.gameObject.SetActive(false);
                    spawnMgr.exploreBanner.SetActiveEx(true);
                    EventComponent.SendEvent("blur.changed", true);
                    PlayShipAnim(enemyAnim);
                    spawnMgr.exploreBanner.AttackEnemy();
                }, bossAnim.clip.length, false).Begin();
                Singleton<AudioTable>.Instance.Play("explore.monster");
            });
        } else if (raid != null) {
            warning.SetActive(true);
            valvanor.util.TimerControl.CreateTimer(gameObject, () => {
                InputBlocker.Hide(this);
                warning.SetActive(false);
                // Only the raid_btn choice goes on to open the raid popup.
                RaidConfirmPopup.Open(raid, p => {
                    if(p.GetClickedButton() == "raid_btn") {
                        RaidPopup.Open(null);
                    }
                });
            }, RAID_POPUP_DELAY, false).Begin();
            Singleton<AudioTable>.Instance.Play("explore.monster");
        } else {
            valvanor.log.Assert.Fail(this, "Empty enemy here");
            InputBlocker.Hide(this);
        }
    }
    /// <summary>
    /// Snaps the ship to its pose and stops it, hides the shell, and brings back the refresh
    /// button.
    /// </summary>
    void OnEnemyGone() {
        if (shipAnim.isPlaying) {
            shipAnim.Rewind();
            shipAnim.Sample();
            shipAnim.Stop();
        }
        shell.SetActiveEx(false);
        GetButton(REFRESH_BUTTON).SetActiveEx(true);
    }

    /// <summary>
    /// Invalidating while prisoners exist forces the next prison fetch to reload. After the popup
    /// closes, the prison is fetched, the label shows count over maximum such as 3 / 10, and the
    /// persuade timer is set. A failed fetch is retried once, and a second failure leaves the
    /// scene.
    /// </summary>
    void OnPrison() {
        if (prisoner_count > 0) {
            Net.Instance.InvalidatePrison();
        }

        PrisonPopup.Open(prisoner_count, p => {
            Net.Instance.GetPrison(res => {
                prisoner_count = res.Prisoners.Count;
                prisonerCount.SetText(string.Format("{0} / {1}", res.Prisoners.Count, res.Prisoner_max));
                SetPrisonPersuade();
            }, (c, m, me) => {
                Net.Instance.GetPrison(res => {
                    prisoner_count = res.Prisoners.Count;
                    prisonerCount.SetText(string.Format("{0} / {1}", res.Prisoners.Count, res.Prisoner_max));
                    SetPrisonPersuade();
                }, (c1, m1, me2) => {
                    ExitScene();
                });
            });
        });
    }

    /// <summary>
    /// Opens the expedition popup with the banner state, party and refresh cost; does nothing
    /// without a party or with an empty hero list.
    /// </summary>
    void OnParty() {
        MsgParty party = Net.Instance.GetParties().Get(fieldId);
        if (party == null || party.Hero_ids.IsEmpty()) {
            return;
        }
        ExpeditionPopup.Open(new ExpeditionPopupData(spawnMgr.exploreBanner.BannerState, party, GetField().Field.Refresh_cost));
    }

    /// <summary>
    /// Static so other code can read the current field; null when fieldId is empty, otherwise
    /// whatever Net.Instance holds for it.
    /// </summary>
    public static FieldData GetField() {
        return fieldId.IsEmpty() ? null : Net.Instance.GetField(fieldId);
    }

    void ExitScene() {
        ExitScene("explore_map");
    }

    /// <summary>
    /// Clears the spawn on the server before changing scene. On an error it retries once, and after
    /// a second error it changes scene anyway, so a failing clear does not keep the player here.
    /// </summary>
    void ExitScene(object scene, Action callback = null) {
        Net.Instance.ClearExploreSpawn(fieldId, null, null, res => {
            TransitionPopup.ChangeScene(scene, true, callback);
        }, (c, m, mc) => {
            Net.Instance.ClearExploreSpawn(fieldId, null, null, res => {
                TransitionPopup.ChangeScene(scene, true, callback);
            }, (c2, m2, mc2) => {
                TransitionPopup.ChangeScene(scene, true, callback);
            });
        });
    }

    /// <summary>
    /// Goes to the city through the same spawn-clearing exit.
    /// </summary>
    void OnCity() {
        ExitScene("city");
    }

    /// <summary>
    /// Checks food against Refresh_cost, then loads the explore map to tag the purpose: mainquest,
    /// requestquest or farming. Short on food, only explore_fail is logged with the shortfall; a
    /// cost of 50 with 20 food logs 30. With enough food but the scroll disabled, nothing happens.
    /// </summary>
    void OnRefreshSpawn() {
        int needFood = GetField().Field.Refresh_cost;
        bool enough_food = Net.Instance.CheckResourceEnough(needFood, NavigatorCondiType.FOOD);

        Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), map => {

            // Copied into a new dictionary before the per-event keys are added.
            var param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());

            param.Add("id", fieldId);
            param.Add("category", "explore");
            if (fieldId == map.Main_quest_field_id) {
                param.Add("purpose", "mainquest");
            } else if (fieldId == map.Mission_field_id) {
                param.Add("purpose", "requestquest");
            } else {
                param.Add("purpose", "farming");
            }

            if (!enough_food) {
                param.Add("food_lack", (needFood - Net.Instance.GetLord().Food).ToString());
                Sway.trackEvent("explore_fail", param);
            }

            if (enough_food && spawnMgr.scroll.enabled) {
                // Only ok_button refreshes the spawn and logs explore_ok with ch_rs2 set to the
                // negative cost.
                ConfirmPopup.OpenMessage("1234", Message.Get("1776", needFood), "OK", p2 => {
                    if (p2.GetClickedButton().EqualsEx("ok_button")) {
                        spawnMgr.OnRefresh();
                        param["ch_rs2"] = (-needFood).ToString();
                        Sway.trackEvent("explore_ok", param);
                    }
                });
            }
        }, null);
    }

    /// <summary>
    /// After OK, logs an abandon result, then clears the spawn and retreats. The clear is retried
    /// once, and the retreat is still attempted if both clears fail. ExitScene then clears the
    /// spawn again before going to the city.
    /// </summary>
    void OnRetreat() {
        ConfirmPopup.OpenMessage("CAMP_ESCAPE", "5484", "OK", p2 => {
            if (p2.GetClickedButton() == "ok_button") {
                var param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam()); 

                param.Add("id", fieldId);
                param.Add("category", "explore");
                param.Add("result", "abandon");

                Sway.trackTimedEventEnd("stage_end", param);
                Net.Instance.ClearExploreSpawn(fieldId, null, null, res => {
                    Net.Instance.RetreatExploreScene(fieldId, r => {
                        ExitScene("city");
                    }, null);
                }, (c, m, mc) => {
                    Net.Instance.ClearExploreSpawn(fieldId, null, null, res2 => {
                        Net.Instance.RetreatExploreScene(fieldId, r => {
                            ExitScene("city");
                        }, null);
                    }, (c2, m2, mc2) => {
                        Net.Instance.RetreatExploreScene(fieldId, r => {
                            ExitScene("city");
                        }, null);
                    });
                });
            }
        });
    }

    protected override void OnButtonImpl(KeyCode button, input.ex.ButtonState state) {
        // Releasing Escape returns to the explore map.
        if (button == KeyCode.Escape && state == input.ex.ButtonState.UP) {
            ExitScene();
        }
    }

    /// <summary>
    /// Only focus changes caused by an AttackPopup matter. Losing focus releases the party,
    /// guardian and enemy skeletons and saves the guardian and boss types. Regaining focus reloads
    /// the party and guardians only when a guardian backup exists; the boss reloads from its own
    /// save.
    /// </summary>
    protected override void OnFocusImpl(bool focus, object triggerObj) {
        if (!(triggerObj is AttackPopup)) {
            return;
        }
        if(focus) {
            if(guardianBackup != null) {
                SetUpExploreHeroes();
                for (int i = 0; i < guardianView.Count; ++i) {
                    HeroSkeletonView s = guardianView.GetSkelView(i);
                    if (guardianBackup[i].IsNotEmpty()) {
                        s.Load(guardianBackup[i], false, obj => {
                            s.PlayClip(AnimId.IDLE, true);
                        });
                    }    
                }
            }
            if (bossBackup.IsNotEmpty()) {
                spawnMgr.exploreBanner.enemyView.Load(bossBackup, false, null);
            }
        } else {
            for (int i = 0; i < partyView.Count; ++i) {
                HeroSkeletonView s = partyView.GetSkelView(i);
                if(s != null) {
                    s.Release();
                }
            }
            guardianBackup = new string[guardianView.Count];
            for (int i = 0; i < guardianView.Count; ++i) {
                HeroSkeletonView s = guardianView.GetSkelView(i);
                if(s != null) {
                    guardianBackup[i] = s.GetHeroType();
                    s.Release();
                }
            }
            bossBackup = spawnMgr.exploreBanner.enemyView.GetHeroType();
            spawnMgr.exploreBanner.enemyView.Release();
        }
    }

    /// <summary>
    /// Switches to this scene; fieldId and the other statics must be set first, since Init2 reads
    /// them.
    /// </summary>
    public static void Load() {
        TransitionPopup.ChangeScene("explore", false);
    }

    /// <summary>
    /// Runs when the rescue-fail popup closes, so the next Init2 searches the party for a rescue
    /// hero again.
    /// </summary>
    void ClearRescueInfo() {
        rescueCardId = null;
        rescueRwd = null;
        rescueId = null;
    }

    /// <summary>
    /// Drops the cached explore map and preField once a cleared field has been shown.
    /// </summary>
    void ClearExploreInfo() {
        Net.Instance.InvalidateExploreMap();
        preField = null;
    }

    List<UIButton> exploreButtons;
    /// <summary>
    /// Caches the refresh and retreat buttons on the first call. Each is enabled when its own
    /// button name is unlocked in the tutorial, or when tutorials are off; this runs from Init and
    /// on every unlock event.
    /// </summary>
    void UnlockButtons() {
        if (exploreButtons == null) {
            exploreButtons = new List<UIButton>();
            exploreButtons.Add(buttons.GetButton(REFRESH_BUTTON));
            exploreButtons.Add(buttons.GetButton(RETREAT_BUTTON));
        }
        for (int i = 0; i < exploreButtons.Count; i++) {
            if (exploreButtons[i] != null) {
                exploreButtons[i].isEnabled = Singleton<TutorialManager>.Instance.IsUnlocked(exploreButtons[i].name) || !TestConf.TUTORIAL;
            }
        }
    }
}
