/*
 * Runs one attack or skill of a battle actor from animation start to return to rest. Play hooks
 * handlers onto the actor's Spine skeleton events, turns the actor toward its first target, and
 * builds a Sequence that brings the actor forward, enables the skill presentation, shows any bonus
 * text and plays the clip. While the clip runs, its events fire handlers that spawn ready, sub,
 * moving and hit effects, move the camera focus, play sounds and split each target's HP loss
 * across the hits. Completion waits on three flags: the sequence ending, the last hit's effects
 * ending and the camera focus ending. Once all three are set, LastStep returns the actor to idle
 * and to its first position, and End clears the handlers and calls the caller's callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.effect;
using valvanor.anim;
using valvanor.util;
using DaikonForge.Tween;
using valvanor.collection;
using TTypes;

namespace com.evlalix.fsm
{
    /**
     * Hit Action that represents attack or skill.
     */
    public abstract class HitAction
    {
        /// <summary>
        /// Shares the logger of BattleStateMachine, so messages from this class and from the state
        /// machines appear together.
        /// </summary>
        public static valvanor.log.Loggerx log = BattleStateMachine.log;
        protected BattleState state;
        protected MsgBattleSkillInfo skillInfo;
        /// <summary>
        /// Callback passed to Play. It is invoked from End, or directly when both Play and its
        /// error recovery throw.
        /// </summary>
        Action endCallback;
        /// <summary>
        /// Main sequence built by Play. Stop and Skip act on it, and LastStep builds its own
        /// separate sequence for the return to rest.
        /// </summary>
        private Sequence seq;
        /// <summary>
        /// Effect set for this action. It is either given to the constructor or looked up lazily
        /// and cached by GetSkill.
        /// </summary>
        private BattleEffects skill;
        /// <summary>
        /// Found in the scene on the first SetFocused call and cached. While it is still null,
        /// ResetFocus only runs its callback.
        /// </summary>
        private SkillFocus skillFocus;
        public string animId;
        /// <summary>
        /// Secondary Spine animation created in Play for two actor types only. It is stopped and
        /// cleared in End and Skip.
        /// </summary>
        SpineAttack spineAttack;
        protected abstract List<MsgBattleTargetInfo> GetTargets();
        /// <summary>
        /// Number of "hit" events in the actor's clip plus those in spineAttack's clip, counted in
        /// Play. It is used to split damage per hit and to detect the last hit.
        /// </summary>
        int totalHitCount;
        /// <summary>
        /// Incremented once per hit event. The hit that brings it to totalHitCount reports
        /// OnHitEnd.
        /// </summary>
        int curHitCount;
        /// <summary>
        /// Captured in Play before any scaling. GetBackToOrigin tweens the actor back to this
        /// scale.
        /// </summary>
        Vector3 initialScale;
        /// <summary>
        /// Flip state before the actor was turned toward its target. End restores it.
        /// </summary>
        bool initialFlip;
        /// <summary>
        /// actionEnd, hitEnd and focusEnd must all be true before LastStep finishes the action.
        /// They can be set in any order.
        /// </summary>
        bool actionEnd;
        bool hitEnd;
        bool focusEnd;
        /// <summary>
        /// Local position recorded by BringToFront. GetBackToOrigin moves the actor back here.
        /// </summary>
        Vector3 initialPos;
        /// <summary>
        /// Set when the actor moves forward to its target. While it is set, a prehit event does not
        /// refocus the camera.
        /// </summary>
        bool approach;
        /// <summary>
        /// Set by a prehit event of a skill. Once it is set, a later first ready event no longer
        /// refocuses the camera.
        /// </summary>
        bool prehit;
        /// <summary>
        /// Per-hit damage, computed by SetHpPerHit the first time it runs with hits to split. While
        /// it is non-zero it is reused by later calls of this action.
        /// </summary>
        int damageUnit;
        /// <summary>
        /// Last text position per object, so each text shown on the same object appears 0.15 higher
        /// than the one before.
        /// </summary>
        Dictionary<BattleObj, Vector3> textPositions = new Dictionary<BattleObj, Vector3>();

        /// <summary>
        /// animId is derived at construction. For any skill id other than NORMAL_ATTACK, this reads
        /// the actor's hero data, so the actor must already be a BattleHero in BattleObjManager.
        /// </summary>
        internal HitAction(BattleState state, MsgBattleSkillInfo skillInfo)
        {
            this.state = state;
            this.skillInfo = skillInfo;
            this.animId = GetAnimId();
        }

        /// <summary>
        /// Passing the effect set here means GetSkill never consults BattleEffectTable.
        /// </summary>
        internal HitAction(BattleState state, MsgBattleSkillInfo skillInfo, BattleEffects skill)
        {
            this.state = state;
            this.skillInfo = skillInfo;
            this.skill = skill;
            this.animId = GetAnimId();
        }

        /// <summary>
        /// Builds a bare skill info holding only the actor and skill ids, with no bonus info set.
        /// </summary>
        internal HitAction(BattleState state, string heroId, string skillId)
        {
            this.state = state;
            skillInfo = new MsgBattleSkillInfo();
            skillInfo.Actor_info = new MsgBattleSkillActorInfo();
            skillInfo.Actor_info.Hero_id = heroId;
            skillInfo.Actor_info.Skill_id = skillId;
            this.animId = GetAnimId();
        }

        /// <summary>
        /// Returns null when the actor is missing or is not a BattleHero.
        /// </summary>
        protected BattleHero GetHero()
        {
            return GetActorObj() as BattleHero;
        }
        protected string GetActorId()
        {
            return skillInfo.Actor_info.Hero_id;
        }
        /// <summary>
        /// The object is looked up by hero id on every call and is not cached.
        /// </summary>
        public BattleObj GetActorObj()
        {
            return BattleObjManager.Instance.GetObj(GetActorId());
        }

        /// <summary>
        /// Looks up the effect set once and caches it. If the actor object is missing, it logs an
        /// error and caches the table's entry for empty keys, so later calls return that entry
        /// without logging again.
        /// </summary>
        protected BattleEffects GetSkill()
        {
            if (skill == null)
            {
                BattleObj srcObj = GetActorObj();
                if (srcObj != null)
                {
                    skill = BattleEffectTable.Instance.GetEffects(GetSkillInfo(), GetActorObj().GetSkillType());
                } else {
                    log.Error("Src obj doesn't exist. {0}", skillInfo.Actor_info.Hero_id);
                    skill = BattleEffectTable.Instance.GetEffects(string.Empty, string.Empty);
                }
            }
            return skill;
        }

        protected MsgBattleSkillInfo GetSkillInfo()
        {
            return skillInfo;
        }

        /// <summary>
        /// True only for a skill whose trait is marked active. Normal attacks and unknown skill ids
        /// give false.
        /// </summary>
        protected virtual bool IsActiveSkill()
        {
            MsgTrait skill = GetTrait();
            return skill != null && skill.Is_active;
        }
        /// <summary>
        /// True when the skill id resolves to a trait of the actor's hero. NORMAL_ATTACK always
        /// gives false.
        /// </summary>
        protected virtual bool IsSkill()
        {
            MsgTrait skill = GetTrait();
            return skill != null;
        }

        /// <summary>
        /// The trait is searched in the actor's Hero_before data. A skill id with no match there
        /// gives null, so the action is then treated as neither a normal attack nor a skill.
        /// </summary>
        protected MsgTrait GetTrait()
        {
            string skillId = skillInfo.Actor_info.Skill_id;
            if (skillId == "NORMAL_ATTACK")
            {
                return null;
            }
            MsgHero myHero = GetHero().GetData().hero.Hero_before;
            return MsgHeroEx.GetSkill(myHero, skillId);
        }

        /// <summary>
        /// Calls GetTargets on each use. It returns null for an empty list or an index past the
        /// end.
        /// </summary>
        protected BattleObj GetTargetObj(int i)
        {
            List<MsgBattleTargetInfo> targets = GetTargets();
            if (targets.IsEmpty() || targets.Count <= i)
            {
                return null;
            }
            else
            {
                return BattleObjManager.Instance.GetObj(targets[i].Hero_id);
            }
        }

        /**
         * Execution entry point
         * Callback called at task end
         */
        public void Play(Action callback)
        {
            // Any exception during setup marks the hit and focus as done and forces OnActionEnd,
            // so the caller still gets its callback through LastStep and End. If that recovery
            // also throws, the callback is called directly.
            try
            {
                this.endCallback = callback;
                BattleObj actorObj = GetActorObj();
                // All event handlers are attached to this skeleton and are removed again in End.
                HeroSkeleton skel = actorObj.GetSkeleton();
                this.initialScale = actorObj.transform.localScale;

                // Three ready events map to indices 1 to 3, and only index 1 moves the camera. The
                // three sub events share one handler, which picks its effect by event name.
                skel.SetEventListener("ready", OnReady1Event);
                skel.SetEventListener("ready2", OnReady2Event);
                skel.SetEventListener("ready3", OnReady3Event);
                skel.SetEventListener("sub", OnSubEvent);
                skel.SetEventListener("sub2", OnSubEvent);
                skel.SetEventListener("sub3", OnSubEvent);
                skel.SetEventListener("move", OnMoveEvent);
                skel.SetEventListener("prehit", OnPreHitEvent);
                skel.SetEventListener("hit", OnHitEvent);
                skel.SetEventListener("forward_start", OnForwardEvent);
                skel.SetEventListener("back_start", OnBackwardEvent);
                skel.SetEventListener("ready_sound", OnReadySound);
                skel.SetEventListener("move_sound", OnMoveSound);
                skel.SetEventListener("hit_sound", OnHitSound);

                // Counters are reset because Play computes totalHitCount afresh below.
                totalHitCount = 0;
                curHitCount = 0;
                // Saved before facing the target, so End can restore the original facing.
                initialFlip = skel.GetFlipX();
                // face target
                if (GetTargetObj(0) != null && GetTargetObj(0) != GetActorObj())
                {
                    // A negative delta means the target is to the right. For example, actor x=1
                    // and target x=3 give delta=-2, so FlipX(true). Nothing is flipped when the
                    // actor targets itself.
                    float delta = skel.transform.position.x - GetTargetObj(0).transform.position.x;
                    skel.FlipX(delta < 0);
                }
                // Only these two actor types get a SpineAttack: the first for normal attacks, the
                // second for skills.
                if (LEG_HC_0026.Is(actorObj.GetObjType()) && !IsSkill())
                {
                    spineAttack = new SpineAttack(this, state, "leg_hc_0026_h", GetTargetObj(0));
                }
                else if (LEG_HC_0030.Is(actorObj.GetObjType()) && IsSkill())
                {
                    spineAttack = new SpineAttack(this, state, "leg_hc_0030_t", GetTargetObj(0));
                }

                // Fetched here so the director call inside the clip step below can use it.
                BattleEffects s = GetSkill();

                // Steps run in the order added: BringToFront, the skill layer (skills only), the
                // bonus text, then the clip step.
                seq = new Sequence(true);
                seq.Add(BringToFront);
                if (animId != AnimId.ATTACK && animId != AnimId.SKILL)
                {
                    GetSkelPos(animId);
                }
                if (IsSkill())
                {
                    seq.Add(delegate ()
                    {
                        SetSkill(true);
                    });
                }
                // Skills run at the configured skill speed, and any other action resets the speed
                // to 1.
                if (IsSkill())
                {
                    GameTime.SetSkillSpeed(BattleSceneConfig.Inst.skillPlaySpeed);
                }
                else
                {
                    GameTime.SetSkillSpeed(1);
                }
                // The SpineAttack starts at once, alongside the sequence, and is not one of its
                // steps.
                if (spineAttack != null)
                {
                    spineAttack.SetSkillLayer(IsSkill());
                    spineAttack.Play(this.animId);
                }
                // The actor's own bonus is shown on the actor using hit group 1.
                if (skillInfo.Actor_info.Bonus_info != null)
                {
                    seq.Add(CreateTextEffect(GetActorObj(), skillInfo.Actor_info.Bonus_info.Type, skillInfo.Actor_info.Bonus_info.Value, 1));
                }

                // 공격 횟수를 계산해서
                totalHitCount = StringEx.IsNotEmpty(this.animId) ? skel.GetEventCount(this.animId, "hit") : 0;
                // For example, a clip with 3 hit events plus a SpineAttack clip with 2 gives
                // totalHitCount 5. An empty animId counts as 0.
                if (spineAttack != null)
                {
                    totalHitCount += spineAttack.GetEventCount(this.animId, "hit");
                }
                // 동작을 하나 넣는다. idle이거나 이벤트가 없는 것은 무시한다.
                seq.Add(delegate (Action c)
                {
                    // The clip plays only when it has hit events, the actor is alive and PlayClip
                    // accepts it. In that case c runs when the clip ends, and the director later
                    // reports OnFocusEnd.
                    if (totalHitCount > 0 && actorObj.hp > 0 && actorObj.PlayClip(this.animId, false, c, null))
                    {
                        // 카메라 동작 아래로 캐릭터가 사라지지 않도록 흉내낸 Position
                        Vector3 srcPos = actorObj.transform.parent.InverseTransformPoint(this.GetTargetCenterPos(false));
                        // Targets count as allies when there are none or when the first target is
                        // in the actor's party.
                        bool isAlliance = GetTargets().IsEmpty() || BattleScene.CurrentReport.GetParty(GetTargets()[0].Hero_id) == BattleScene.CurrentReport.GetParty(actorObj.Id);
                        BattleEffectManager.Inst.director.SetActor(actorObj, s, srcPos, isAlliance, OnFocusEnd);
                    }
                    else
                    {
                        // Without a playable clip, one hit is simulated, so effects and HP updates
                        // still happen. With totalHitCount 0, curHitCount 1 is at least 0, so
                        // OnHitEnd fires. Focus is marked done and the sequence moves on.
                        OnHitEvent((Spine.Event)null);
                        OnFocusEnd();

                        c();
                    }
                });

                /*
                 * 실제 Target의 애니메이션은 state 바깥에서 수행하도록 하자.
                 * state는 attack만 수행하도록 하자.
                 * Animation을 끝까지 수행할때만 Callback을 수행한다
                 */
                seq.Play(OnActionEnd);
            }
            catch (Exception e)
            {
                // Both flags are forced true so that OnActionEnd below finds all three flags set
                // and finishes the action.
                Debug.LogError(e.Message + "\n" + e.StackTrace);
                this.hitEnd = true;
                this.focusEnd = true;
                try
                {
                    OnActionEnd();
                }
                catch (Exception e2)
                {
                    Debug.LogError(e2.Message + "\n" + e2.StackTrace);
                    endCallback.Call();
                }
            }
        }

        /// <summary>
        /// Halts the main sequence and the SpineAttack but keeps the SpineAttack reference.
        /// </summary>
        public void Stop()
        {
            if (this.seq != null) this.seq.Stop();
            if (spineAttack != null)
            {
                spineAttack.Stop();
            }
        }

        /// <summary>
        /// Clears the remaining sequence steps and drops the SpineAttack reference.
        /// </summary>
        public void Skip()
        {
            if (this.seq != null) this.seq.ClearSequence();
            if (spineAttack != null) spineAttack.Stop();
            spineAttack = null;
        }

        /// <summary>
        /// Switches the skill presentation on or off. It passes the skill info to
        /// BattleEffectManager (null when off) and moves the actor, its SpineAttack and every
        /// target onto or off the skill layer. The actor's HP bar is hidden while the skill is
        /// active. It is turned on by a step in Play and off in ResetFocus's callback.
        /// </summary>
        void SetSkill(bool active)
        {
            BattleEffectManager.Instance.SetSkill(active ? GetSkillInfo() : null, state.Context.partyType);
            // active skill change layer
            var actor = GetActorObj();
            actor.SetSkillLayer(active);
            actor.SetHpBarVisible(!active);
            if (spineAttack != null)
            {
                spineAttack.SetSkillLayer(active);
            }
            foreach (var t in GetTargets())
            {
                BattleObj o = BattleObjManager.Instance.GetObj(t.Hero_id);
                o.SetSkillLayer(active);
            }
        }
        /// <summary>
        /// Reached when the main sequence from Play completes.
        /// </summary>
        void OnActionEnd()
        {
            this.actionEnd = true;
            LastStep();
        }
        /// <summary>
        /// Reached when the sequence of the last hit, or the moving effect when there are no hit
        /// events, completes.
        /// </summary>
        void OnHitEnd()
        {
            this.hitEnd = true;
            LastStep();
        }
        /// <summary>
        /// Reached from the director's focus end, or from the fallback in Play.
        /// </summary>
        void OnFocusEnd()
        {
            this.focusEnd = true;
            LastStep();
        }
        /// <summary>
        /// Each of the three end handlers calls this. Only the call that finds all three flags set
        /// starts the return to rest. Earlier calls just put the actor in idle if its animation has
        /// stopped.
        /// </summary>
        private void LastStep()
        {
            // Outside a battle scene, the method asserts and does nothing further.
            if (!SceneStack.GetCurrentScene().StartsWith("battle"))
            {
                // battle scene이 맞지 않으면 전투 스킵한 것임.
                valvanor.log.Assert.Fail(null, "Invalid call");
                return;
            }
            if (actionEnd && hitEnd && focusEnd)
            {
                // A separate local sequence, so the main sequence field is left untouched.
                Sequence seq = new Sequence(true);
                BattleObj obj = GetActorObj();
                bool hasSkillAttackAnim = obj.GetSkeleton().IsExistAnim(AnimId.SKILL_ATTACK);
                // When SKILL is only a lead-in followed by a separate SKILL_ATTACK clip, no idle
                // step is added here.
                if (this.animId == AnimId.SKILL && hasSkillAttackAnim)
                {
                    // 별도의 SKILL_ATTACK 애니메이션으로 공격함
                    // 기본 SKILL은 준비 동작
                }
                else if (LEG_HC_0003.Is(obj.GetObjType()) && IsActiveSkill())
                {
                    // LEG_HC_0003_SR---스킬을 사용하면 스킬 대기동작으로 변경됨
                    seq.Add(delegate ()
                    {
                        LEG_HC_0003.SetIdleAfterSkill(obj);
                    });
                }
                else if (LEG_HC_0029.Is(obj.GetObjType()) && IsActiveSkill())
                {
                    // LEG_HC_0029_SR---스킬을 사용하면 스킬 대기동작으로 변경됨
                    seq.Add(delegate ()
                    {
                        LEG_HC_0029.SetIdleAfterSkill(obj);
                    });
                }
                else
                {
                    // The default ending for every case not handled above.
                    seq.Add(GetActorObj().Idle);
                }
                // The return to the first position and scale runs after the idle change. End runs
                // once both are done.
                seq.Add(GetBackToOrigin);
                seq.Play(End);
            }
            else if (!GetActorObj().IsPlaying())
            {
                // Keeps the actor from freezing on its last frame while it waits for the remaining
                // flags.
                GetActorObj().Idle();
            }
        }
        /// <summary>
        /// First step of the main sequence. It shows the ground indicators, records initialPos and
        /// tweens the actor to that position in 0.03s. Skills also get a scale tween toward
        /// initialScale times skillScale. The callback runs when the tween group stops.
        /// </summary>
        private void BringToFront(Action callback)
        {
            log.Debug("[{0}] BringToFront", this);
            ShowGroundUI();
            // This duration applies only to the skill scale tween.
            float duration = IsSkill() ? BattleSceneConfig.Instance.skillScaleDuration : .1f;
            BattleObj actorObj = GetActorObj();
            this.initialPos = actorObj.GetLocalPosition();
            Vector3 groundPos = this.initialPos;
            Vector3 targetPos = GetTargetObj(0) != null ? GetTargetObj(0).GetBodyLocalPosition() : groundPos;

            TweenGroup tween = CreateMovement(groundPos, 0.03f, callback);
            if (IsSkill())
            {
                Tween<Vector3> scaleTween = actorObj.transform.TweenScaleTo(initialScale * BattleSceneConfig.Instance.skillScale)
                    .SetEasing(EasingType.ElasticEaseOut)
                    .SetDuration(duration)
                ;
                tween.AppendTween(scaleTween);
            }
            tween.Play();
        }
        /// <summary>
        /// Final step of the return to rest. It resets the camera focus, tweens the actor back to
        /// initialPos and initialScale, and hides the ground indicators. The callback is handed to
        /// both ResetFocus and the movement tween.
        /// </summary>
        private void GetBackToOrigin(Action callback)
        {
            log.Debug("[{0}] GetBackToOrigin", this);
            this.ResetFocus(callback);
            float duration = IsSkill() ? BattleSceneConfig.Instance.skillScaleDuration : 0.1f;
            BattleObj actorObj = GetActorObj();
            TweenGroup tween = CreateMovement(this.initialPos, 0.03f, callback);
            Tween<Vector3> scaleTween = actorObj.transform.TweenScaleTo(initialScale)
                .SetEasing(EasingType.ElasticEaseOut)
                .SetDuration(duration)
            ;
            tween.AppendTween(scaleTween);
            tween.Play();
            HideGroundUI();
        }

        /**
         *  그라운드 이펙트를 보여준다.
         */
        void ShowGroundUI()
        {
            BattleHero myHero = GetHero();
            if (myHero == null)
            {
                return;
            }
            bool needOppo = false;
            bool needMine = false;
            MsgUnitSimple myUnit = BattleScene.CurrentReport.GetHero(myHero.Id).Unit;
            List<MsgBattleTargetInfo> targets = GetTargets();
            for (int i = 0; i < targets.Count; i++)
            {
                BattleHero oppo = GetTargetObj(i) as BattleHero;
                if (oppo != null)
                {
                    MsgUnitSimple oppoUnit = BattleScene.CurrentReport.GetHero(oppo.Id).Unit;
                    if (oppoUnit.Type_unit != myUnit.Type_unit)
                    {
                        needOppo = true;
                        bool effective = oppoUnit.IsEffective(myUnit);
                        oppo.groundUi.Play(effective, false);
                        needMine |= myUnit.IsEffective(oppoUnit);
                    }
                }
            }
            if (needOppo)
            {
                myHero.groundUi.Play(needMine, true);
            }
        }

        /// <summary>
        /// Stops the actor's ground indicator and those of all target heroes, whatever was shown.
        /// </summary>
        void HideGroundUI()
        {
            BattleHero myHero = GetHero();
            if (myHero == null)
            {
                return;
            }
            myHero.groundUi.Stop();
            List<MsgBattleTargetInfo> targets = GetTargets();
            for (int i = 0; i < targets.Count; i++)
            {
                BattleHero oppo = GetTargetObj(i) as BattleHero;
                if (oppo != null)
                {
                    oppo.groundUi.Stop();
                }
            }
        }

        /// <summary>
        /// Handlers are removed and the facing restored before the callback runs. The SpineAttack
        /// is stopped only after the callback.
        /// </summary>
        private void End()
        {
            HeroSkeleton skel = GetActorObj().GetSkeleton();
            skel.ClearEventListeners();
            skel.FlipX(initialFlip);
            endCallback.Call();
            if (spineAttack != null)
            {
                spineAttack.Stop();
                spineAttack = null;
            }
        }

        /// <summary>
        /// An active skill maps to SKILL. Any other skill maps to the animation named in its effect
        /// entry, or to ATTACK if that name does not parse. NORMAL_ATTACK maps to ATTACK, and a
        /// skill id with no trait maps to IDLE.
        /// </summary>
        private AnimId GetAnimId()
        {
            MsgBattleSkillInfo info = GetSkillInfo();
            string skillId = info.Actor_info.Skill_id;
            if (IsSkill())
            {
                BattleHero hero = GetHero();
                if (info.IsActiveSkill(hero.GetData().hero.Hero_before))
                {
                    return AnimId.SKILL;
                }
                else
                {
                    BattleEffects skill = BattleEffectTable.Instance.GetEffects(skillId);
                    AnimId animId = EnumClass<AnimId>.Parse(skill.animName);
                    return animId == null ? AnimId.ATTACK : animId;
                }
            }
            else if (skillId == "NORMAL_ATTACK")
            {
                return AnimId.ATTACK;
            }
            else
            {
                return AnimId.IDLE;
            }
        }

        private SkelPos GetSkelPos(string animId)
        {
            BattleHero hero = GetHero();
            return hero.GetSkelPos(animId);
        }

        #region event handler
        public void OnReady1Event(Spine.Event e)
        {
            OnReadyEvent(e, 1);
        }
        public void OnReady2Event(Spine.Event e)
        {
            OnReadyEvent(e, 2);
        }
        public void OnReady3Event(Spine.Event e)
        {
            OnReadyEvent(e, 3);
        }
        /// <summary>
        /// For skills, only the first ready event moves the camera onto the actor, and only if no
        /// prehit has happened yet. Any ready event with a matching effect spawns it anchored to
        /// the effect's bone on the actor.
        /// </summary>
        void OnReadyEvent(Spine.Event e, int i)
        {
            BattleObj obj = GetActorObj();
            if (IsSkill())
            {
                if (i == 1 && !prehit)
                {
                    var delta = Singleton<BattleEffectDeltaTable>.Instance.GetReadyDelta(GetSkill().skillId);
                    SetFocused(obj.transform.position, delta, BattleSceneConfig.Instance.skillMinFocusFov, BattleSceneConfig.Instance.skillFocusDuration, null);
                }
            }
            BattleEffectData readyEffect = GetSkill().GetReadyEffect(e.Data.Name);
            if (readyEffect != null)
            {
                CreateAnchoredEffect(readyEffect, obj.GetBone(readyEffect.bone), null).Play(null);
            }
        }

        /// <summary>
        /// Returns the centre of the bounding box around the targets and, if asked, the actor. That
        /// is not their average: actor x=0 with targets at x=2 and x=4 gives x=2, and targets at 0,
        /// 1 and 4 also give 2. With no targets and no actor, it returns the default Bounds centre.
        /// </summary>
        Vector3 GetTargetCenterPos(bool includeActor)
        {
            Bounds b = new Bounds();
            var targets = GetTargets();
            bool first = true;
            if (includeActor)
            {
                b.center = this.GetActorObj().transform.position;
                first = false;
            }
            if (targets.IsNotEmpty())
            {
                foreach (var t in targets)
                {
                    Vector3 p = BattleObjManager.Instance.GetObj(t.Hero_id).transform.position;
                    if (first)
                    {
                        b.center = p;
                        first = false;
                    }
                    b.Encapsulate(p);
                }
            }
            return b.center;
        }

        /// <summary>
        /// Adds the effect delta to the focus point and field of view. The x offset is mirrored for
        /// a non-attacking actor and converted to world space through the transform two levels
        /// above the actor. For example, fov 30 with delta.fov 5 gives 35.
        /// </summary>
        void SetFocused(Vector3 pos, BattleEffectDelta delta, float fov, float duration, Action callback)
        {
            if (skillFocus == null)
            {
                skillFocus = GameObject.FindObjectOfType<SkillFocus>();
            }
            Vector3 p = pos;
            float f = fov;
            if (delta != null)
            {
                BattleObj actor = GetActorObj();
                Transform tf = actor.transform.parent;
                float dx = actor.GetData().IsAttack() ? delta.x : -delta.x;
                float dy = delta.y;
                p += tf.parent.TransformVector(dx, dy, 0);
                f += delta.fov;
            }
            skillFocus.SetFocused(p, f, duration, callback);
        }
        /// <summary>
        /// If no SkillFocus was ever found, the callback runs at once. Otherwise the director's
        /// camera and the skill focus are reset, and the skill layer is switched off before the
        /// callback for skills.
        /// </summary>
        void ResetFocus(Action callback)
        {
            if (skillFocus == null)
            {
                callback.Call();
                return;
            }
            SingletonBehaviour<BattleEffectManager>.Inst.director.ResetCamFocus(null);
            skillFocus.ResetFocus(delegate ()
            {
                if (IsSkill())
                {
                    SetSkill(false);
                }
                callback.Call();
            });
        }
        /// <summary>
        /// The effect is chosen by event name, so sub, sub2 and sub3 can each map to their own
        /// effect or to none.
        /// </summary>
        public void OnSubEvent(Spine.Event e)
        {
            log.Debug("[{0}] Sub Event", this);
            BattleEffectData subEffect = GetSkill().GetSubEffect(e.Data.Name);
            if (subEffect != null)
            {
                CreateAnchoredEffect(subEffect, GetActorObj().GetBone(subEffect.bone), null).Play(null);
            }
        }
        /// <summary>
        /// Launches the moving effects over the skeleton's move-hit duration. When the clip has no
        /// hit events, the hit effects and OnHitEnd are attached to the moving effects, because no
        /// hit event will arrive to trigger them.
        /// </summary>
        public void OnMoveEvent(Spine.Event e)
        {
            BattleObj actorObj = GetActorObj();
            SkelPos skel = GetSkelPos(animId);
            CreateMovingEffects(actorObj, GetSkill(), GetTargets(), skel.GetMoveHitDuration(), totalHitCount == 0).Play(null);
        }
        /// <summary>
        /// Takes the largest horizontal local distance from the actor to any target and maps the
        /// range 100 to 800 onto the minimum and maximum skill fov. For example, distances 150 and
        /// 450 use 450. With no targets, the distance is 0.
        /// </summary>
        float ComputeFOVForAll()
        {
            Vector3 ori = GetActorObj().transform.localPosition;
            float minx = 0;
            foreach (var t in GetTargets())
            {
                minx = Mathf.Max(minx, Mathf.Abs(ori.x - BattleObjManager.Instance.GetObj(t.Hero_id).transform.localPosition.x));
            }
            return minx.Interpolate(100, 800, BattleSceneConfig.Instance.skillMinFocusFov, BattleSceneConfig.Instance.skillMaxFocusFov);
        }
        /// <summary>
        /// Needs a first target. One actor type runs its own attack routine, while every other
        /// actor moves forward to the target and sets approach. For skills, the camera focuses on
        /// the target centre using the hit delta.
        /// </summary>
        public void OnForwardEvent(Spine.Event e)
        {
            BattleObj target = GetTargetObj(0);
            if (target == null)
            {
                log.Error("[{0}] Approach attacker should have just one target.", this);
                return;
            }
            BattleHero myHero = GetHero();
            SkelPos skel = GetSkelPos(animId);
            if (myHero.GetObjType().EqualsIgnoreCase("EPI_HC_0019"))
            {
                EPI_HC_0019.Attack(skel, target, myHero);
            }
            else
            {
                skel.MoveForward(target, myHero.transform);
                approach = true;
            }

            if (IsSkill())
            {
                BattleEffectDelta delta = Singleton<BattleEffectDeltaTable>.Instance.GetHitDelta(GetSkill().skillId);
                SetFocused(this.GetTargetCenterPos(false), delta, ComputeFOVForAll(), BattleSceneConfig.Instance.skillFocusDuration, null);
            }
        }

        /// <summary>
        /// Moves the actor back, through that type's own routine when it applies. ResetFocus also
        /// switches the skill layer off for skills.
        /// </summary>
        public void OnBackwardEvent(Spine.Event e)
        {
            BattleHero myHero = GetHero();
            SkelPos skel = GetSkelPos(animId);
            if (myHero.GetObjType().EqualsIgnoreCase("EPI_HC_0019"))
            {
                EPI_HC_0019.AttackEnd(skel, myHero);
            }
            else
            {
                skel.MoveBackward(myHero.transform);
            }
            ResetFocus(null);
        }
        /// <summary>
        /// Applies to skills that do not approach. It focuses on actor and targets together over
        /// 0.3s and sets prehit, so a later first ready event does not refocus.
        /// </summary>
        public void OnPreHitEvent(Spine.Event e)
        {
            if (IsSkill())
            {
                if (!approach)
                {
                    this.prehit = true;
                    var delta = Singleton<BattleEffectDeltaTable>.Instance.GetHitDelta(GetSkill().skillId);
                    SetFocused(GetTargetCenterPos(true), delta, ComputeFOVForAll(), 0.3f, null);
                }
            }
        }
        /// <summary>
        /// Hit text is shown only on the first hit. The sequence of the hit that reaches
        /// totalHitCount reports OnHitEnd, and the subclass hook then runs after each hit's effects
        /// have started.
        /// </summary>
        public void OnHitEvent(Spine.Event e)
        {
            log.Debug("[{0}] HitEvent", this);
            curHitCount++;
            if (IsSkill())
            {
                // Using a skill empties the actor's mana display on its first hit.
                GetHero().thumbnail.SetMana(0);
            }

            BattleEffects s = GetSkill();

            BattleEffectManager.Instance.PlayCamClip(s.hitCam);
            Sequence seq = CreateHitEffects(GetTargets(), this.curHitCount == 1);
            if (curHitCount >= totalHitCount)
            {
                seq.Play(OnHitEnd);
            }
            else
            {
                seq.Play(null);
            }
            OnHitEvent();
        }
        /// <summary>
        /// The sound entry is keyed by skill id. Nothing plays without an entry or when its ready
        /// field is empty, and the move and hit handlers below follow the same rule.
        /// </summary>
        public void OnReadySound(Spine.Event evt)
        {
            BattleEffects s = GetSkill();
            var se = Singleton<BattleSoundTable>.Instance.GetSound(s.skillId);
            if (se != null && StringEx.IsNotEmpty(se.ready))
            {
                AudioBridge.Play(se.ready);
            }
        }

        public void OnMoveSound(Spine.Event evt)
        {
            BattleEffects s = GetSkill();
            var se = Singleton<BattleSoundTable>.Instance.GetSound(s.skillId);
            if (se != null && StringEx.IsNotEmpty(se.move))
            {
                AudioBridge.Play(se.move);
            }
        }

        public void OnHitSound(Spine.Event evt)
        {
            BattleEffects s = GetSkill();
            var se = Singleton<BattleSoundTable>.Instance.GetSound(s.skillId);
            if (se != null && StringEx.IsNotEmpty(se.hit))
            {
                AudioBridge.Play(se.hit);
            }
        }

        /// <summary>
        /// Subclass hook, called after the effects of each hit have been started.
        /// </summary>
        protected abstract void OnHitEvent();

        #endregion

        #region play

        /// <summary>
        /// Plays the given clip on every target object, doing nothing when the clip name or the
        /// target list is empty.
        /// </summary>
        private void PlayClip(string attackClip, List<MsgBattleTargetInfo> targetInfo)
        {
            if (StringEx.IsNotEmpty(attackClip) && targetInfo.IsNotEmpty())
            {
                foreach (MsgBattleTargetInfo t in targetInfo)
                {
                    BattleObj o = BattleObjManager.Instance.GetObj(t.Hero_id);
                    o.PlayClip(attackClip, false, null, null);
                }
            }
        }

        /// <summary>
        /// Builds one part per target group. The hit effect index is Group_id-1, so group 1 uses
        /// index 0. A targetGenerator effect sends one staggered projectile per target, while any
        /// other effect sends a single one to the group's average body position. When appendHit is
        /// set, hit effects and HP updates follow, ending with OnHitEnd.
        /// </summary>
        Sequence CreateMovingEffects(BattleObj srcObj, BattleEffects s, List<MsgBattleTargetInfo> targets, float duration, bool appendHit)
        {
            Sequence seq = new Sequence(true);
            BattleEffectData moveEffect = s.GetMovingEffect();
            if (moveEffect != null)
            {
                Vector3 srcPos = srcObj.GetBonePosition(moveEffect.bone);
                foreach (var list in ClassifyByGroup(targets))
                {
                    BattleEffectData hitEffect = s.GetHitEffect(list[0].Group_id - 1);
                    BattleHitText hitText = s.GetHitText(list[0].Group_id - 1);
                    if (hitEffect != null)
                    {
                        if (hitEffect.genType == BattleEffectData.targetGenerator)
                        {
                            // 여러 이펙트를 생성하고 각각 시간차를 두고 공격한다
                            for (int i = 0; i < list.Count; i++)
                            {
                                Sequence s2 = new Sequence(true);
                                // Targets in a group start in turn. With totalAttackDelay 0.1, the
                                // third target (i=2) starts 0.2s after the first.
                                s2.Delay(i * BattleSceneConfig.Instance.totalAttackDelay);
                                MsgBattleTargetInfo t = list[i];
                                BattleObj targetObj = BattleObjManager.Instance.GetObj(t.Hero_id);
                                s2.Add(delegate (Action c)
                                {
                                    // target이 위치한 중심으로 날라간다.
                                    if (moveEffect.isStatic)
                                    {
                                        // A static moving effect is spawned on the target's bone
                                        // named by the effect rather than travelling from the
                                        // actor.
                                        valvanor.anim.SeqTurn i1 = CreateStaticEffect(moveEffect, targetObj.GetBone(moveEffect.bone).position, null);
                                        i1.Play(c);
                                    }
                                    else
                                    {
                                        Vector3 dstPos = targetObj.GetBonePosition(BoneId.BODY);
                                        valvanor.anim.SeqTurn i1 = CreateMovingEffect(moveEffect, targetObj.GetSkeleton().GetCollider(), srcPos, dstPos, duration);
                                        i1.Play(c);
                                    }
                                });
                                if (appendHit)
                                {
                                    // target에 이펙트 부착 이펙트를 생성한다.
                                    s2.Add(CreateTargetEffect(t, true));
                                }
                                seq.AddConcurrent(s2);
                            }
                            if (appendHit)
                            {
                                // Added after all concurrent per-target parts of this group.
                                seq.Add(OnHitEnd);
                            }
                        }
                        else
                        {
                            Vector3 dstPos = GetCenterPos(list);
                            if (moveEffect.isStatic)
                            {
                                // dstPos에 이펙트를 생성한다.
                                // ex. 화염돌 작아지기 => 화염돌 만들기 방식으로 수행함.
                                seq.Add(delegate (Action c)
                                {
                                    CreateStaticEffect(moveEffect, dstPos, null).Play(c);
                                });
                            }
                            else
                            {
                                // target을 향해 날아간다.
                                valvanor.anim.SeqTurn i1 = SingletonBehaviour<BattleEffectManager>.Instance.CreateTweenEffect(moveEffect, srcPos, dstPos, duration);
                                seq.Add(i1);
                            }
                            if (appendHit)
                            {
                                // target에 이펙트 부착
                                seq.Add(CreateTargetEffect(hitEffect, hitText, dstPos, null));
                                foreach (var t in list)
                                {
                                    seq.AddConcurrent(CreateTargetEffect(t));
                                }
                                seq.Add(OnHitEnd);
                            }
                        }
                    }
                    seq.Next();
                }
            }
            return seq;
        }
        /// <summary>
        /// Counts changes of Group_id while walking the list in order. A list with one unbroken run
        /// is returned as a single group, and an empty list as one empty group. Otherwise targets
        /// are gathered by Group_id, so [1,2,1] gives two groups.
        /// </summary>
        List<MsgBattleTargetInfo>[] ClassifyByGroup(List<MsgBattleTargetInfo> targets)
        {
            if (targets.IsEmpty())
            {
                return new List<MsgBattleTargetInfo>[] { targets };
            }
            int count = 0;
            int group = -1;
            foreach (var t in targets)
            {
                if (group != t.Group_id)
                {
                    group = t.Group_id;
                    count++;
                }
            }
            if (count == 1)
            {
                return new List<MsgBattleTargetInfo>[] { targets };
            }
            MultiMap<IntWrapper, MsgBattleTargetInfo> map = new MultiMap<IntWrapper, MsgBattleTargetInfo>();
            foreach (var t in targets)
            {
                map.Add(IntWrapper.ValueOf(t.Group_id), t);
            }
            List<List<MsgBattleTargetInfo>> list = new List<List<MsgBattleTargetInfo>>();
            foreach (var e in map)
            {
                list.Add(e.Value);
            }
            return list.ToArray();
        }
        /// <summary>
        /// Average of the targets' body bone positions. Callers pass a group taken from
        /// ClassifyByGroup.
        /// </summary>
        static Vector3 GetCenterPos(List<MsgBattleTargetInfo> targets)
        {
            Vector3 dstPos = new Vector3();
            for (int i = 0; i < targets.Count; i++)
            {
                MsgBattleTargetInfo t = targets[i];
                BattleObj targetObj = BattleObjManager.Instance.GetObj(t.Hero_id);
                dstPos += targetObj.GetBonePosition(BoneId.BODY);
            }
            dstPos /= targets.Count;
            return dstPos;
        }

        /// <summary>
        /// Per group, a targetGenerator effect gets a staggered effect on each target, and target
        /// objects that are missing are logged and skipped. Any other effect gets one effect at the
        /// group's average body position plus HP and text updates for each target. Groups without a
        /// hit effect are logged.
        /// </summary>
        Sequence CreateHitEffects(List<MsgBattleTargetInfo> targets, bool showHitText)
        {
            var skill = GetSkill();
            Sequence seq = new Sequence(true);
            foreach (var list in ClassifyByGroup(targets))
            {
                if (list.IsNotEmpty())
                {
                    BattleEffectData hitEffect = skill.GetHitEffect(list[0].Group_id - 1);
                    if (hitEffect != null)
                    {
                        if (hitEffect.genType == BattleEffectData.targetGenerator)
                        {
                            // target에 이펙트 생성
                            for (int i = 0; i < list.Count; i++)
                            {
                                Sequence s = new Sequence(true);
                                s.Delay(i * BattleSceneConfig.Instance.totalAttackDelay);
                                MsgBattleTargetInfo t = list[i];
                                BattleObj targetObj = BattleObjManager.Instance.GetObj(t.Hero_id);
                                if (targetObj != null)
                                {
                                    s.Add(CreateTargetEffect(t, showHitText));
                                    seq.AddConcurrent(s);
                                }
                                else
                                {
                                    BattleState.log.Warn("Target missing({0}) for skill {1}", t.Hero_id, skill.skillId);
                                }
                            }
                        }
                        else
                        {
                            // 중심에 이펙트를 생성하고 target에 다른 이펙트 생성
                            Vector3 dstPos = GetCenterPos(list);
                            // Passing null instead of hit text keeps later hits from repeating the
                            // group text.
                            BattleHitText hitText = (showHitText ? (GetSkill().GetHitText(list[0].Group_id - 1)) : (null));
                            Sequence c = CreateTargetEffect(hitEffect, hitText, dstPos, null);
                            seq.AddConcurrent(c);
                            // target에 이펙트 부착 이펙트를 생성한다.
                            for (int i = 0; i < list.Count; i++)
                            {
                                MsgBattleTargetInfo t = list[i];
                                Sequence s = CreateTargetEffect(t);
                                seq.AddConcurrent(s);
                            }
                        }
                    }
                    else
                    {
                        log.Warn("No HitEffect {0} for {1}", list[0].Group_id, skill.skillId);
                    }
                    seq.Next();
                }
                else
                {
                    log.Warn("No TargetGroup in {0}", skill.skillId);
                }
            }
            return seq;
        }
        /// <summary>
        /// A missed target gets no hit effect, but its HP and text update still runs. For a STATUS
        /// result with value 0, a change in shield becomes the shown value: shield 0 with remains
        /// 50 shows 50. That value is written back into targetInfo.
        /// </summary>
        Sequence CreateTargetEffect(MsgBattleTargetInfo targetInfo, bool showHitText)
        {
            BattleObj targetObj = BattleObjManager.Instance.GetObj(targetInfo.Hero_id);
            Sequence seq = new Sequence(true);
            BattleEffectData hitEffect = GetSkill().GetHitEffect(targetInfo.Group_id - 1);
            BattleHitText hitText = (showHitText ? (GetSkill().GetHitText(targetInfo.Group_id - 1)) : (null));
            if (hitEffect != null)
            {
                Vector3 pos = targetObj.GetBone(hitEffect.bone).position;
                if (!targetInfo.IsMiss())
                {
                    if (targetInfo.Type_info != null && targetInfo.Type_info.Type == "STATUS"
                        && targetInfo.Type_info.Value == 0 && targetObj.shield != targetInfo.Shield_remains)
                    {
                        targetInfo.Type_info.Value = targetInfo.Shield_remains - targetObj.shield;
                    }
                    seq.AddConcurrent(CreateTargetEffect(hitEffect, hitText, pos, targetInfo.Type_info));
                }
                seq.AddConcurrent(CreateTargetEffect(targetInfo));
            }
            else
            {
                log.Error("No HitEffect {0} for {1}", targetInfo.Group_id, GetSkill().skillId);
            }
            return seq;
        }
        /// <summary>
        /// Spawns the hit effect at pos and, if present, the hit text with the value from val, or 0
        /// when val is null.
        /// </summary>
        Sequence CreateTargetEffect(BattleEffectData hitEffect, BattleHitText hitText, Vector3 pos, MsgBattleEffectTypeInfo val)
        {
            Sequence seq = new Sequence(true);
            if (hitEffect != null)
            {
                seq.Add(CreateStaticEffect(hitEffect, pos, null));
            }
            if (hitText != null)
            {
                int value = val != null ? val.Value : 0;
                valvanor.anim.SeqTurn c = SingletonBehaviour<BattleEffectManager>.Instance.CreateHitText(pos, hitText, value);
                seq.AddConcurrent(c);
            }
            return seq;
        }
        /// <summary>
        /// The hit number is copied now because curHitCount may have moved on by the time the
        /// delegate runs. The type text and the bonus text follow the HP update.
        /// </summary>
        Sequence CreateTargetEffect(MsgBattleTargetInfo targetInfo)
        {
            Sequence seq = new Sequence(true);
            if (targetInfo != null)
            {
                int hit = curHitCount;
                seq.AddConcurrent(delegate ()
                {
                    SetHpPerHit(targetInfo, hit);
                });
                if (targetInfo.Type_info != null && StringEx.IsNotEmpty(targetInfo.Type_info.Type))
                {
                    seq.Add(CreateTargetEffect(targetInfo, targetInfo.Type_info.Type, targetInfo.Type_info.Value));
                }
                if (targetInfo.Bonus_info != null && StringEx.IsNotEmpty(targetInfo.Bonus_info.Type))
                {
                    seq.Add(CreateTargetEffect(targetInfo, targetInfo.Bonus_info.Type, targetInfo.Bonus_info.Value));
                }
            }
            return seq;
        }

        // Prototype전투 스킵시 HP가 제대로 설정되지 않음
        void SetHpPerHit(MsgBattleTargetInfo targetInfo, int hitCount)
        {
            if (BattleScene.isDuel)
            {
                return;
            }
            BattleObj obj = BattleObjManager.Instance.GetObj(targetInfo.Hero_id);
            if (damageUnit == 0 && totalHitCount > 0)
            {
                long sum = obj.hp - targetInfo.Hp_remains + obj.shield - targetInfo.Shield_remains;
                damageUnit = (int)(sum / totalHitCount);
            }
            long hp = 0;
            int shield = 0;
            // The last hit, or a unit of 0, sets the exact values from the server, so rounding
            // never leaves a gap.
            if (damageUnit == 0 || hitCount == totalHitCount)
            {
                hp = targetInfo.Hp_remains;
                shield = targetInfo.Shield_remains;
            }
            else
            {
                int dShield = obj.shield - targetInfo.Shield_remains;
                if (dShield != 0)
                {
                    if (dShield >= damageUnit) // 쉴드로 모두 상쇄되었을때
                    {
                        hp = obj.hp;
                        shield = obj.shield - damageUnit;
                    }
                    else // 쉴드 일부가 깎였을때
                    {
                        hp = obj.hp - damageUnit + dShield;
                        shield = targetInfo.Shield_remains;
                    }
                }
                else // 쉴드와 무관한 정수의 damage가 들어왔을때
                {
                    hp = obj.hp - damageUnit;
                    shield = targetInfo.Shield_remains;
                }
            }
            obj.SetHp(hp, shield);
            // The event carries a clone holding the interim values, so targetInfo keeps the final
            // ones for the last hit.
            var t = (targetInfo.Clone() as MsgBattleTargetInfo);
            t.Hp_remains = hp;
            t.Shield_remains = shield;
            EventComponent.SendEvent("battle.target", new BattleTargetData(skillInfo, t));
        }

        /**
         * targetObj 에서 발생하는 Text를 생성한다
         * text는 목표 target에서 발생하지만 Hit 이펙트는 src에서 발생하는 경우에 사용한다.
         * 
         * Damage/Heal text, DO, Mana, Resist(State No Effect), Dodge, Block, Crit
         */
        Sequence CreateTextEffect(BattleObj targetObj, string textType, int value, int groupNo)
        {
            Sequence seq = new Sequence(true);
            // 여기서 생성되는 hitText는 hit, crit류 밖에 없다. target에 붙는 value값은 MsgBattleTargetInfo에 들어있으므로 별도 생성하지 않지만 bonus류(mana)는 여기서 생성한다.
            BattleEffects hit = BattleEffectTable.Instance.GetEffects(textType.ToLower());
            BattleEffectData item = hit != null ? hit.GetHitEffect(groupNo - 1) : null;
            Vector3 hitEffectPos = item != null ? targetObj.GetBone(item.bone).position : targetObj.GetBodyPosition();
            Vector3 textPos = Vector3.zero;
            if (textPositions.ContainsKey(targetObj))
            {
                textPos = textPositions[targetObj];
                textPos.y += 0.15f;
            }
            else
            {
                textPos = hitEffectPos;
                textPos.y += 0.4f;
            }
            textPositions[targetObj] = textPos;
            textPos.x += UnityEngine.Random.Range(-.1f, 0);
            if (textType == "DAMAGE" || textType == "DAMAGE_ATTR_UP" || textType == "HEAL")
            {
                // 이펙트 없이 number만 표시됨
                int n = (totalHitCount == 0) ? value : (value / totalHitCount);
                valvanor.anim.SeqTurn c = SingletonBehaviour<BattleEffectManager>.Instance.CreateNumberTextEffect(textPos, textType, n);
                seq.AddConcurrent(c);
            }
            else if (textType == "STATUS") // BUFF, DEBUFF, SHIELD
            {
                // nothing
            }
            else
            {
                valvanor.anim.SeqTurn c = SingletonBehaviour<BattleEffectManager>.Instance.CreateTextEffect(textPos, textType, value);
                seq.AddConcurrent(c);
            }
            if (item != null)
            {
                seq.AddConcurrent(SingletonBehaviour<BattleEffectManager>.Instance.CreateStaticEffect(item, hitEffectPos));
            }
            return seq;
        }
        /// <summary>
        /// For damage and dodge results, the target's state machine is told. A target that is in
        /// AttackState only stores the result in its context, and any other target receives
        /// Attacked with the current turn.
        /// </summary>
        public Sequence CreateTargetEffect(MsgBattleTargetInfo targetInfo, string textType, int textVal)
        {
            Sequence seq = new Sequence(true);
            BattleObj targetObj = BattleObjManager.Instance.GetObj(targetInfo.Hero_id);
            // 먼저 이펙트을 넣는다.
            if (textType == "DAMAGE" || textType == "DODGE" || textType == "DAMAGE_ATTR_UP")
            {
                BattleStateMachine opHsm = BSM.Instance.GetStateMachine(targetInfo.Hero_id);
                seq.AddConcurrent(delegate ()
                {
                    if (opHsm.CurrentState is AttackState)
                    {
                        opHsm.context.attackedTarget = targetInfo;
                    }
                    else
                    {
                        opHsm.Attacked(targetInfo, state.Context.turn);
                    }
                });
            }
            seq.AddConcurrent(CreateTextEffect(targetObj, textType, textVal, targetInfo.Group_id));
            return seq;
        }
        #endregion
        public TweenGroup CreateMovement(Vector3 targetLocalPos, float duration, Action callback)
        {
            return CreateMovement(GetActorObj().transform, targetLocalPos, duration, callback);
        }
        /// <summary>
        /// Tweens the local position with ExpoEaseInOut and calls the callback when the group
        /// stops. The returned group has not been started, so the caller must play it.
        /// </summary>
        public static TweenGroup CreateMovement(Transform trans, Vector3 targetLocalPos, float duration, Action callback)
        {
            Tween<Vector3> tween = trans.TweenPosition(true)
                .SetEasing(EasingType.ExpoEaseInOut)
                .SetDuration(duration)
                .SetEndValue(targetLocalPos);
            TweenGroup tg = new TweenGroup().AppendTween(tween).SetMode(TweenGroupMode.Sequence);
            tg.OnStopped(delegate (TweenBase t)
            {
                callback.Call();
            });
            return tg;
        }

        /// <summary>
        /// The effect is mirrored to match the actor's current facing.
        /// </summary>
        public SeqTurn CreateAnchoredEffect(BattleEffectData effect, Transform target, Component clipTarget = null)
        {
            BattleObj obj = BattleObjManager.Instance.GetObj(GetActorId());
            bool flip = obj.GetSkeleton().GetFlipX();
            return SingletonBehaviour<BattleEffectManager>.Instance.CreateAnchoredEffect(effect, flip, target);
        }

        /// <summary>
        /// Moves the position slightly in z before spawning, and uses the actor's facing.
        /// </summary>
        public SeqTurn CreateStaticEffect(BattleEffectData effect, Vector3 pos, Component clipTarget = null)
        {
            pos = MoveForward(pos);
            BattleObj obj = BattleObjManager.Instance.GetObj(GetActorId());
            bool flip = obj.GetSkeleton().GetFlipX();
            return SingletonBehaviour<BattleEffectManager>.Instance.CreateStaticEffect(effect, pos, flip);
        }

        /// <summary>
        /// Effects with a track type go through the collider-aware physics effect, and all others
        /// through a plain tween. Both endpoints get the same z shift.
        /// </summary>
        public SeqTurn CreateMovingEffect(BattleEffectData effect, Collider2D targetCollider, Vector3 srcPos, Vector3 dstPos, float duration)
        {
            srcPos = MoveForward(srcPos);
            dstPos = MoveForward(dstPos);
            MoveEffectData moveEffect = effect as MoveEffectData;
            if (moveEffect != null && moveEffect.trackType != MoveEffectData.TRACK_TYPE_NONE)
            {
                return SingletonBehaviour<BattleEffectManager>.Instance.CreatePhyxEffect(effect, targetCollider, srcPos, dstPos, duration);
            }
            else
            {
                return SingletonBehaviour<BattleEffectManager>.Instance.CreateTweenEffect(effect, srcPos, dstPos, duration);
            }
        }

        /// <summary>
        /// Shifts the position by 0.01 toward negative z.
        /// </summary>
        Vector3 MoveForward(Vector3 pos)
        {
            pos.z -= 0.01f;
            return pos;
        }

        /// <summary>
        /// Used as the label in this class's log messages. It prefers the readable context id, then
        /// the raw id, and gives "-" without a context.
        /// </summary>
        public override string ToString()
        {
            if (state.Context != null)
            {
                if (StringEx.IsNotEmpty(state.Context.humanReadableId))
                {
                    return state.Context.humanReadableId;
                }
                else
                {
                    return state.Context.id;
                }
            }
            else
            {
                return "-";
            }
        }
    }
}
