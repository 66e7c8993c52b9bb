/*
 * One opponent row for GuildHellBattlePopup. It works like GuildBattleCell but shows level and
 * remaining medals, and it uses a peace timer in place of might and sentiment. The attack switch
 * shows ATTACK when that timer is over or missing, and PEACE otherwise.
 */
using System;
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;
using valvanor.log;

public class GuildHellBattleCell : UIGridCell
{
	public UILabel labelGold;
	public UILabel labelFood;
	public UILabel labelMedal;
    
	public HeroThumbnail thumbnail;
	public UILabel rank;
    public UILabel name;
    public UILabel level;
	public ObjSwitch attackSwitch;
	public UIGridLayout moraleGrid;
	public UIButton attackButton;
	public UIButton infoButton;
	public TimerBar peaceTimer;
	
	private MsgOppLegionMember opp;
	
	protected override void InitCell(System.Object val) {
		opp = val as MsgOppLegionMember;
		if (opp != null && opp.__isset.legion_member) {
			// The place comes from the zero-based row, so row 0 shows 1.
			rank.SetPlainNumber(row + 1);
			thumbnail.SetLeadHero(opp.Legion_member.Head_hero);
            level.SetText("Lv {0}", opp.Legion_member.Level);
            name.SetText(opp.Legion_member.Name);

			int gold = 0;
			int food = 0;
			// If a reward type repeats, the last value wins; a missing type shows 0.
			foreach (var each in opp.Rewards) {
				if(each.Type_reward == "GOLD") {
					gold = each.Value;
				}
				if(each.Type_reward == "FOOD") {
					food = each.Value;
				}
			}
			labelGold.SetNumber(gold);
			labelFood.SetNumber(food);
			labelMedal.SetNumber((long)opp.Legion_member.Medal_remains);

			// One TimerData drives both the countdown bar and the switch choice below.
			TimerData peaceExpireTimer = new TimerData(opp.Legion_member.Peace_expires_in);
			peaceTimer.Init(peaceExpireTimer);

			// The switch is set only here, when the cell is filled.
			if(peaceExpireTimer.IsOverOrNull()) {
				attackSwitch.Set("ATTACK");
			} else {
				attackSwitch.Set("PEACE");
			}

			infoButton.SetCallback(this.OnInfo);
			attackButton.SetCallback(this.OnAttack);
			moraleGrid.SetDummyModel(opp.Need_morale);
		} else {
			Assert.Fail(this, "Null legion member");
		}
	}
	
	private void SetIconWarehouse(int level) {
		level = (level - 1) / 2 + 1;
		string LV = string.Format ("icon_warehouse_{0:D2}", level);
	}
	
	/// <summary>
	/// Routes the tap to the hell battle popup that contains this row.
	/// </summary>
	private void OnAttack() {
		GetContainer<GuildHellBattlePopup>().Attack(opp);
	}
	
	private void OnInfo() {
		FriendInfoPopup.Open(opp.Legion_member, FriendInfoPopup.INVITE_PROFILE.NONE);
	}
}
