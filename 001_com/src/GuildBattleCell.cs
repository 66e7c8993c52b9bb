/*
 * One row of the guild battle opponent list. It shows an opposing member's place, lead hero, name,
 * might, gold and food rewards, attack state and morale cost, and it forwards attack and profile
 * taps to the containing GuildBattlePopup.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;
using valvanor.log;

public class GuildBattleCell : UIGridCell
{
	public UILabel labelGold;
	public UILabel labelFood;

	public HeroThumbnail thumbnail;
	public UILabel rank;
    public UILabel name;
	public HeroMightView might_view;
	public ObjSwitch attackSwitch;
    public UIGridLayout moraleGrid;
	public UIButton attackButton;
	public UIButton infoButton;

	private MsgOppLegionMember opp;

    protected override void InitCell(object val) {
		opp = val as MsgOppLegionMember;
		// Without a legion member the row stays unfilled and Assert.Fail is called.
		if (opp != null && opp.__isset.legion_member) {
			// The place comes from the zero-based row, so row 0 shows 1.
			rank.SetPlainNumber(row + 1);
			thumbnail.SetLeadHero(opp.Legion_member.Head_hero);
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
            
			attackSwitch.Set(opp.Type_sentiment);

			infoButton.SetCallback(this.OnInfo);
			might_view.SetMight(opp.Legion_member.Might);
			attackButton.SetCallback(this.OnAttack);
            moraleGrid.SetDummyModel(opp.Need_morale);
		} else {
			Assert.Fail(this, "Null legion member");
		}
	}

	private void SetIconWarehouse(int level)
	{
		level = (level - 1) / 2 + 1;
		string LV = string.Format ("icon_warehouse_{0:D2}", level);
	}

	private void OnAttack() {
		GetContainer<GuildBattlePopup>().Attack(opp);
	}

	private void OnInfo() {
		FriendInfoPopup.Open(opp.Legion_member, FriendInfoPopup.INVITE_PROFILE.NONE);
	}

	public enum GuildBattleState {
		USAUL, 
		WIN,
		LOSE,
	}
}
