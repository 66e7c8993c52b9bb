/*
 * Draws one grid cell for a hero: the thumbnail, a recovery timer, a colored status label and
 * frame, either a pioneer area or the hero's level, and a unit-type icon. InitCell receives a
 * HeroTroopThumbnailCellData holding the hero and a click callback. A click passes this cell back
 * through that callback, which is how ElixerTab.OnSelectedHero gets its selection. When the timer
 * finishes, the hero index is requested again.
 */
using UnityEngine;
using System;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(HeroThumbnail))]
[RequireComponent(typeof(UIButton))]
public class HeroTroopThumbnailCell : UIGridCell 
{
	public HeroThumbnail thumbnail;
	public TimerBar bar;
	public UILabel labelStatus;
	public UILabel labelLevel;
    public TexLoader texUnit;
	public UITexture texFrame;
	public UILabel labelPioneer;

	private HeroTroopThumbnailCellData data;
	protected override void InitCell(object val)
	{
		// If val is of another type, the cast yields null.
		data = val as HeroTroopThumbnailCellData;
		// Falls back to sibling components when the inspector fields are left unassigned.
		if(thumbnail == null) thumbnail = GetComponent<HeroThumbnail>();
		thumbnail.SetHero(data.hero);
		
		if(toggle == null)toggle = GetComponent<UIToggle>();
		
		var uiButton = GetComponent<UIButton>();
		if(uiButton != null) uiButton.SetCallback(OnClickThumbnail);
		
		// Counts down from the hero's remaining recovery time.
		bar.Init(new TimerData(data.hero.Recovery_remain_time));
		bar.SetCompleteCallback(OnComplete);

		if(data.hero.GetStatus() == HeroStatus.INJURY){
			UILabelEx.SetText(labelStatus, Message.Get("1428"));
			labelStatus.color = ElixerTab.injury_color;
			texFrame.color = ElixerTab.injury_color;
		} else if(data.hero.GetStatus() == HeroStatus.AGONY) {
			UILabelEx.SetText(labelStatus, Message.Get("1429"));
			labelStatus.color = ElixerTab.agony_color;
			texFrame.color = ElixerTab.agony_color;
		}

		if(data.hero.Is_pioneering){
			labelPioneer.gameObject.SetActive(true);
			labelLevel.gameObject.SetActive(false);

			var checkParty = Net.Instance.GetParty(data.hero.Id);

			// The area line is set only when a party is found for the hero.
			if(checkParty != null) UILabelEx.SetText(labelPioneer, "{0}\n{1}", Message.Get("1362"), checkParty.Area_name);

 		} else {
			labelLevel.gameObject.SetActive(true);
			labelPioneer.gameObject.SetActive(false);
			GameEx.SetLevel(labelLevel, data.hero.Level, data.hero.Level_max);
		}

		TexLoaderEx.SetUnitTypeIcon(texUnit, data.hero.Unit);
    }

	private void OnClickThumbnail()
	{
		if(data.callback != null) data.callback(this);
	}

	public MsgHero GetHero()
	{
		return data.hero;
	}

	private void OnComplete()
	{
		// This passes no callback and only triggers a fresh hero index fetch.
		Net.Instance.GetHeroIndex(true, null);
	}
}

/// <summary>
/// Pairs a hero with the action to run when its cell is clicked.
/// </summary>
public class HeroTroopThumbnailCellData
{
	public MsgHero hero;
	public Action<HeroTroopThumbnailCell> callback;

    public HeroTroopThumbnailCellData(MsgHero hero, Action<HeroTroopThumbnailCell> callback) 
	{
		this.hero = hero;
		this.callback = callback;
    }
}
