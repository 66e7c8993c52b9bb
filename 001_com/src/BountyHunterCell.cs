/*
 * Grid cell that shows one MsgHero's thumbnail, level, nick and name, and villain fame, and shows
 * the boss mark when that hero is the lord's head hero.
 */
using UnityEngine;

using com.evlalix.network;


public class BountyHunterCell : valvanor.ngui.UIGridCell {
	
	public HeroThumbnail thumbnail;
	public UILabel labelName;
	public UILabel labelFame;
	public GameObject markBoss;

	protected override void InitCell (object val)
	{
		var data = val as MsgHero;
		var lord = Net.Instance.GetLord ();
		thumbnail.gameObject.SetActive(true);
		thumbnail.SetHero(data);
		labelName.SetText("Lv.{0} / {1}  {2} {3}", data.Level, data.Level_max, data.Nick, data.Name);
		labelFame.SetPlainNumber (data.Villain_fame);
		thumbnail.GetComponent<UIButton>().SetButtonActive(true);
		// Cleared before the check, so the mark stays on only for the head hero.
		markBoss.SetActiveEx (false);
		if(lord.Head_hero_id == data.Id)
			markBoss.SetActiveEx (true);
	}
}
