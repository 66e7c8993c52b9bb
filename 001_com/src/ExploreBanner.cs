/*
 * Drives the banner shown on one explore field. It reads the field from Net by fieldId, picks a
 * single SpawnBannerState from what the field holds, and wires each banner button to the matching
 * popup or attack flow. Init must run before RefreshBannerState or any handler, because it
 * registers the button callbacks and stores fieldId together with the refresh and timer callbacks
 * they call back into. Most handlers end by calling refreshCallback so the owner recomputes the
 * state. Attack flows share static ExploreScene and BattleScene state for rescue data and battle
 * reports. Losses and boss results leave through ExitScene, which clears the field's spawn before
 * changing scene.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using com.evlalix.network;
using valvanor.log;
using UnityEngine;
using valvanor.scene;

public class ExploreBanner : MonoBehaviour
{
    /// <summary>
    /// Button names that Init and SetClearInfo register callbacks under.
    /// </summary>
    const string BATTLE_BANNER = "battle_banner";
    const string SHOP_BANNER = "tramp_banner";
    const string WORM_HOLE_BANNER = "worm_hole_banner";
    const string BLACK_HOLE_BANNER = "black_hole_banner";
    const string SHIP_BANNER = "ship_banner";
    const string RESCUE_BANNER = "rescue_banner";
    const string CLEAR_BANER = "clear_baner";
    const string SCOUT_BANNER = "scout_banner";
    const string RESCUE_BANNER_QUEST = "rescue_banner_quest";

    public ButtonHandler buttonHandler;
    public ObjSwitch bannerSwitch;
    public UISprite spawnBaner;
    public RewardItem rwdItem;
    public ObjSwitch clearSwitch;
    public UISprite bossIcon;
    public UILabel enemyInfo;
    public HeroSkeletonView enemyView;
    public TimerBar devanTimer;
    public TimerBar shopTimer;
    public TimerBar shipTimer;
    public TimerBar wormholeTimer;
    public TimerBar blackholeTimer;
    public ExploreTimer timer;
    public BlackHoleManager blackholeMgr;
    public Spotlight spotlight;

    /// <summary>
    /// Set only by CheckBannerState; SetClearInfo switches the banner to CLEAR without updating it.
    /// </summary>
    private SpawnBannerState bannerState;
    private System.Action<IList<MsgSpawn>> timerCallback;
    private System.Action refreshCallback;
    private string fieldId;
    /// <summary>
    /// Once true, the fallback branch of CheckBannerState yields IDLE instead of SCOUT.
    /// </summary>
    internal bool isScouted;
    public SpawnBannerState BannerState
    {
        get
        {
            return this.bannerState;
        }
    }

    /// <summary>
    /// Free hero slots needed before a boss attack skips the HeroFullPopup confirmation.
    /// </summary>
    private const int NEED_EMPTY_SLOT = 2;

    void Start()
    {
        bannerSwitch.Set(SpawnBannerState.IDLE);
        // Entering SCOUT runs the spotlight inspection.
        bannerSwitch.SetAction(SpawnBannerState.SCOUT, ShowScoutSpotlight);
    }

    private void ShowScoutSpotlight()
    {
        spotlight.Inspect();
    }

    public void Init(string fieldId, System.Action refreshCallback, System.Action<IList<MsgSpawn>> timerCallback)
    {
        buttonHandler.AddCallback(RESCUE_BANNER, OnRescue);
        buttonHandler.AddCallback(RESCUE_BANNER_QUEST, OnRescue);
        buttonHandler.AddCallback(SHIP_BANNER, OnRandomShip);
        buttonHandler.AddCallback(SHOP_BANNER, OnTrampShop);
        buttonHandler.AddCallback(BATTLE_BANNER, AttackEnemy);
        buttonHandler.AddCallback(WORM_HOLE_BANNER, OnWormhole);
        buttonHandler.AddCallback(BLACK_HOLE_BANNER, OnBlackHole);
        buttonHandler.AddCallback(SCOUT_BANNER, OnScoutBanner);
        this.fieldId = fieldId;
        this.timerCallback = timerCallback;
        this.refreshCallback = refreshCallback;

        // A field counts as unscouted only while no spawn has been used and Pioneer_point is 0,
        // e.g. Original_spawn_count 5, Spawn_count 5 and Pioneer_point 0 gives false; a
        // Spawn_count of 4 gives true.
        MsgField field = GetField();
        if (field.Original_spawn_count == field.Spawn_count && field.Pioneer_point == 0)
        {
            isScouted = false;
        }
        else
        {
            isScouted = true;
        }
    }

    internal void OnBlurPopup(object data)
    {
        // data must be a boxed bool, or the cast throws; true shows the banner sprite and false
        // hides it through alpha.
        spawnBaner.alpha = (bool)data ? 1 : 0;
    }

    internal void RefreshBannerState()
    {
        bannerSwitch.Set(CheckBannerState());
    }

    public bool IsIdleState()
    {
        return bannerState == SpawnBannerState.IDLE;
    }

    /// <summary>
    /// Checks spawns in a fixed priority: boss, Devan invader, tramp shop, wormhole, black hole,
    /// random ship, rescue request, then scout or idle. Only the first match counts, so a field
    /// holding both a shop and a wormhole shows the shop. Several branches also start timers or
    /// open popups, so every call has side effects besides returning the state.
    /// </summary>
    private SpawnBannerState CheckBannerState()
    {
        MsgField field = GetField();
        MsgDevan devan = field.Devan_invader;

        if (field.Field_boss != null)
        {
            // An empty Super_boss_card_id marks a normal boss; any other value marks a super boss.
            BossType bossType = (StringEx.IsEmpty(field.Super_boss_card_id)) ? BossType.NORMAL_BOSS : BossType.SUPER_BOSS;
            bossIcon.spriteName = BossType.GetIconName(bossType);
            EventComponent.SendEvent("enemy.appear", null);
            this.bannerState = SpawnBannerState.BOSS;
        }
        else if (devan != null)
        {
            // With no black hole, the Devan timer starts at once. The first call that finds a
            // black hole only initialises the manager and starts no timer; later calls reach the
            // else branch.
            if (field.Black_hole == null)
            {
                this.SetDevanTimer();
            }
            else if (!this.blackholeMgr.IsInit())
            {
                this.blackholeMgr.Init(this.fieldId, field.Black_hole);
            }
            else
            {
                // A Devan with Life_time 0 on a fully explored field shows a full bar with a fixed
                // message instead of a countdown.
                if (devan.Life_time == 0 && field.IsFullyExplored())
                {
                    this.devanTimer.progressBar.SetValue(1, 1);
                    this.devanTimer.label.SetText(Message.Get("3290"));
                }
                else
                {
                    this.SetDevanTimer();
                }
            }

            // Assumes the invader has at least one hero; only the first one is shown.
            MsgHero hero = devan.Heroes[0];
            this.enemyInfo.SetText("Lv.{0} {1}", hero.Level, hero.Name);
            this.enemyView.Load(hero, null);

            EventComponent.SendEvent("enemy.appear", null);
            this.bannerState = SpawnBannerState.BATTLE;
        }
        else if (field.Tramp_shop != null)
        {
            // Each timed spawn hands ExploreTimer a function that reads the remaining time from
            // the field and a predicate that is true once that spawn is gone, plus timerCallback.
            this.timer.InitTimer(this.shopTimer, (MsgField f) => LocalTime.GetTrampShopTimer(f.Tramp_shop), 
                field.Field_id, (MsgField f) => f.Tramp_shop == null, this.timerCallback);
            this.bannerState = SpawnBannerState.TRAMP;
        }
        else if (field.Worm_hole != null)
        {
            this.timer.InitTimer(this.wormholeTimer, (MsgField f) => LocalTime.GetWormholeTimer(f.Worm_hole),
                field.Field_id, (MsgField f) => f.Worm_hole == null, this.timerCallback);
            this.bannerState = SpawnBannerState.WORM_HOLE;
        }
        else if (field.Black_hole != null)
        {
            // Only NORMAL mode shows the black hole banner and countdown; in any other mode the
            // state stays IDLE.
            if (field.Field_mode == "NORMAL")
            {
                this.timer.InitTimer(this.blackholeTimer, (MsgField f) => LocalTime.GetTimer(f.Black_hole),
                    field.Field_id, (MsgField f) => f.Black_hole == null, this.timerCallback);

                this.blackholeMgr.OpenBlackHole();
                this.bannerState = SpawnBannerState.BLACK_HOLE;
            }
            else
            {
                // 블랙홀에 갔다가 복귀한경우
                // 관광지이지만 장소가 블랙홀인 상태 입니다.
                // 기존 블랙홀 정보를 받아 옵니다.
                if (!this.blackholeMgr.IsInit())
                {
                    this.blackholeMgr.Init(this.fieldId, field.Black_hole);
                }

                this.bannerState = SpawnBannerState.IDLE;
            }
        }
        else if (field.Random_ship != null)
        {
            this.timer.InitTimer(this.shipTimer, (MsgField f) => LocalTime.GetRandomShipTimer(f.Random_ship),
               field.Field_id, (MsgField f) => f.Random_ship == null, this.timerCallback);
            this.bannerState = SpawnBannerState.SHIP;
        }
        else if (field.Rescue_request != null)
        {
            // The rescue popup opens each time the state is recomputed while a rescue request
            // exists, not only on a tap.
            this.OpenRescuePopup();
            if (field.Rescue_request.Is_mission)
            {
                this.bannerState = SpawnBannerState.RESCUE_EVENT;
            }
            else
            {
                this.bannerState = SpawnBannerState.RESCUE;
            }
        }
        else
        {
            if (isScouted || field.IsFullyExplored())
            {
                this.bannerState = SpawnBannerState.IDLE;
            }
            else
            {
                this.bannerState = SpawnBannerState.SCOUT;
            }
        }

        // The tutorial manager receives the state's name as a string.
        Singleton<TutorialManager>.Instance.bannerState = bannerState.ToString();

        return this.bannerState;
    }

    private void SetDevanTimer()
    {
        this.timer.InitTimer(this.devanTimer, (MsgField f) => LocalTime.GetDevanTimer(f.Devan_invader),
            this.fieldId, (MsgField f) => f.Devan_invader == null, this.timerCallback);
    }

    private void OpenRescuePopup()
    {
        MsgField field = this.GetField();
        // Any close other than the close button triggers a refresh.
        RescuePopup.Open(field.Rescue_request, delegate(RescuePopup p)
        {
            if (!p.IsCloseButtonClicked())
            {
                this.refreshCallback.Call();
            }
        });
    }

    internal void SetClearInfo(string rwdType, int rwdValue)
    {
        // The registered callback clears itself on its first press, so the clear banner answers
        // only once.
        this.buttonHandler.AddCallback(CLEAR_BANER, delegate {
            buttonHandler.SetCallback(CLEAR_BANER, null);
        });
        this.bannerSwitch.Set(SpawnBannerState.CLEAR);
        this.clearSwitch.Set(rwdType != null);
        if (rwdType != null)
        {
        }
    }

    #region explore bannner
    /// <summary>
    /// Reloads the field's spawns before refreshing, so the refresh sees the server state after the
    /// rescue choice.
    /// </summary>
    void OnRescue()
    {
        MsgRescueInfo msgResInfo = GetField().Rescue_request;
        if (msgResInfo == null)
        {
            return;
        }
        RescuePopup.Open(msgResInfo, delegate(RescuePopup p)
        {
            if (p.IsCloseButtonClicked())
            {
                return;
            }
            Net.Instance.GetExploreSpawns(this.fieldId, delegate(IList<MsgSpawn> s)
            {
                this.refreshCallback();
            });
        });
    }

    private void ClearRescueInfo()
    {
        ExploreScene.rescueCardId = null;
        ExploreScene.rescueRwd = null;
        ExploreScene.rescueId = null;
    }
    private void ClearExploreInfo()
    {
        Net.Instance.InvalidateExploreMap();
        ExploreScene.preField = null;
    }

    void OnWormhole()
    {
        WormholePopup.Open(null, delegate(WormholePopup p)
        {
            if (p.IsCloseButtonClicked())
            {
                return;
            }
            // Only "return_btn" counts as a recall; every other non-close button clears the
            // wormhole without leaving the field.
            string buttonName = p.GetClickedButton();
            bool isRecall = buttonName == "return_btn";
            if (isRecall)
            {
                // Input stays blocked while the notice shows for 2.5 seconds, then the wormhole is
                // cleared from the notice's completion callback.
                InputBlocker.Show(this);
                Notice.ShowRawText(Message.Get("3132"), 2.5f, false, ()=> {
                    InputBlocker.Hide(this);
                    ClearWormhole(isRecall);
                });
            }
            else
            {
                this.ClearWormhole(isRecall);
            }
        });
    }

    void ClearWormhole(bool isRecall)
    {
        Net.Instance.ClearWormholeSpawn(this.fieldId, isRecall, delegate(MsgLandWormholeResponse res)
        {
            // A recall stores the rescue reward for the city scene and leaves with "city" as both
            // win and lose scene; otherwise the banner is refreshed in place.
            if (isRecall)
            {
                ExploreScene.rescueRwd = res.Rescue_reward;
                ExitScene("city", "city");
            }
            else
            {
                this.refreshCallback.Call();
            }
        });
    }

    void OnTrampShop()
    {
        MsgTrampShop shopInfo = this.GetField().Tramp_shop;
        TrampShopPopup.Open(new TrampShopData(shopInfo, fieldId), delegate(TrampShopPopup popup)
        {
            // Refreshes only if the shop is gone from the field once the popup closes.
            if (this.GetField().Tramp_shop == null)
            {
                this.refreshCallback.Call();
            }
        });
    }

    void OnRandomShip()
    {
        MsgField field = this.GetField();
        RandomShipPopup.Open(field.Random_ship, delegate(RandomShipPopup popup)
        {
            string buttonName = popup.GetClickedButton();
            // The attack button is excluded, so that path does not refresh the banner.
            if (!popup.IsCloseButtonClicked() && buttonName != "attack_btn")
            {
                this.refreshCallback.Call();
            }
        });
    }

    void OnScoutBanner()
    {
        // Marks the field scouted so the refresh that follows turns SCOUT into IDLE.
        this.isScouted = true;

        this.refreshCallback.Call();
    }

    void OnBlackHole()
    {
        MsgField infoField = this.GetField();
        // Taps are ignored outside NORMAL mode.
        if (infoField.Field_mode == "NORMAL")
        {
            BlackHolePopup.Open(infoField.Black_hole, delegate(BlackHolePopup p) {
                if (!p.IsCloseButtonClicked())
                {
                    if (p.GetClickedButton() == "enter_btn")
                    {
                        MsgBlackHole holeInfo = this.GetField().Black_hole;
                        // The cost type string is parsed case-insensitively; when resources are
                        // short, nothing is sent and the popup simply closes.
                        NavigatorCondiType condiType = EnumClass<NavigatorCondiType>.ParseIgnoreCase(holeInfo.Cost.Type_cost);
                        if (Net.Instance.CheckResourceEnough(holeInfo.Cost.Need_count, condiType))
                        {
                            Net.Instance.ClearBlackholeSpawn(this.fieldId, true, delegate(MsgLandBlackholeResponse res) {
                                this.blackholeMgr.exploreBar.SetActiveEx(false);
                                // Hides the explore bar and enters the black hole with the one
                                // returned in the response, not the cached one.
                                this.blackholeMgr.EnterBlackHole(this.fieldId, res.Field.Black_hole);
                            });
                        }
                    }
                    else if (p.GetClickedButton() == "stay_btn")
                    {
                        Net.Instance.ClearBlackholeSpawn(this.fieldId, false, delegate(MsgLandBlackholeResponse res) {
                            this.blackholeMgr.CloseBlackHole();
                            // Staying closes the black hole and passes the spawns in the response
                            // to the timer callback.
                            this.timerCallback.Call(res.Spawns);
                        });

                    }
                    else {
                        return;
                    }
                }
            });
        }
    }
    #endregion

    private bool IsCanAttackBoss()
    {
        int curHeroCount = Net.Instance.GetHeroes().GetHeroCount();
        int maxHeroCount = Net.Instance.GetLord().Heroes_count_max;

        // Needs at least NEED_EMPTY_SLOT free slots, e.g. a maximum of 30 allows at most 28
        // heroes: 28 gives true, 29 gives false because 28 < 29.
        if (maxHeroCount - NEED_EMPTY_SLOT < curHeroCount)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public void AttackEnemy()
    {
        MsgField field = this.GetField();
        // A Devan invader comes before a boss, the same order CheckBannerState uses.
        if (field.Devan_invader != null)
        {
            this.AttackDevan();
        }
        else if (field.Field_boss != null)
        {
            // A boss battle that already has a Battle_id resumes without the slot check; otherwise
            // a lack of free slots asks for confirmation in HeroFullPopup.
            if (IsCanAttackBoss() || StringEx.IsNotEmpty(field.Field_boss.Battle_id))
            {
                this.AttackBoss();
            }
            else
            {
                HeroFullPopup.Open(delegate(HeroFullPopup p)
                {
                    if (p.IsOK())
                    {
                        this.AttackBoss();
                    }
                });
            }
        }
        else
        {
            Assert.Fail(this, "Error. Called OnAttack when banerState is not BATTLE or BOSS");
        }
    }

    void AttackDevan()
    {
        MsgField field = this.GetField();
        MsgParty party = Net.Instance.GetParties().Get(this.fieldId);
        // An existing Battle_id loads that battle from its info instead of opening the attack
        // popup; preField and party are stored first for the battle scene to use.
        if (field.Devan_invader != null && StringEx.IsNotEmpty(field.Devan_invader.Battle_id))
        {
            Net.Instance.GetBattleInfo(field.Devan_invader.Battle_id, delegate(MsgLandBattleinfoResponse res) {
                ExploreScene.preField = field;
                ExploreScene.party = Net.Instance.GetParties().Get(ExploreScene.fieldId);
                BattleScene.Load(new BattleReportData(BattleType.Devan) {
                    battleId = field.Devan_invader.Battle_id,
                    battleInfoRes = res
                }, "explore", "city", this.AttackDevanResult);
            }
                );
        }
        else
        {
            AttackPopup.OpenDevan(TacticsPopupType.General, field.Devan_invader, party, delegate(AttackPopup atkPopup)
            {
                // The request carries the hero ids and slot indexes picked in the attack popup.
                MsgLandInvaderRequest reqInfo = new MsgLandInvaderRequest();
                reqInfo.Field_id = this.fieldId;
                reqInfo.Hero_ids = atkPopup.GetHeroIds();
                reqInfo.Slot_ids = atkPopup.GetSlotIndex();
                Net.Instance.AttackExploreDevan(reqInfo, delegate(MsgLandInvaderResponse atkRes)
                {
                    // The skip button shows the result popup without loading the battle scene;
                    // otherwise the battle scene plays the report and calls AttackDevanResult.
                    if (atkPopup.GetClickedButton() == "skip_btn")
                    {
                        // Clears the Devan timer's completion callback before the result popup
                        // opens.
                        this.devanTimer.SetCompleteCallback(null);
                        BattleResultPopup.Open(new BattleReportData(BattleType.Devan) { exploreDevanRes = atkRes }, delegate(BattleResultPopup resultPopup)
                        {
                            atkPopup.Close();
                            EventComponent.SendEvent("battle", false);
                            // A win stays on the field and refreshes; a loss leaves through
                            // ExitScene.
                            if(atkRes.Report.AmIWinner())
                            {
                                this.refreshCallback.Call();
                            }
                            else
                            {
                                this.ExitScene("explore", "city", this.AttackDevanResult);
                            }
                            // Shows the rescue fail popup when a rescue card is pending and the
                            // rescued hero's id is not in the party's Hero_ids.
                            if (!party.Hero_ids.Exists(delegate(string id) { return id == ExploreScene.rescueId; }) &&
                                ExploreScene.rescueCardId != null)
                            {
                                RescueFailPopup.Open(ExploreScene.rescueCardId, delegate(RescueFailPopup p) {
                                    this.ClearRescueInfo();
                                });
                            }
                        });
                    }
                    else
                    {
                        TransitionPopup.showHero = true;
                        BattleScene.Load(new BattleReportData(BattleType.Devan) { exploreDevanRes = atkRes }, "explore", "city", this.AttackDevanResult);
                    }
                }
                );
            });
        }
    }

    private void OpenUnlockPopup(MsgAreaSimple area, System.Action callback)
    {
        Net.Instance.GetExploreArea(area.Area_id, delegate(MsgAreaSimple res) {
            // The stage shown is capped at MAX_STAGE.
            int currentStage = res.Round;
            int constStage = (int)NumberConst.ConstNumber.MAX_STAGE;
            int stageValue = currentStage > constStage ? constStage : currentStage;
            
            int fieldId = ExploreScene.GetField().Field.Field_id.GetSuffixNumber();
            // The unlock popup opens only for a field id whose suffix number ends in 9 (e.g. 19 or
            // 29), while the area stage is below 10 and the area id has non-empty text; in all
            // other cases the callback runs directly.
            if (fieldId % 10 == 9 && area.Stage < 10 && ExploreAreaId.GetAreaIdToText(fieldId).Length > 0)
            {
                StageUnlockPopup.Open(new StageUnlockPopupData(res.Name, stageValue, fieldId),
                    delegate (StageUnlockPopup p) {
                        callback.Call();
                    });
            }
            else
            {
                callback.Call();
            }
        });
    }

    /// <summary>
    /// Runs after the boss battle scene; both outcomes exit to "explore_map" on a win and "city" on
    /// a loss.
    /// </summary>
    private void AttackBossResult()
    {
        bool bWin = BattleScene.Report.AmIWinner();
        if (bWin)
        {
            Net.Instance.GetExploreArea(ExploreMapScene.areaId, delegate (MsgAreaSimple areaRes) {
                AttackWin(areaRes, delegate { ExitScene("explore_map", "city"); });
            });
        } else
        {
            AttackLose(delegate { ExitScene("explore_map", "city"); });
        }
    }
    private void AttackDevanResult()
    {
        bool bWin = BattleScene.Report.AmIWinner();
        if (bWin == false)
        {
            // On a loss, opens the navigator with the BATTLE_MONSTER condition.
            EventComponent.SendEvent("navigator.open", NavigatorCondiType.BATTLE_MONSTER);
        }
    }

    /// <summary>
    /// Chains popups in order: stage clear, optional stage unlock, then rescue success when both a
    /// rescue id and reward exist. The callback runs only at the end of this chain.
    /// </summary>
    private void AttackWin(MsgAreaSimple areaRes, System.Action callback)
    {
        StageClearPopup.Open(new StageClearPopupData(GetField()), delegate (StageClearPopup p) {
            OpenUnlockPopup(areaRes, delegate {
                if (ExploreScene.rescueId != null && ExploreScene.rescueRwd != null)
                {
                    RescueSuccessPopup.Open(new RescueSuccessData(ExploreScene.rescueRwd, ExploreScene.rescueCardId), delegate (RescueSuccessPopup p2) {
                        ClearRescueInfo();
                        callback.Call();
                    });
                }
                else
                {
                    callback.Call();
                }
            });
        });
    }
    private void AttackLose(System.Action callback)
    {
        // Dictionary.Add throws if the returned dictionary already holds "id", "category" or
        // "result".
        Dictionary<String, String> parameters = Net.Instance.setAndGetSwayParam();
        parameters.Add("id", fieldId);
        parameters.Add("category", "explore");
        parameters.Add("result", "lose");

        Sway.trackTimedEventEnd("stage_end", parameters);

        EventComponent.SendEvent("navigator.open", NavigatorCondiType.BATTLE_GUARDIAN);
        if (ExploreScene.rescueId != null)
        {
            // ClearRescueInfo runs just after the popup is opened, not from the popup's callback;
            // the card id has already been passed in.
            RescueFailPopup.Open(ExploreScene.rescueCardId, delegate (RescueFailPopup p) {
                callback.Call();
            });
            ClearRescueInfo();
        }
        else
        {
            callback.Call();
        }
    }

    private void AttackBoss()
    {
        MsgField field = GetField();
        MsgParty party = Net.Instance.GetParties().Get(fieldId);
        // The boss card id goes to the tutorial manager before either attack path.
        Singleton<TutorialManager>.Instance.SetBossInfo(field.Boss_hero.Card_id);
        // A boss with a Battle_id reopens that battle from its info instead of asking for a new
        // attack.
        if (field.Field_boss != null && StringEx.IsNotEmpty(field.Field_boss.Battle_id))
        {
            Net.Instance.GetBattleInfo(field.Field_boss.Battle_id, delegate(MsgLandBattleinfoResponse res) {
                ExploreScene.party = Net.Instance.GetParties().Get(ExploreScene.fieldId);
                ExploreScene.preField = field;
                BattleScene.Load(new BattleReportData(BattleType.Boss) {
                    battleId = field.Field_boss.Battle_id,
                    battleInfoRes = res
                }, "explore_map", "city", this.AttackBossResult);
            }
                );
        }
        else
        {
            // Boss attacks reuse the same attack popup as Devan attacks.
            AttackPopup.OpenDevan(TacticsPopupType.General, field.Field_boss, party, delegate(AttackPopup atkPopup) {
                MsgLandBossRequest reqInfo = new MsgLandBossRequest();
                reqInfo.Field_id = this.fieldId;
                reqInfo.Hero_ids = atkPopup.GetHeroIds();
                reqInfo.Slot_ids = atkPopup.GetSlotIndex();
                Net.Instance.AttackExploreBoss(reqInfo, delegate (MsgLandBossResponse atkRes)
                {
                    // The area is invalidated as soon as the response arrives, so a later
                    // GetExploreArea for this area fetches fresh data.
                    Net.Instance.InvalidateExploreArea(ExploreMapScene.areaId);
                    if (atkPopup.GetClickedButton() == "skip_btn")
                    {
                        BattleResultPopup.Open(new BattleReportData(BattleType.Boss) { exploreBossRes = atkRes },
                            delegate (BattleResultPopup resultPopup)
                        {
                            EventComponent.SendEvent("battle", false);

                            if (atkRes.Report.AmIWinner() == true)
                            {
                                if (field.Super_boss_card_id != null)
                                {
                                }
                            }
                            else
                            {
                                this.ExitScene("explore_map", "city", this.AttackBossResult);
                            }

                            // After the skip result closes, either the success or the fail popup
                            // is shown depending on whether a rescue reward exists. Then rescue
                            // and explore data are cleared, whatever the battle outcome.
                            atkPopup.Close();
                            if (ExploreScene.rescueId != null)
                            {
                                if(ExploreScene.rescueRwd != null)
                                {
                                    RescueSuccessPopup.Open(new RescueSuccessData(ExploreScene.rescueRwd, ExploreScene.rescueCardId), null);
                                }
                                else
                                {
                                    RescueFailPopup.Open(ExploreScene.rescueCardId, null);
                                }
                                this.ClearRescueInfo();

                            }
                            this.ClearExploreInfo();
                        });
                    } else
                    {
                        ExploreScene.preField = field;
                        TransitionPopup.showHero = true;
                        BattleScene.Load(new BattleReportData(BattleType.Boss) { exploreBossRes = atkRes }, 
                            "explore_map", "city", this.AttackBossResult); 
                    }
                });
            });
        }
    }

    /// <summary>
    /// Reads the field by fieldId on every call instead of keeping a copy, so each handler sees the
    /// latest field data.
    /// </summary>
    private MsgField GetField()
    {
        return Net.Instance.GetField(this.fieldId).Field;
    }

    void ExitScene(object winScene, object loseScene, System.Action callback = null)
    {
        // Goes to winScene only when a battle report exists and the player won; a null report
        // counts as a loss.
        object scene = (BattleScene.Report != null && BattleScene.Report.AmIWinner()) ? winScene : loseScene;
        if (fieldId != null)
        { 
            // Clears the field's spawn before changing scene. A failure triggers one retry, and if
            // that also fails the scene still changes, so all three paths end in ChangeScene.
            Net.Instance.ClearExploreSpawn(fieldId, null, null, delegate(MsgLandPioneerResponse res) {
                TransitionPopup.ChangeScene(scene, true, callback);
            }, delegate (int c, string m, string mc) {
                Net.Instance.ClearExploreSpawn(fieldId, null, null, delegate (MsgLandPioneerResponse res) {
                    TransitionPopup.ChangeScene(scene, true, callback);
                }, delegate (int c2, string m2, string mc2) {
                    TransitionPopup.ChangeScene(scene, true, callback);
                });
            });
        }
        else
        {
            TransitionPopup.ChangeScene(scene, true, callback);
        }
    }
}
