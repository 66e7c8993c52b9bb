/*
 * Draws one hero's overhead bars for HP, damage, shield, overflow and mana, plus level text and
 * turn-ready effects. Init binds it to a hero's report entry, and battle events then update only
 * the bar whose hero id matches. SetHp lays out HP, shield and any HP-plus-shield excess over the
 * maximum on separate bars, and hides the HP group shortly after HP reaches zero. Update keeps the
 * bar at a fixed offset from a followed pivot.
 */
using UnityEngine;
using System;

public class BattleObjUi : MonoBehaviour {
    /// <summary>
    /// Seconds between the damage bar finishing at zero HP and the HP group being hidden.
    /// </summary>
    private const float HIDE_DELAY=1;
    public GameObject hpObj;
    public UIProgressBar hpBar;
    public UIProgressBarAnim damageBar;
    public UIProgressBarAnim shieldBar;
    public UIProgressBarAnim overflowBar;
    public UIProgressBarAnim manaBar;

    public com.evlalix.effect.ParticleLoader fullManaEffect;
    public UILabel level;
	public UIPanel normalPanel;
	public UIPanel skillPanel;
    public com.evlalix.effect.ParticleLoader attackReadyEffect;
    public com.evlalix.effect.ParticleLoader skillReadyEffect;

    public float hp{get;private set;}
    /// <summary>
    /// max and initialHp come from the hero's pre-battle stats; shield is the last shield value
    /// passed to SetHp.
    /// </summary>
    private long max;
    private long initialHp;
    private long shield;
    
    public Transform pivot;
    public valvanor.scene.ObjSwitch attackBonusSwitch;

    private Vector3 offset;
    private MsgBattleHeroInfo hero;

    /// <summary>
    /// Listeners are registered for this object's lifetime and removed in OnDestroy.
    /// </summary>
    private void Awake() {
        EventComponent.RegisterListener("battle.turn_over", OnTurnOver);
        EventComponent.RegisterListener("battle.target", OnBattleTarget);
    }

    private void OnDestroy() {
        EventComponent.DeregisterListener("battle.turn_over", OnTurnOver);
        EventComponent.DeregisterListener("battle.target", OnBattleTarget);
    }
    
    private void OnTurnOver(object o) {
        // Events are ignored until Init has set the hero.
        if (hero==null) {
            return;
        }
        MsgBattleTurnInfo turn=o as MsgBattleTurnInfo;
        if (turn.Actor_info.Hero_id!=hero.Hero_before.Id) {
            return;
        }
        SetMana(turn.GetMana());
    }
    
    private void OnBattleTarget(object o) {
        if (hero==null) {
            return;
        }
        BattleTargetData data=o as BattleTargetData;
        if (data.target.Hero_id==hero.Hero_before.Id) {
            SetHp(data.target.Hp_remains, data.target.Shield_remains);
            if (data.target.Type_info!=null && data.target.Type_info.Type=="TURN") {
                if (hero.Trait_info!=null) {
                    // A TURN value is turned into a 0–1 fraction of the hero's maximum mana, e.g.
                    // 30 of 60 gives 0.5; without trait data the bar goes to 0.
                    SetMana((float)data.target.Type_info.Value/hero.Trait_info.Mana_max);
                }else {
                    SetMana(0);
                }
            }
        }
    }
    
    public void Init(MsgBattleHeroInfo hero) {
        this.hero=hero;
        max=hero.Hero_before.Hp_max;
        initialHp=hero.Hero_before.Hp;
        hp=initialHp;
        // All HP, shield and overflow bars run from 0 to the hero's maximum HP, while the mana bar
        // runs from 0 to 1.
        damageBar.Init(hp, max);
        hpBar.SetValue(hp, max);
        overflowBar.Init(0, max);
        shieldBar.Init(0, max);
		if (normalPanel!=null) {
			normalPanel.startingRenderQueue=3101;
		}
		if (skillPanel!=null) {
			skillPanel.startingRenderQueue=3110;
		}
        level.SetText(hero.Hero_before.Level.ToString());
        manaBar.Init(hero.Trait_info.GetMana(), 1);
    }
    
    private bool selected;
    public void ShowTurnEffect(bool sel) {
        if (skillReadyEffect==null || attackReadyEffect==null) {
            return;
        }

        selected=sel;
        if (selected) {
            // The skill-ready effect plays only when the mana bar ends exactly at full; otherwise
            // the attack-ready effect plays.
            if (manaBar.EndValue==1) {
                skillReadyEffect.PlayUI(1);
                attackReadyEffect.Stop();
            }else {
                attackReadyEffect.PlayUI(1);
                skillReadyEffect.Stop();
            }
        } else {
            skillReadyEffect.Stop();
            attackReadyEffect.Stop();
        }
    }
    
    public void SetMana(float mana) {
        // At full mana the full-mana effect plays after the bar animation; below full it stops at
        // once.
        if (mana>=1) {
            manaBar.Begin(mana, delegate {
                if (fullManaEffect!=null) {
                    fullManaEffect.PlayUI();
                }
            });
        }else {
            manaBar.Begin(mana);
            if (fullManaEffect!=null) {
                fullManaEffect.Stop();
            }
        }
        // Reapplies the stored selection so the ready effect follows the new mana.
        ShowTurnEffect(selected);
    }

    public float GetMana() {
        return manaBar.EndValue;
    }
    
    public void SetPivot(Transform pivot) {
        this.pivot=pivot;
        // z is zeroed, so following keeps the pivot's depth.
        this.offset=transform.position-pivot.position;
        this.offset.z=0;
    }
    
    public void SetHp(long hp, long newShield) {
        this.hp=hp;
        hpBar.SetValue((float)hp, max);
        // Example with max 100: HP 80 and shield 30 total 110, so the shield bar is full and the
        // overflow bar animates to min(110−100, 100) = 10, starting from the excess under the
        // previous shield.
        if (hp+newShield>max) {
            overflowBar.Init(Mathf.Clamp((float)(hp+shield-max), 0, max), max);
            overflowBar.Begin(Math.Min(hp+newShield-max, max));
            shieldBar.Init(max, max);
            shield=newShield;
        }else if (shield>0 || newShield>0) {
            overflowBar.Init(0, max);
            shieldBar.Init(Math.Min(hp+shield, max), max);
            shieldBar.Begin(Math.Min(hp+newShield, max));
            shield=newShield;
        }else {
            overflowBar.Init(0, max);
            shieldBar.Init(0, max);
        }
        if (hp<=0) {
            // At zero HP the group hides HIDE_DELAY seconds after the damage bar finishes; any
            // positive HP shows it again.
            damageBar.Begin(hp, delegate {
                Invoke("Hide", HIDE_DELAY);
            });
        }else {
            hpObj.SetActiveEx(true);
            damageBar.Begin(hp);
        }
    }

    public void SetSkill(bool skill){
	    // Moves the bar under the skill or normal panel so that it draws in that panel's render
	    // queue.
	    transform.parent=skill?skillPanel.transform:normalPanel.transform;
        NGUITools.MarkParentAsChanged(gameObject);
    }

    public void ResetFull(){
        SetHp(initialHp, 0);
    }
    private void Update(){
    	if (pivot!=null) {
    		Vector3 pos=pivot.position+offset;
    		transform.position=pos;
    	}
    }
	private void Hide() {
		hpObj.SetActiveEx(false);
	}
}
