/*
 * Draws one hero's turn-order thumbnail and keeps it in sync with battle events. It registers the
 * handlers in Awake and removes them in OnDestroy, so they live as long as the object. Until
 * InitCell sets Hero, the wait, turn and target handlers do nothing. A turn or wait event uncovers
 * and enlarges the thumbnail of the matching hero and covers the others. Clicks reach the callback
 * only while the thumbnail is uncovered.
 */
using System;
using System.Collections.Generic;
using com.evlalix.effect;
using UnityEngine;
using valvanor.ngui;

public class BattleThumbnail : UIGridCell
{
	private const int barWidth = 58;
	
	public MsgBattleHeroInfo Hero { get; private set; }
	
	public TexLoader heroIcon;
	public TexLoader skillIcon;
	public UIWidget prison;
	public UIGridLayout statusIconGrid;
	public GameObject cover;
	public BattleObjUi hpBar;
	public ParticleLoader clickEffect;
	
	private Action<BattleThumbnail> callback;
	private UIWidget parentWidget;
	
	private void Awake() {
		EventComponent.RegisterListener("battle.turn", OnTurnBegin);
		EventComponent.RegisterListener("battle.turn_over", OnTurnOver);
		EventComponent.RegisterListener("battle.target", OnBattleTarget);
		EventComponent.RegisterListener("battle.wait", OnBattleWait);
		heroIcon.GetComponent<UIButton>().SetCallback(OnThumbnail, false);
	}
	
	private void OnDestroy() {
		EventComponent.DeregisterListener("battle.turn", OnTurnBegin);
		EventComponent.DeregisterListener("battle.target", OnBattleTarget);
		EventComponent.DeregisterListener("battle.turn_over", OnTurnOver);
		EventComponent.DeregisterListener("battle.wait", OnBattleWait);
	}
	
	public void SetMana(float mana) {
		hpBar.SetMana(mana);
	}

	void SetSelected(bool sel)
	{
		// A selected thumbnail loses its cover and is drawn at 1.5 times scale; any other returns
		// to scale 1. The parent widget is found once and cached, then invalidated so the changed
		// scale is redrawn.
		cover.SetActive(!sel);
		this.transform.localScale = Vector3.one * (sel?1.5f:1);
		hpBar.ShowTurnEffect(sel);
		if(this.parentWidget == null) {
			this.parentWidget = GetComponentInParent<UIWidget>();
		}
		this.parentWidget.Invalidate(true);
	}
	
	void OnBattleWait(object o) {
		if(this.Hero == null) {
			return;
		}
		var w = (BattleWaitData)o;
		// The wait payload is matched by its hero id against this thumbnail's Hero_before id.
		var selected = Hero.Hero_before.Id == w.heroId;
		SetSelected(selected);
	}
	
	void OnTurnBegin(object o)
	{
		if(this.Hero == null) {
			return;
		}
		var t = (BattleTurn)o;
		var selected = t.turn.Actor_info.Hero_id == Hero.Hero_before.Id;
		SetSelected(selected);
		
		if(selected) {
			// Only the actor's thumbnail rebuilds its status icons, leaving out statuses marked
			// "DELETED". If the actor has no statuses, the grid gets an empty list, which clears
			// the old icons.
			var statuses = new List<MsgBattleStatusInfo>();
			if(t.turn.Actor_info.Status_infos.IsNotEmpty()) {
				foreach(var s in t.turn.Actor_info.Status_infos) {
					if(s.Condition != "DELETED") {
						statuses.Add(s);
					}
				}
			}
			this.statusIconGrid.SetModel(this, statuses);
		}
	}
	
	void OnTurnOver(object o) {
		// Every thumbnail is covered when a turn ends, so none of them accepts clicks until the
		// next turn or wait event.
		this.cover.SetActive(true);
	}
	
	void OnBattleTarget(object o)
	{
		if(this.Hero == null) {
			return;
		}
		var t = o as BattleTargetData;
		if(t.target.Hero_id == Hero.Hero_before.Id)
		{
			statusIconGrid.SetModel(this, t.target.Status_infos);
			// A target with no hp left is shown in grayscale. A later target event with hp above
			// zero brings the normal color back.
			if(t.target.Hp_remains <= 0) {
				heroIcon.Target.ToGrayscale();
			} else {
				heroIcon.Target.ToNormalColor();
			}
		}
	}
	
	protected override void InitCell (object val) 
	{
		Hero = val as MsgBattleHeroInfo;

		heroIcon.SetHeroThumbnail(Hero.Hero_before);
		// Color is reset here because a reused cell may still be grayscale from an earlier hero.
		heroIcon.Target.ToNormalColor();
		skillIcon.SetSkillIcon(Hero.Hero_before.GetActiveSkill(false));
        SetMana(Hero.Trait_info.GetMana());
		this.hpBar.Init(Hero);
	}
	
	void OnThumbnail() {
		// The cover is active on every thumbnail except the selected one, so clicks on the others
		// are ignored.
		if(cover.activeInHierarchy) {
			return;
		}
        clickEffect.PlayUI(null);
		ActionEx.Call(callback, this);
	}
	
	public void SetCallback(Action<BattleThumbnail> callback) {
		this.callback = callback;
	}
}
