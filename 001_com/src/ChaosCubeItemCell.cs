/*
 * Grid cell for one reward, chosen by Type_reward: CARD shows a hero thumbnail, EQUIP shows an
 * equipment icon at enchant level 0, and anything else shows a rune with its amount. Clicking a
 * hero fetches its data and opens the hero detail popup.
 */
using UnityEngine;
using System;
using com.evlalix.network;

using valvanor.ngui;
using valvanor.util;
using valvanor.scene;

public class ChaosCubeItemCell : UIGridCell {

	public HeroThumbnail hero;
	public EquipIcon equip;
	
	public TexLoader tex;
	
	public ObjSwitch objSwitch;
	
	public UILabel nameLabel;
	
	public MsgReward reward;


	protected override void InitCell(object val)
	{
		RewardSet rewardSet = (RewardSet)val;
		reward = rewardSet.reward;
		
		if (reward.Type_reward == "CARD"){
			objSwitch.Set(("hero"));
			hero.SetThumbnail(reward.Id, reward.Grade, 0);		
			UILabelEx.SetText(nameLabel, reward.Name);
		} else if (reward.Type_reward == "EQUIP"){
			objSwitch.Set(("equip"));
			MsgEquip equipData = new MsgEquip();
			equipData.Enchant_level = 0;
			equipData.Type_equip = reward.Id;
			equipData.Grade = reward.Grade;
			equip.Init(equipData);
			UILabelEx.SetText(nameLabel, reward.Name);				
		} else {
			objSwitch.Set(("rune"));
			String content = reward.Name;
			// A rune with Value 3 shows its name followed by "x3".
			content += "x"; content += reward.Value.ToString();
			UILabelEx.SetText(nameLabel, content);	
		}
		
		// Only row 1 names turn green, and the colour is not reset for other rows.
		if (rewardSet.chaosRow == 1){
			nameLabel.color = Color.green;
		}
	}			
	
	public void OnClickHero(){
		Net.Instance.GetHeroData(reward.Id, h => {
			// Builds a display hero from the fetched base data, fixed at level 1 with zero units
			// and USUAL status.
			HeroDetailPopup.Open(new MsgHero {
				Card_id = h.Hero_data.Card_id,
				Grade = h.Hero_data.Grade,
				Pow = h.Hero_data.Init_stat.Power,
				Intel = h.Hero_data.Init_stat.Intel,
				Lds = h.Hero_data.Init_stat.Lead,
				Level_max = h.Hero_data.Level_max,
				Nick = h.Hero_data.Nick,
				Name = h.Hero_data.Name,
				Traits = h.Hero_data.Traits,
				Unit = h.Hero_data.Unit,
				Type_growth_policy = h.Hero_data.Type_growth_policy,
				Unit_count = 0,
				Unit_max = 0,
                Level = 1,
                Status_hero = "USUAL"
			});
		});
	}
	
	public void OnClickEquip(){
		Net.Instance.GetHeroEquipData(reward.Id, h => {
		});
	}
	
	

}
