/*
 * Plays a battle report back on screen. Play resets per-battle state, fills the turn queue and
 * builds one Sequence of stages: place heroes, entrance, intros, then either a retreat walk-back
 * or duel, setup, trap, guardians and turn playback, then wrap-up, ending in End. During turn
 * playback, PlayTurn hands queued turns to per-hero state machines through bsm.Trigger. The
 * participants set keeps turns that share heroes from overlapping, and the timer and each turn's
 * completion both re-poll the queue. In interactive battles, an empty queue leads to picking a
 * target (by tap, or by Update in auto mode); AttackBattleTarget then returns more turns that
 * AddTurns enqueues. When the report names no hero to interact with, SendDone reports the end for
 * the battle type and switches to non-interactive, so the last turns drain and playTurnsCallback
 * lets the Sequence reach WrapUp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.evlalix.network;
using config;
using valvanor.anim;
using valvanor.log;
using valvanor.util;

namespace com.evlalix.fsm {
public class BattlePlayer : MonoBehaviour {
    public BattleStat battleStat;
    public DuelView duel;
    public AggroView aggro;
    public Notice notice;
    public GameObject battleship;
    public BattleHeroInfoBubble heroBubble;
    public UIButton autoButton;
    public Animation autoAnim;
    /// <summary>
    /// Found among autoButton's children in Start; its value is the auto-play flag read by Update
    /// and Skip and sent with every AttackBattleTarget request.
    /// </summary>
    UIToggle autoToggle;
    /// <summary>
    /// Rebuilt from the report on each Play; Trigger(id, action, done) runs an action on a hero's
    /// state machine and reports completion through done.
    /// </summary>
    BSM bsm;
    /// <summary>
    /// Supplied by Play; PlayTurn uses it to poll the queue again after concurrentAttackDelay while
    /// turns are still waiting.
    /// </summary>
    Timer timer;
    /// <summary>
    /// Counts turns dispatched by PlayTurn; GetTurnCountLeft uses it only for interactive battles.
    /// </summary>
    int turnCount;
    bool interactive;
    System.Action endCallback;
    /// <summary>
    /// True while an attack or done request is outstanding; OnThumbnail refuses to send another,
    /// and PlayTurn will not call SendDone meanwhile.
    /// </summary>
    bool waitRequest;
    BattleHero target;
    /// <summary>
    /// Whether the most recently dispatched turn was an active skill; while true, even a normal
    /// turn waits until no state machine is busy.
    /// </summary>
    bool skillTurn;
    Queue<MsgBattleTurnInfo> queue = new Queue<MsgBattleTurnInfo>();
    /// <summary>
    /// Hero ids touched by turns that are currently playing; IsExclusiveTurn checks it and
    /// Add/RemoveTurnActors maintain it.
    /// </summary>
    HashSet<string> participants = new HashSet<string>();
    Sequence seq = new Sequence(true);
    /// <summary>
    /// Non-null only while the PlayTurns stage is running; releasing it lets the main sequence move
    /// on to WrapUp.
    /// </summary>
    System.Action playTurnsCallback;

    /// <summary>
    /// The auto button is bound to OnAuto but stays disabled until PlayTurns enables it for
    /// interactive battles.
    /// </summary>
    void Start() {
        aggro.SetActiveEx(false);
        duel.SetActiveEx(false);
        battleship.SetActive(false);
        heroBubble.gameObject.SetActive(false);
        autoButton.SetCallback(OnAuto, false);
        autoButton.SetButtonActive(false);
        autoToggle = autoButton.GetComponentInChildren<UIToggle>();
    }
    
    /// <summary>
    /// interactive is tested first, and Play sets it in the same call that creates bsm, so
    /// GetBusyCount is not reached before bsm exists. Auto play is held back while a tutorial
    /// trigger is current.
    /// </summary>
    void Update() {
        if (interactive && autoToggle.value && this.GetBusyCount() == 0) {
            if (TutorialTrigger.current == null) {
                PlayAuto();
            }
        }
    }

    /// <summary>
    /// Empties the sequence, the pending turns and the active participants so that Play starts from
    /// a clean schedule.
    /// </summary>
    void Clear() {
        seq.ClearSequence();
        queue.Clear();
        participants.Clear();
    }

    bool IsPvE() {
        return report.Type_battle == "PVE";
    }

    /// <summary>
    /// Read through BattleScene on every access, so all stages see whatever report is current
    /// there.
    /// </summary>
    MsgBattleReport report { get{ return BattleScene.Report; } }

    /// <summary>
    /// New turns are queued at once, but this path calls PlayTurn only after both the object and
    /// effect preloads for the report have finished.
    /// </summary>
    public void AddTurns(MsgBattleReport r) {
        queue.Enqueue(r.Battle_turn_infos);
        BattleObjManager.Inst.Preload(r, delegate() {
            SingletonBehaviour<BattleEffectManager>.Inst.Preload(r, () => {
                PlayTurn();
            });
        });
    }
    /// <summary>
    /// Play, Sample, then Stop poses each attacking hero at the first frame of its appear
    /// animation, so it sits in the starting pose until ShowUp plays the clip.
    /// </summary>
    void InitOffensePos() {
        report.Battle_party_attack.ForEachHero(delegate(MsgBattleHeroInfo info) {
            var hero = BattleObjManager.Instance.GetHero(info.Hero_before.Id);
            var anim = hero.GetComponent<Animation>();
            anim.Play("battle_hero_appear");
            anim.Sample();
            anim.Stop();
        });
    }

    public bool IsPlayingTurns() {
        return playTurnsCallback != null;
    }

    /// <summary>
    /// True whenever the main sequence is not playing, which also includes the time before Play
    /// starts it.
    /// </summary>
    public bool IsOver() {
        return !seq.IsPlaying();
    }

    /// <summary>
    /// The auto flag is chosen in steps: a per-type default first (Colosseum remembers the last
    /// choice; Tower enables auto when interaction is disabled; other types use auto for
    /// non-interactive play), and then the saved preference can force it on.
    /// </summary>
    public void Play(Timer timer, bool interactive, System.Action endCallback) {
        Clear();
        this.timer = timer;
        this.interactive = interactive;
        this.endCallback = endCallback;
        if (BattleScene.data.battleType == BattleType.Colosseum) {
            autoToggle.value = ColosseumScene.autoBattle;
        } else if (BattleScene.data.battleType == BattleType.Tower) {
            autoToggle.value = Net.Instance.GetSetting().Tower_battle_interaction_enable == 0;
        } else {
            autoToggle.value = !interactive;
        }
        // Example: a Tower battle with Tower_battle_interaction_enable 1 starts with auto off, but
        // a saved SETTING_AUTO of true with "auto_btn" unlocked turns it on.
        if (config.ex.GamePrefs.GetBool(PrefId.SETTING_AUTO, false) && Net.Instance.IsUnlocked("auto_btn")) {
            autoToggle.value = true;
        }
        if (IsPvE()) {
            InitOffensePos();
        }
        // Initial infos are queued ahead of the regular turns, so they are dispatched first.
        if (report.Battle_initial_infos != null) {
            queue.Enqueue(report.Battle_initial_infos);
        }
        queue.Enqueue(report.Battle_turn_infos);
        bsm = new BSM(report);
        seq.Add(delegate() {
            SetInitialPosition();
        });
        seq.Add(ShowUp);
        seq.Add(PlayIntro);
        // A retreat result skips the duel, setup, trap, guardians and turns entirely; only the
        // walk-back runs before wrap-up.
        if (report.GetBattleResultType().IsRetreat()) {
            seq.Add(GoBack);
        } else {
            if (report.Battle_dual_info != null) {
                seq.Add(Duel);
            }
            seq.Add(SetUpMainBattle);
            seq.Add(SetUpTrap);
            // Both guardian entrances use AddConcurrent, the call ShowUp also uses to let several
            // animations run side by side.
            seq.AddConcurrent(SetUpGuardian);
            seq.AddConcurrent(SetUpSiegeGuardian);
            seq.Add(PlayTurns);
        }
        seq.Add(WrapUp);
        seq.Add(WrapUpMessage);
        seq.Play(End);
        // The auto button pulses only to invite a player who has auto unlocked but off. Otherwise
        // the pulse is stopped and the scale is reset so the button is not left at an in-between
        // size.
        if (!autoToggle.value && Net.Instance.IsUnlocked("auto_btn")) {
            autoAnim.Play();
        } else {
            autoAnim.Stop();
            autoButton.transform.SetLocalScale(new Vector3(1,1,1));
        }
    }

    /// <summary>
    /// RETREAT2 walks the defending party back and RETREAT3 the attacking party; any other retreat
    /// type continues at once.
    /// </summary>
    void GoBack(System.Action callback) {
        if (report.GetBattleResultType() == BattleResultType.RETREAT2) {
            GoBack(report.Battle_party_defense, callback);
        } else if (report.GetBattleResultType() == BattleResultType.RETREAT3) {
            GoBack(report.Battle_party_attack, callback);
        } else {
            callback.Call();
        }
    }
    
    /// <summary>
    /// Each hero moves to its initial position with no delay, and the same stage callback is handed
    /// to every Trigger.
    /// </summary>
    void GoBack(MsgBattlePartyInfo party, System.Action callback) {
        party.ForEachHero(delegate(MsgBattleHeroInfo h) {
            bsm.Trigger(h.Hero_before.Id, delegate(BattleStateMachine sm) {
                sm.Move(sm.GetHero().GetInitialPosition(), 0);
            }, callback);
        });
    }

    void End() {
        Dispose();
        ActionEx.CallAfterRelease(ref endCallback);
    }

    /// <summary>
    /// Skip turns auto on first. In an interactive battle it then sends one attack request and the
    /// done request before stopping, and any attack error simply runs Skip again.
    /// </summary>
    public void Skip() {
        SetAuto(true);
        // Zero is sent in the target-slot position of AttackBattleTarget.
        var shipId = 0;
        if (interactive) {
            Net.Instance.AttackBattleTarget(BattleScene.data.BattleId, shipId, autoToggle.value, delegate (MsgLandBattletargetResponse r) {
                SendDone(delegate() {
                    Stop();
                    End();
                });
            }, (int c, string m, string mc) => this.Skip());
        } else {
            Stop();
            End();
        }
    }

    /// <summary>
    /// Halts everything that could still schedule work (timer, duel, sequence, state machines) and
    /// drops pending turns; it does not call End itself.
    /// </summary>
    public void Stop() {
        if (this.timer != null) {
            this.timer.Stop();
        }
        this.duel.Stop();
        this.seq.Stop();
        this.queue.Clear();
        if (this.bsm != null)
            this.bsm.Stop();
    }
    
    public void Dispose()
    {
    }

    /// <summary>
    /// Snaps every hero of both parties to its battle start position before the entrance animations
    /// run.
    /// </summary>
    void SetInitialPosition() {
        report.ForEachHero(h => {
            var hero = BattleObjManager.Instance.GetHero(h.Hero_before.Id);
            hero.SetBattleInitialPosition();
        });
    }

    /// <summary>
    /// Example, non-interactive: Turn_max 30 with 30 report turns and 10 still queued gives 30 - 20
    /// = 10. Queued initial infos can make the queue longer than the report list; Max then clamps
    /// the played count to 0 instead of letting it go negative.
    /// </summary>
    public int GetTurnCountLeft() {
        if (BattleScene.data.Interactive) {
            return report.Turn_max - turnCount;
        } else {
            return report.Turn_max - System.Math.Max(report.Battle_turn_infos.Count - queue.Count, 0);
        }
    }

    /// <summary>
    /// Counts the state machines that are not free; it needs bsm, so it is only meaningful after
    /// Play.
    /// </summary>
    public int GetBusyCount() {
        var busy = bsm.Find((sm) => !sm.IsFree());
        return busy.Count;
    }

    #region battle events
    void SetUpMainBattle(System.Action callback) {
        battleStat.Init(report);
        BattleObjManager.Inst.SetHpBar();
        callback();
    }
    /// <summary>
    /// The trap object is activated inside the triggered action, just before sm.Trap runs on it.
    /// </summary>
    void SetUpTrap(System.Action callback) {
        var trapInfo = report.Battle_trap_info;
        if (trapInfo != null) {
            var trap = BattleObjManager.Instance.GetObj("TRAP");
            bsm.Trigger("TRAP", delegate(BattleStateMachine sm) {
                trap.gameObject.SetActive(true);
                sm.Trap(trapInfo);
            }, callback);
        } else {
            callback.Call();
        }
    }

    /// <summary>
    /// Same flow as SetUpGuardian, but for the attacker-side wall info: the object is enabled
    /// before its state machine plays the entrance and the sound.
    /// </summary>
    void SetUpSiegeGuardian(System.Action callback) {
        var guard = report.Battle_wall_info_atk;
        if (guard != null) {
            BattleObjManager.Instance.GetObj(guard.Id).gameObject.SetActive(true);
            bsm.Trigger(guard.Id, delegate(BattleStateMachine sm) {
                sm.ShowUp();
                Singleton<AudioTable>.Instance.Play("battle.create_guardian");
            }, callback);
        } else {
            callback.Call();
        }
    }

    void SetUpGuardian(System.Action callback) {
        var guard = report.Battle_wall_info;
        if (guard != null) {
            BattleObjManager.Instance.GetObj(guard.Id).gameObject.SetActive(true);
            bsm.Trigger(guard.Id, delegate(BattleStateMachine sm) {
                sm.ShowUp();
                Singleton<AudioTable>.Instance.Play("battle.create_guardian");
            }, callback);
        } else {
            callback.Call();
        }
    }

    /// <summary>
    /// The aggro view plays first, and only when it finishes does the duel start; the duel receives
    /// the stage callback.
    /// </summary>
    void Duel(System.Action callback) {
        aggro.Play(report, delegate() {
            duel.Play(report, bsm, callback);
        });
    }

    /// <summary>
    /// PvE shows the ship and brings in attackers by animation and defenders by movement. Other
    /// battles move every hero in; if both parties are empty, the stage continues at once.
    /// </summary>
    void ShowUp(System.Action callback) {
        if (IsPvE()) {
            // summon collection cards
            Sequence seq = new Sequence(true);
            battleship.SetActive(true);
            report.Battle_party_attack.ForEachHero(delegate(MsgBattleHeroInfo info) {
                BattleHero hero = BattleObjManager.Instance.GetHero(info.Hero_before.Id);
                hero.transform.localPosition = hero.GetBattlePosition();
                var a = new Sequence(true);
                // Example: with showUpDelay 0.2, the hero in slot 3 starts its appear animation
                // after 1 + 3 * 0.2 = 1.6 seconds.
                a.Delay(1 + info.Slot_id * BattleSceneConfig.Instance.showUpDelay);
                a.Add(delegate(System.Action c) {
                    hero.GetComponent<Animation>().PlayEx("battle_hero_appear", delegate(string n) {
                        c.Invoke();
                    });
                });
                seq.AddConcurrent(a);
            });
            // summon enemy heros
            seq.AddConcurrent(delegate(System.Action c) {
                report.Battle_party_defense.ForEachHero(delegate(MsgBattleHeroInfo info) {
                    bsm.Trigger(info.Hero_before.Id, delegate(BattleStateMachine sm) {
                        BattleHero hero = sm.GetHero();
                        // The delay here uses slotId from the hero's own data, not Slot_id from
                        // the report.
                        float delay = hero.GetData().slotId * BattleSceneConfig.Instance.showUpDelay;
                        sm.Move(hero.GetBattlePosition(), delay);
                    }, c);
                });
            });
            seq.Play(callback);
        } else if (report.Battle_party_attack.Hero_infos.IsNotEmpty() || report.Battle_party_defense.Hero_infos.IsNotEmpty()) {
            report.ForEachHero(delegate(MsgBattleHeroInfo info) {
                bsm.Trigger(info.Hero_before.Id, delegate(BattleStateMachine sm) {
                    BattleHero hero = sm.GetHero();
                    float delay = hero.GetData().slotId * BattleSceneConfig.Instance.showUpDelay;
                    sm.Move(hero.GetBattlePosition(), delay);
                }, callback);
            });
        } else {
            callback.Call();
        }
    }

    /// <summary>
    /// Only heroes whose card id passes LEG_HC_0022.Is get an intro, and all such intros are added
    /// concurrently.
    /// </summary>
    void PlayIntro(System.Action callback) {
        Sequence s = new Sequence(true);
        report.ForEachHero(delegate(MsgBattleHeroInfo info) {
            if (LEG_HC_0022.Is(info.Hero_before.Card_id)) {
                var hero = BattleObjManager.Instance.GetHero(info.Hero_before.Id);
                s.AddConcurrent(delegate(System.Action c) {
                    LEG_HC_0022.Intro(hero, c);
                });
            }
        });
        s.Play(callback);
    }
    #endregion

    #region callback

    /// <summary>
    /// The button only turns auto on. A tap is ignored when auto is already on or the battle is not
    /// interactive, and a locked feature shows notice "8119" instead.
    /// </summary>
    void OnAuto() {
        if (Net.Instance.IsUnlocked("auto_btn")) {
            if (!this.interactive || autoToggle.value) {
                return;
            }
            SetAuto(true);
        } else {
            Notice.ShowNotice("8119", 2.0f, true);
        }
    }
    /// <summary>
    /// Callers here pass true, and the saved preference is written as true as well; Colosseum also
    /// mirrors the flag into ColosseumScene for its next battle.
    /// </summary>
    void SetAuto(bool auto) {
        autoToggle.value = auto;
        config.ex.GamePrefs.SetBool(PrefId.SETTING_AUTO, true);
        if (BattleScene.data.battleType == BattleType.Colosseum) {
            ColosseumScene.autoBattle = auto;
        }

        autoAnim.Stop();
        autoButton.transform.SetLocalScale(new Vector3(1,1,1));
    }

    /// <summary>
    /// Taps are ignored while any hero is animating. Tapping the current target again attacks it;
    /// tapping another hero only announces the selection, and target is updated in both cases.
    /// </summary>
    protected void OnTargetSelected(BattleTargetListener o) {
        if (this.GetBusyCount() > 0)
            return;

        if (this.target == o.hero) {
            this.OnThumbnail(null);
        } else {
            EventComponent.SendEvent("battle.select_target", o.hero.Id);
        }
        this.target = o.hero;
    }

    /// <summary>
    /// Called from Update every idle frame in auto mode; the guards in OnThumbnail, including
    /// waitRequest, keep it to one attack request in flight.
    /// </summary>
    public void PlayAuto() {
        if (this.target == null) {
            this.SelectTarget();
        }
        this.OnThumbnail(null);
    }

    /// <summary>
    /// Each branch marks the request as pending and stores the server response. It then drops
    /// interactive mode so the next PlayTurn can finish the stage, and resumes turns before running
    /// doneCallback. On error, codes 200 to 299 (c / 100 == 2, e.g. 204) dispose the Initializer,
    /// and any other code retries the same request.
    /// </summary>
    void SendDone(System.Action doneCallback = null) {
        if (BattleScene.data.battleType == BattleType.Devan) {
            waitRequest = true;
            Net.Instance.AttackExploreDevanDone(ExploreScene.fieldId, (MsgLandInvaderdoneResponse res) => {
                waitRequest = false;
                BattleScene.data.exploreDevanDoneRes = res;
                // With interactive false and the queue empty, PlayTurn releases playTurnsCallback
                // instead of asking for another target.
                interactive = false;
                PlayTurn();
                doneCallback.Call();
            }, (int c, string m, string mc) => {
                if (c / 100 == 2) {
                    Initializer.Inst.Dispose();
                } else {
                    this.SendDone(doneCallback);
                }
            });
        } else if (BattleScene.data.battleType == BattleType.Boss) {
            waitRequest = true;
            Net.Instance.AttackExploreBossDone(ExploreScene.fieldId, delegate (MsgLandBossdoneResponse res) {
                waitRequest = false;
                BattleScene.data.exploreBossDoneRes = res;
                ExploreScene.rescueRwd = res.Rescue_reward;
                interactive = false;
                PlayTurn();
                doneCallback.Call();
            }, (int c, string m, string mc) => {
                if (c / 100 == 2) {
                    Initializer.Inst.Dispose();
                } else {
                    this.SendDone(doneCallback);
                }
            });
        } else if (BattleScene.data.battleType == BattleType.Colosseum) {
            waitRequest = true;
            Net.Instance.AttackColosseumDone((MsgColosseumBattledoneResponse res) => {
                waitRequest = false;
                BattleScene.data.coloDoneRes = res;
                interactive = false;
                PlayTurn();
                doneCallback.Call();
            }, (int c, string m, string mc) => {
                if (c / 100 == 2) {
                    Initializer.Inst.Dispose();
                } else {
                    this.SendDone(doneCallback);
                }
            });
        } else if (BattleScene.data.battleType == BattleType.MissionQuest) {
            waitRequest = true;
            Net.Instance.AttackMissionQuestDone((MsgMissionQuestbuildinginvaderdoneResponse res) => {
                waitRequest = false;
                BattleScene.data.missionDoneRes = res;
                interactive = false;
                PlayTurn();
                doneCallback.Call();
            }, (int c, string m, string mc) => {
                if (c / 100 == 2) {
                    Initializer.Inst.Dispose();
                } else {
                    this.SendDone(doneCallback);
                }
            });
        } else if (BattleScene.data.battleType == BattleType.RandomShip) {
            waitRequest = true;
            Net.Instance.RandomShipAttackDone(ExploreScene.fieldId, (MsgLandShipfightdoneResponse res) => {
                waitRequest = false;
                BattleScene.data.randomShipDoneRes = res;
                interactive = false;
                PlayTurn();
                doneCallback.Call();
            }, (int c, string m, string mc) => {
                if (c / 100 == 2) {
                    Initializer.Inst.Dispose();
                } else {
                    this.SendDone(doneCallback);
                }
            });
        } else if (BattleScene.data.battleType == BattleType.Tower) {
            waitRequest = true;
            Net.Instance.AttackTowerDone(BattleScene.data.attack_tower.Id, (MsgTowerBattledoneResponse res) => {
                waitRequest = false;
                BattleScene.data.battleTowerDoneRes = res;
                interactive = false;
                PlayTurn();
                doneCallback.Call();
            }, (int c, string m, string mc) => {
                if (c / 100 == 2) {
                    Initializer.Inst.Dispose();
                } else {
                    this.SendDone(doneCallback);
                }
            });
        }
    }
    #endregion

    #region Turn

    /// <summary>
    /// Attacks only when a target exists, the battle is interactive and not over, nothing is
    /// animating, no request is pending and the turn stage is active.
    /// </summary>
    void OnThumbnail(BattleThumbnail thumb) {
        if (target == null || !this.interactive
            || BattleScene.data.IsOver() || this.GetBusyCount() > 0 || this.waitRequest || !IsPlayingTurns()) {
            return;
        }
        EventComponent.SendEvent("battle.attack_target", this.target);
        // The target's slot within the enemy party is what the server expects; a negative slot
        // means it was not found.
        int targetSlot = report.GetEnemyParty().GetHeroSlot(target.GetData().hero.Hero_before);
        if (targetSlot >= 0) {
            this.waitRequest = true;
            // The returned report's turns are fed to AddTurns. A failure clears the pending flag
            // and calls this again, which rechecks every guard first.
            Net.Instance.AttackBattleTarget(BattleScene.data.BattleId, targetSlot, autoToggle.value, delegate (MsgLandBattletargetResponse r) {
                this.waitRequest = false;
                BattleScene.data.targetRes = r;
                AddTurns(r.Report);
            }, (int c, string m, string mc) => {
                this.waitRequest = false;
                this.OnThumbnail(thumb);
            });
        } else {
            Assert.Fail(this, "No hero selected");
        }
    }

    /// <summary>
    /// Storing the callback makes IsPlayingTurns true, which PlayTurn and OnThumbnail both require.
    /// </summary>
    void PlayTurns(System.Action callback) {
        playTurnsCallback = callback;
        EventComponent.SendEvent<bool>("battle.start", true);
        EventComponent.SendEvent("tutorial.trigger", null);

        this.autoButton.SetButtonActive(interactive, true);
        if (interactive) {
            // 상대방 카드들을 선택했을 때 반응하도록
            if (BattleScene.CurrentReport.GetMyParty() == BattleScene.CurrentReport.Battle_party_attack) {
                foreach (var c in BattleObjManager.Inst.defenseCards) {
                    c.targetListener.SetCallback(OnTargetSelected);
                }
            } else {
                foreach (var c in BattleObjManager.Inst.offenseCards) {
                    c.targetListener.SetCallback(OnTargetSelected);
                }
            }
        } else {
            this.autoAnim.Stop();
            this.autoAnim.Rewind();
        }
        this.PlayTurn();
    }

    /// <summary>
    /// Called from the timer, from each turn's completion and from server responses; IsPlayingTurns
    /// makes it a no-op outside the turn stage.
    /// </summary>
    void PlayTurn() {
        if (!IsPlayingTurns()) {
            return;
        }
        var busyCount = this.GetBusyCount();
        if (queue.NotEmpty()) {
            MsgBattleTurnInfo turn = queue.Peek();
            // Only the head of the queue is considered. A blocked turn stays at the front, so
            // turns are never reordered.
            if (IsExclusiveTurn(turn)) {
                if (busyCount < BattleSceneConfig.Instance.concurrentAttack) {
                    // An active-skill turn waits until nothing is busy, and so does any turn that
                    // follows one. Example: with concurrentAttack 3 and one hero busy, a normal
                    // turn after a normal turn starts now, while a skill turn waits.
                    if ((!turn.IsActiveSkill() && !skillTurn) || busyCount <= 0) {
                        skillTurn = turn.IsActiveSkill();
                        queue.Dequeue();
                        // Participants are recorded before the trigger so overlapping turns are
                        // blocked at once; the completion callback removes them before polling
                        // again.
                        AddTurnActors(turn);
                        bsm.Trigger(turn.Actor_info.Hero_id, delegate (BattleStateMachine sm) {
                            if (sm.IsFree()) {
                                sm.Turn(turn);
                            } else {
                                BattleStateMachine.log.Error(null, "[{0}] Not in idle state", bsm);
                            }
                        }, delegate () {
                            RemoveTurnActors(turn);
                            PlayTurn();
                        });
                        // The turns-left value is computed before turnCount is incremented.
                        EventComponent.SendEvent("battle.turn", new BattleTurn(GetTurnCountLeft(), turn));
                        turnCount++;
                    }
                }
            }

            timer.Begin(BattleSceneConfig.Instance.concurrentAttackDelay, PlayTurn);
        } else if (busyCount == 0) {
            if (interactive) {
                this.SelectTarget();
                var heroId = GetInteractHeroId();
                // An empty interact hero id, with no request pending and the battle not over, is
                // what triggers the done request.
                if (!waitRequest && !BattleScene.data.IsOver() && heroId.IsEmpty()) {
                    // Clearing targetRes makes GetInteractHeroId fall back to the main report.
                    BattleScene.data.targetRes = null;
                    this.SendDone();
                } else {
                    EventComponent.SendEvent("battle.wait", new BattleWaitData() { heroId = heroId, auto = autoToggle.value });
                    if (target != null) {
                        EventComponent.SendEvent("battle.select_target", target.Id);
                    }
                }
            } else {
                ActionEx.CallAfterRelease(ref this.playTurnsCallback);
            }
        }
    }

    /// <summary>
    /// The latest attack response's report takes precedence over the scene report; if there is no
    /// report at all, the result is an empty string.
    /// </summary>
    private string GetInteractHeroId() {
        var report = BattleScene.data.targetRes != null ? BattleScene.data.targetRes.Report : this.report;
        return report != null ? report.Interact_hero_id : string.Empty;
    }

    // 몬스터 카드가 선택되어 있지 않으면 하나를 선택
    void SelectTarget() {
        // Without auto, a living current target is kept. With auto on, the target is always chosen
        // again.
        if (!this.autoToggle.value && target != null && target.hp > 0) {
            return;
        }
        var party = report.GetEnemyParty();
        var heroId = this.GetInteractHeroId();
        // The enemy at the same slot index as the interacting hero in the player's party is the
        // server-suggested target; failing that, the first living enemy in party order is used.
        int hs = BattleScene.CurrentReport.GetMyParty().GetHeroSlot(heroId);
        var serverTarget = party.GetHeroAt(hs);
        BattleHero hero = serverTarget != null ? BattleObjManager.Inst.GetHero(serverTarget.Id) : null;
        if (hero != null && hero.hp > 0) {
            target = hero;
        } else {
            target = null;
        }

        foreach (var h in party.Hero_infos) {
            var c = BattleObjManager.Inst.GetHero(h.GetHero().Id);
            // Target markers are shown only on living enemies.
            c.targetListener.targetEffect.gameObject.SetActive(c.hp > 0);
            if (target == null && c.hp > 0) {
                target = c;
            }
        }
        if (target != null && target.hp > 0) {
            target.targetListener.SetSelected(true);
        }
    }

    /// <summary>
    /// A turn can start only if none of its ids are in use: the actor, effect actors, effect
    /// targets, skill actors and skill targets. Only a skill target of "WALL" is exempt.
    /// </summary>
    bool IsExclusiveTurn(MsgBattleTurnInfo turn) {
        if (participants.Contains(turn.Actor_info.Hero_id)) {
            return false;
        }
        if (turn.Effect_infos.IsNotEmpty()) {
            foreach (var e in turn.Effect_infos) {
                if (participants.Contains(e.Actor_id)) {
                    return false;
                }
                foreach (var t in e.Target_infos) {
                    if (participants.Contains(t.Hero_id)) {
                        return false;
                    }
                }
            }
        }
        if (turn.Skill_infos.IsNotEmpty()) {
            foreach (var e in turn.Skill_infos) {
                if (participants.Contains(e.Actor_info.Hero_id)) {
                    return false;
                }
                foreach (var t in e.Target_infos) {
                    if (participants.Contains(t.Hero_id) && t.Hero_id != "WALL") {
                        return false;
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Mirrors the ids checked by IsExclusiveTurn; since this is a set, an id that appears twice in
    /// a turn is stored once.
    /// </summary>
    void AddTurnActors(MsgBattleTurnInfo turn) {
        participants.Add(turn.Actor_info.Hero_id);
        if (turn.Effect_infos.IsNotEmpty()) {
            foreach (var e in turn.Effect_infos) {
                participants.Add(e.Actor_id);
                foreach (var t in e.Target_infos) {
                    participants.Add(t.Hero_id);
                }
            }
        }
        if (turn.Skill_infos.IsNotEmpty()) {
            foreach (var e in turn.Skill_infos) {
                participants.Add(e.Actor_info.Hero_id);
                foreach (var t in e.Target_infos) {
                    participants.Add(t.Hero_id);
                }
            }
        }
    }

    /// <summary>
    /// Undoes AddTurnActors for the finished turn so that queued turns sharing those heroes become
    /// eligible.
    /// </summary>
    void RemoveTurnActors(MsgBattleTurnInfo turn) {
        participants.Remove(turn.Actor_info.Hero_id);
        if (turn.Effect_infos.IsNotEmpty()) {
            foreach (var e in turn.Effect_infos) {
                participants.Remove(e.Actor_id);
                foreach (var t in e.Target_infos) {
                    participants.Remove(t.Hero_id);
                }
            }
        }
        if (turn.Skill_infos.IsNotEmpty()) {
            foreach (var e in turn.Skill_infos) {
                participants.Remove(e.Actor_info.Hero_id);
                foreach (var t in e.Target_infos) {
                    participants.Remove(t.Hero_id);
                }
            }
        }
    }

    #endregion

    #region end
    /// <summary>
    /// Only surviving winners play the win animation and each receives the stage callback; if none
    /// survived, the callback runs directly.
    /// </summary>
    void WrapUp(System.Action callback) {
        this.battleStat.Hide();
        this.battleStat.raidDamage.ShowResult(report);
        bool anim = false;
        foreach (var info in report.GetWinnerParty().Hero_infos) {
            if (info.Hero_after.Hp > 0) {
                bsm.Trigger(info.Hero_before.Id, (sm) => { sm.Win(); }, callback);
                anim = true;
            }
        }

        if (report.GetWinnerParty() == report.GetMyParty()) {
            Singleton<AudioTable>.Instance.Play("battle.win");
        } else {
            Singleton<AudioTable>.Instance.Play("battle.lose");
        }
        if (!anim) callback();
    }

    /// <summary>
    /// Turn-over and the four retreat results show a localized notice whose callback continues the
    /// sequence. The "battle.over" event goes out right after the notice starts, not when it
    /// closes.
    /// </summary>
    void WrapUpMessage(System.Action callback) {
        BattleResultType style = report.GetBattleResultType();
        if (style == BattleResultType.TURN_OVER) {
            ShowNotice("Battle_TurnOver", callback);
        } else if (style == BattleResultType.RETREAT0) {
            ShowNotice("Battle_Text_Retreat0", callback);
        } else if (style == BattleResultType.RETREAT1) {
            ShowNotice("Battle_Text_Retreat1", callback);
        } else if (style == BattleResultType.RETREAT2) {
            ShowNotice("Battle_Text_Retreat2", callback);
        } else if (style == BattleResultType.RETREAT3) {
            ShowNotice("Battle_Text_Retreat3", callback);
        } else {
            callback();
        }
        EventComponent.SendEvent("battle.over", null);
    }

    void Retreat(System.Action callback) {
        var result = report.GetBattleResultType();
    }
    #endregion

    #region utility

    // notice
    void ShowNotice(string msgKey, System.Action callback) {
        this.notice.Show(new NoticeData(Message.Get(msgKey), 2f, true, callback));
    }
    #endregion
}
}
