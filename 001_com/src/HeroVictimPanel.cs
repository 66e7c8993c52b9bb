/*
 * Previews what feeding the selected heroes to a target would give. Food, experience and advance
 * chance are summed over the selected heroes that appear in the training info's victim list. The
 * total experience is then walked through the experience table to find the level the target would
 * reach and the experience left over.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;

public class HeroVictimPanel : MonoBehaviour {
	public TimerBar 	time_bar;
	public UILabel	 	labelExp;
	public UILabel	 	labelPer;
	public UILabel		labelFood;

	public void Set(MsgHeroTraininfoResponse trainInfo, List<MsgHero> selectedHeroes, MsgHero target) {
		MsgLord lord = Net.Instance.GetLord();
		int totalFood = 0;
		int totalExp = 0;
		int totalPer = 0;
		for(int i=0; i<selectedHeroes.Count; i++) {
			 for(int j=0; j<trainInfo.Victims.Count; j++) {
					MsgVictim v = trainInfo.Victims[j];
					if(v.Id == selectedHeroes[i].Id) {
						totalFood += v.Need_food;
						totalExp += v.Add_exp;
						// Advance_permil is in thousandths, and integer division by 10 truncates
						// to whole percent, so 155 becomes 15.
						totalPer += v.Advance_permil/10;
						break;
					}
			 }
		}
		GameEx.SetRequirement(labelFood,totalFood, lord.Food);
		UILabelEx.SetText(labelExp, "+{0:N0}", totalExp);
		UILabelEx.SetPlainNumber(labelPer, totalPer);
		UILabelEx.SetText(labelPer, labelPer.text+"%");

		IList<MsgExpTable> expTbl = trainInfo.Exp_table;
		var exp = totalExp + target.Exp;
		int maxLevel = target.Level;
		int curNeedExp = 0;
		// Table entries are consumed in order while experience covers them. For example, 250
		// against 100 then 200 gains one level and leaves 150 toward 200. If the table runs out,
		// curNeedExp stays 0.
		for(int i=0; i<expTbl.Count; i++) {
			MsgExpTable info = expTbl.Get(i); 
			if(info.Need_exp <= exp) {
				maxLevel++;
				exp -= info.Need_exp;
			} else {
				curNeedExp = info.Need_exp;
				break;
			}
		}
		// The level is capped at Level_max, and the experience label turns red when the cap is
		// reached.
		if(maxLevel >= target.Level_max) {
			maxLevel = target.Level_max;
			labelExp.color = Color.red;
		} else {
			labelExp.color = Color.white;
		}
		GameEx.SetLevel(time_bar.label, maxLevel, -1);
		time_bar.progressBar.SetValue(exp, curNeedExp);
	}
}
