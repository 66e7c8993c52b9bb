/*
 * Lists the lord's gold and food stock and caps, plus the production from each source. GetContents
 * stores the lord in a field before SetContents reads it, while the city data is fetched inside
 * SetContents. Both come from Net.Instance without a request.
 */
using System;
using com.evlalix.network;

public class AccountResourceTab : UITab {
	public UILabel gold;
	public UILabel maxGold;
	public UILabel food;
	public UILabel maxFood;
	public UILabel goldGen;
	public UILabel goldmineGen;
	public UILabel marketGen;
	public UILabel goldLevelBonusGen;
	public UILabel goldHeroGen;
	public UILabel goldGuildGen;
	public UILabel foodGen;
	public UILabel farmGen;
	public UILabel ranchGen;
	public UILabel fishingSpotGen;
	public UILabel foodLevelBonusGen;
	public UILabel foodHeroGen;
	public UILabel foodGuildGen;

	private MsgLord lord;

	protected override void Init() {
	}

	protected override void GetContents(object seed, Action callback) {
		lord = Net.Instance.GetLord();
		callback.Call();
	}
	
	protected override void SetContents() {
		gold.SetPlainNumber(lord.Gold);
		maxGold.SetPlainNumber(lord.Gold_max);
		food.SetPlainNumber(lord.Food);
		maxFood.SetPlainNumber(lord.Food_max);
		MsgCity city = Net.Instance.GetCity();
		// Total gold production is the sum of the five sources shown below it. With 100 from the
		// mine, 50 from the market and 0 from the rest, the label shows 150.
		goldGen.SetPlainNumber(city.Base_goldmine + city.Base_market + city.Gold_level_bonus + city.Hero_gold + city.Legion_skill_gold);
		// Sets the label again from the text SetPlainNumber just wrote, which adds a leading plus
		// sign to the total.
		goldGen.SetText("+{0:N0}", goldGen.text);
		goldmineGen.SetPlainNumber(city.Base_goldmine);
		marketGen.SetPlainNumber(city.Base_market);
		goldLevelBonusGen.SetPlainNumber(city.Gold_level_bonus);
		goldHeroGen.SetPlainNumber(city.Hero_gold);
		goldGuildGen.SetPlainNumber(city.Legion_skill_gold);
		// The food total sums the six sources listed one by one below it, and the next line adds
		// the plus sign the same way.
		foodGen.SetPlainNumber(city.Base_farm + city.Base_ranch + city.Base_fishing + city.Food_level_bonus + city.Hero_food + city.Legion_skill_food);
		foodGen.SetText("+{0:N0}", foodGen.text);
		farmGen.SetPlainNumber(city.Base_farm);
		ranchGen.SetPlainNumber(city.Base_ranch);
		fishingSpotGen.SetPlainNumber(city.Base_fishing);
		foodLevelBonusGen.SetPlainNumber(city.Food_level_bonus);
		foodHeroGen.SetPlainNumber(city.Hero_food);
		foodGuildGen.SetPlainNumber(city.Legion_skill_food);
	}

	protected override void PreOpen() {
	}

	protected override void PostClose() {
	}
}
