/*
 * Popup that lists the lord's heroes in a grid, with the head hero first and the rest ordered by
 * villain fame. GetContents fetches nothing and continues at once. SetContents reads the lord and
 * heroes from Net.Instance, builds the ordered list, hands it to the grid and resets the scroll
 * position.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class BountyHunterPopup : PopupBase {


	public UILabel title;
	public valvanor.ngui.UIGridLayout grid;
	public UIScrollView scroll;

	protected override void Init(UIWindow window)
	{
	}

	protected override void PreOpen()
	{
	
	}
	protected override void PreClose()
	{

	}

	protected override void PostOpen()
	{
		
	}

	protected override void GetContents(object seed, Action callback)
	{
		callback.Call();
	}

	protected override void SetContents()
	{
		var lordData = Net.Instance.GetLord ();
		var total_heros = Net.Instance.GetHeroes ();	
		List<MsgHero> heroData = new List<MsgHero> (total_heros.GetHeroes ());
		List<MsgHero> head_hero = new List<MsgHero> ();

		List<MsgHero> except_head_hero = new List<MsgHero> ();
		
		foreach (MsgHero item in heroData) 
		{
			if(item.Id == lordData.Head_hero_id)
				head_hero.Add(item);
			else
				except_head_hero.Add(item);
		}
		
		// Descending fame: for fames 30 and 50, b - a gives 50 - 30 = 20 > 0, so the 50-fame hero
		// comes first.
		except_head_hero.Sort((a, b) => {
			return b.Villain_fame - a.Villain_fame;
		});
		
		// Appending to head_hero puts the head hero, if found, ahead of every sorted hero.
		head_hero.AddRange (except_head_hero);

		grid.SetModel (this, head_hero);

		scroll.ResetPositionY ();

	}
	protected override void SetContentsLazy()
	{
	}

	protected override void PostClose()
	{

	}

	public override PopupLayer GetLayer()
	{
		return PopupLayer.PRIORITY2;
	}


	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY;
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	public static void Open(Action<BountyHunterPopup> callback = null)
	{
		PopupManager.Open<BountyHunterPopup>(null, callback);
	}
}
