/*
 * Drives one combatant on the battle field. Init binds a skeleton, spawns and places the hp bar,
 * hooks up the shadow, sets the default render order and registers the object with ReleasablePool.
 * Animation requests go through PlayClip, which applies per-type clip rewrites and remembers the
 * last clip. Status effect particles sit in a dictionary keyed by status type; they are reconciled
 * whenever a "battle.turn" or "battle.target" event names this object's id, and SetSkillLayer
 * re-layers them with the skeleton. Release puts the skeleton into HeroSkelPool, destroys the ui
 * and releases every particle.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.fsm;
using BoneId = com.evlalix.fsm.BoneId;

/** matches MsgBattleHeroInfo */
public class BattleObj : IReleasable
{
  public static readonly valvanor.log.Loggerx log = BattleStateMachine.log;

  public BattleObjUi allyUiPrefab, enemyUiPrefab, ui;
  public BattleHeroShadow shadow;
  public BattleThumbnail thumbnail;
  public GameObject prisonPrefab;
  /// <summary>
  /// Last clip name handed to the skeleton. Init resets it to empty, and the per-type GetClipName
  /// rewrites read it to pick a clip based on the previous one.
  /// </summary>
  protected string curClip;

  private BattleObjData data;
  protected Vector3 battlePos;
  public long hp { get; private set; }
  public int shield { get; private set; }

  private HeroSkeleton skel;

  /// <summary>
  /// Must run before the other methods, since most of them dereference skel or data. The ui is
  /// instantiated only when allyUiPrefab is set and no ui exists yet, so a repeated Init keeps the
  /// existing bar and just re-initialises it.
  /// </summary>
  public void Init(HeroSkeleton skel, BattleObjData data, Vector3 battlePos)
  {
    this.skel = skel;
    this.data = data;
    this.battlePos = battlePos;
    curClip = string.Empty;
    skel.SetParent(transform);
    // The boss type scale is applied to x and y only, and z stays 1.
    float scale = data.hero.GetBossType().scale;
    skel.transform.localScale = new Vector3(scale, scale, 1);

    if (thumbnail != null)
    {
      thumbnail.SetCell(this, data.hero);
    }

    if (allyUiPrefab != null && ui == null)
    {
      ui = data.ally ? allyUiPrefab.InstantiateEx() : enemyUiPrefab.InstantiateEx();
      Transform head = GetBone(BoneId.HEAD);
      Vector3 p = head.position;
      // The configured hp bar offset is scaled by the skeleton's world scale. For example,
      // lossyScale (2,2,1) and offset (0,10,0) give (0,20,0) above the head bone.
      var offset = Vector3.Scale(skel.transform.lossyScale, SingletonBehaviour<BattleSceneConfig>.Instance.hpBarOffset);
      // When the bone returned for HEAD is not named HEAD, the bar is raised by a further 90 times
      // the world y scale divided by the boss scale. For example, a y scale of 2 and a boss scale
      // of 2 add 90 units.
      if (head.name != BoneId.HEAD)
      {
        offset += Vector3.up * skel.transform.lossyScale.y * 90.0f/scale; // body height*scale
      }
      ui.transform.position = p + offset;
    }

    if (ui != null)
    {
      ui.Init(data.hero);
      ui.SetPivot(GetBone(BoneId.ROOT));
    }
    hp = data.hp;
    shield = 0;

    if (shadow != null)
    {
      shadow.SetSyncTarget(transform, GetBone(BoneId.BODY));
    }
    // Layer 3 and queue 3100 on "bg5" are the normal setting, and SetSkillLayer switches between
    // this and the skill setting.
    GetSkeleton().SetRenderOrder("bg5", 3, 3100);
    // Removing before adding keeps a single entry in the pool when Init runs again.
    ReleasablePool.FindAndRemove(this);
    ReleasablePool.FindAndAdd(this);
  }

  public void SetSkillLayer(bool skill)
  {
    // Skill mode lifts the skeleton to layer 10, "bg1" and queue 3200. Each status particle gets
    // the same base plus the depth of the BattleEffectData stored in its userObj, so the particles
    // keep their order relative to each other and to the skeleton.
    int layer = skill ? 10 : 3;
    string renderLayer = skill ? "bg1" : "bg5";
    int renderQueue = skill ? 3200 : 3100;
    GetSkeleton().SetRenderOrder(renderLayer, layer, renderQueue);
    foreach (var e in statusEffects)
    {
      var p = e.Value.particle;
      BattleEffectData d = p.userObj as BattleEffectData;
      p.SetRenderLayer(renderLayer, layer + d.depth);
      p.SetRenderQueue(renderQueue + d.depth);
    }
    if (ui != null)
    {
      ui.SetSkill(skill);
    }
  }

  public HeroSkeleton GetSkeleton()
  {
    return skel;
  }

  /// <summary>
  /// Spawns the prison under this object and sets its panel one step above the skeleton's render
  /// queue and sorting order, so it draws on top. After the appear clip ends, the skeleton is
  /// reparented to the animation and moves with "battle_prison_up". The null checks cover a release
  /// that happens in between.
  /// </summary>
  public void SetPrisoner()
  {
    var prison = prisonPrefab.InstantiateEx(transform);
    var prisonPanel = prison.GetComponent<UIPanel>();
    var r = skel.GetRenderer();
    prisonPanel.startingRenderQueue = r.material.renderQueue + 1;
    prisonPanel.sortingOrder = r.sortingOrder + 1;
    var thumb = prison.GetComponentInChildrenEx<HeroThumbnail>();
    thumb.SetHero(data.hero.Hero_before);
    var anim = prison.GetComponentInChildrenEx<Animation>();
    Singleton<AudioTable>.Instance.Play("battle.captured");
    anim.PlayEx("battle_prison_appear", delegate(string n)
    {
      if (skel != null && anim != null)
      {
        skel.SetParent(anim.transform);
        anim.Play("battle_prison_up");
      }
    });
    if (thumbnail != null)
    {
      thumbnail.prison.enabled = true;
    }
    else
    {
      log.Error("No way");
    }
  }

  private class StatusEffect
  {
    public MsgBattleStatusInfo status;
    public com.evlalix.effect.ParticleElement particle;
    public StatusEffect(MsgBattleStatusInfo s, com.evlalix.effect.ParticleElement p)
    {
      status = s;
      particle = p;
    }
  }

  public void SetHp(long hp, int shield)
  {
    // Any hp other than int.MaxValue makes the bar visible, and the stored values are updated in
    // either case.
    if (hp != int.MaxValue) SetHpBarVisible(true);
    this.hp = hp;
    this.shield = shield;
    if (ui != null)
    {
      ui.SetHp(hp, shield);
    }
  }

  public void ResetHp()
  {
    if (ui != null)
    {
      ui.ResetFull();
    }
  }

  public void SetHpBarVisible(bool visible)
  {
    if (ui != null)
    {
      ui.gameObject.SetActive(visible);
    }
  }

  public bool IsPlaying()
  {
    if (skel == null) return false;
    return skel.IsPlaying();
  }

  private bool introPlayed;
  /// <summary>
  /// Returns false when there is no skeleton. It also returns false when an LEG_HC_0022 type is
  /// asked for IDLE before any INTRO, because the initial pose is set instead of playing a clip.
  /// Once INTRO is requested, introPlayed stays true.
  /// </summary>
  public bool PlayClip(string clipName, bool loop, Action callback = null, Action completeCallback = null)
  {
    if (skel != null)
    {
      if (LEG_HC_0022.Is(GetObjType()) && !introPlayed && clipName == AnimId.IDLE)
      {
        LEG_HC_0022.SetInitialPose(this);
      }
      else
      {
        introPlayed |= clipName == AnimId.INTRO;
        log.Debug("[{0}] {1}", this, clipName);
        // For these two types the requested clip is mapped through GetClipName using the previous
        // clip, and the mapped name becomes curClip.
        if (LEG_HC_0003.Is(GetObjType()))
        {
          clipName = LEG_HC_0003.GetClipName(curClip, clipName);
        }
        else if (LEG_HC_0029.Is(GetObjType()))
        {
          clipName = LEG_HC_0029.GetClipName(curClip, clipName);
        }
        curClip = clipName;
        return skel.PlayClip(clipName, loop, callback, completeCallback);
      }
    }
    return false;
  }

  public void StopClip()
  {
    skel.StopClip();
  }

  public Transform GetBone(object boneId)
  {
    return skel.GetBone(boneId);
  }

  public Vector3 GetBonePosition(string boneName)
  {
    return skel.GetBonePosition(boneName);
  }

  public Vector3 GetBattlePosition()
  {
    return battlePos;
  }

  public virtual Vector3 GetApproachPosition()
  {
    return GetBodyLocalPosition();
  }

  public Vector3 GetLocalPosition()
  {
    return transform.localPosition;
  }

  public Vector3 GetBodyPosition()
  {
    return GetBonePosition(BoneId.BODY);
  }

  /// <summary>
  /// Converts the body bone's world position into the parent's space, which makes it comparable
  /// with GetLocalPosition. It needs a parent transform.
  /// </summary>
  public Vector3 GetBodyLocalPosition()
  {
    return transform.parent.InverseTransformPoint(GetBodyPosition());
  }

  ////////////////////////////////////////////
  // Actions
  public void Idle()
  {
    // A dead object keeps its last pose instead of going back to idle.
    if (hp <= 0) return;
    PlayClip(AnimId.IDLE, true, null);
  }

  public void Dodge(Action callback)
  {
    // Without a dodge animation, the state machine is advanced and the callback fires at once, so
    // callers get the same completion signal as from an animated dodge.
    if (skel.IsExistAnim(AnimId.DODGE))
    {
      PlayClip(AnimId.DODGE, false, callback);
    }
    else
    {
      NextState();
      callback.Call();
    }
  }

  public void Attacked(Action callback)
  {
    GetSkeleton().SetColor(SingletonBehaviour<BattleSceneConfig>.Instance.attackedColor,
      SingletonBehaviour<BattleSceneConfig>.Instance.attackedColorDuration);
    PlayClip(AnimId.ATTACKED, false, callback);
  }

  public void Die(Action callback)
  {
    skel.HideIdleEffect();
    // An empty list makes SetStatusEffect treat every current effect as removed.
    SetStatusEffect(new List<MsgBattleStatusInfo>());
    PlayClip(AnimId.DIE, false, callback);
    if (ui != null && ui.attackBonusSwitch != null) ui.attackBonusSwitch.Set();
  }

  private Dictionary<string, StatusEffect> statusEffects = new Dictionary<string, StatusEffect>();

  public string GetObjType()
  {
    return data.heroType;
  }

  public string GetSkillType()
  {
    return GetSkeleton().heroType;
  }

  public BattleObjData GetData()
  {
    return data;
  }

  public override string ToString()
  {
    return data.humanReadableId != null ? data.humanReadableId : data.id;
  }

  public string Id
  {
    get { return GetData().id; }
  }

  /// <summary>
  /// Nulling skel and ui makes later IsPlaying and PlayClip calls return false instead of touching
  /// pooled or destroyed objects.
  /// </summary>
  public override void Release()
  {
    if (skel != null)
    {
      SingletonBehaviour<HeroSkelPool>.Instance.Put(skel);
      skel = null;
    }
    if (ui != null)
    {
      ui.gameObject.SetActiveEx(false);
      ui.gameObject.DestroyEx();
      ui = null;
    }
    ReleaseStatusEffects();
  }

  public void ReleaseStatusEffects()
  {
    foreach(var s in statusEffects.Values)
    {
      s.particle.Release();
    }
    statusEffects.Clear();
  }

  protected virtual void OnEnable()
  {
    EventComponent.RegisterListener("battle.target", OnBattleTarget);
    EventComponent.RegisterListener("battle.turn", OnBattleTurn);
  }

  protected virtual void OnDisable()
  {
    EventComponent.DeregisterListener("battle.target", OnBattleTarget);
    EventComponent.DeregisterListener("battle.turn", OnBattleTurn);
  }

  private void OnBattleTurn(object o)
  {
    var turn = o as BattleTurn;
    // Events for other heroes are ignored, and data stays null until Init.
    if (data != null && turn.turn.Actor_info.Hero_id == data.id)
    {
      SetStatusEffect(turn.turn.Actor_info.Status_infos);
    }
  }

  private void OnBattleTarget(object o)
  {
    var target = o as BattleTargetData;
    if (data != null && target.target.Hero_id == data.id)
    {
      SetStatusEffect(target.target.Status_infos);
    }
  }

  /// <summary>
  /// Reconciles the shown effects with the full list in an event. The removes set starts as a copy
  /// of all current effects, and each NEW or REMAINS entry takes its type out of it; whatever is
  /// left gets released. Any other Condition counts as absent. Example: with {A,B} shown and the
  /// list [NEW A, REMAINS C, NEW D], A is kept with an updated status, D is created and played, and
  /// B is released.
  /// </summary>
  private void SetStatusEffect(List<MsgBattleStatusInfo> statusList)
  {
    if (statusList == null) statusList = new List<MsgBattleStatusInfo>();
    var removes = new Dictionary<string, StatusEffect>(statusEffects);
    foreach (var status in statusList)
    {
      if (status.Condition == "NEW")
      {
        StatusEffect old = statusEffects.Get(status.Status_type);
        if (old == null)
        {
          var p = SingletonBehaviour<BattleEffectManager>.Instance.CreateStatusEffect(status, GetBone(BoneId.BODY));
          if (p != null)
          {
            p.Play();
            statusEffects[status.Status_type] = new StatusEffect(status, p);
          }
          else
          {
            // A failed creation leaves the type absent, so a later NEW for it will try again.
            log.Warn("Missing Staus effect {0}", status.Status_type);
          }
        }
        else
        {
          old.status = status;
          removes.Remove(status.Status_type);
        }
      }
      else if (status.Condition == "REMAINS")
      {
        removes.Remove(status.Status_type);
      }
    }
    foreach (var status in removes)
    {
      var s = status.Value;
      if (s != null)
      {
        s.particle.Release(); // do not wait cancel effect
        statusEffects.Remove(status.Key);
        // only turn remain status display cancel effect
        if (s.status.Turn > 1)
        {
          var text = new BattleHitText("{cancel_status}" + Message.Get("5381"));
          var fx = BattleEffectManager.Inst.CreateHitText(transform.position, text, 0);
          fx.Play();
        }
      }
      else
      {
        log.Warn("NO WAY. Staus effect is not created");
      }
    }
  }
  
  public void NextState()
  {
    // Advances the state machine registered under this object's id.
    BSM.Instance.GetStateMachine(Id).Next();
  }
}
