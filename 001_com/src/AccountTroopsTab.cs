/*
 * Shows troop counts against capacity for party, stationed and reserve troops, each with its own
 * bar, plus one combined bar. Hero counts come through out parameters from the hero map, and
 * reserve counts come from the lord's supply fields.
 */
using System;
using com.evlalix.network;

public class AccountTroopsTab : UITab {
	public UILabel total;
	public MultiProgressBar totalProgress;
	public UILabel expedition;
	public UIProgressBar expeditionProgress;
	public UILabel stationary;
	public UIProgressBar stationaryProgress;
	public UILabel reservist;
	public UIProgressBar reservistProgress;

	protected override void Init() {
	}

	protected override void GetContents(object seed, Action callback) {
		callback.Call();
	}
	
	protected override void SetContents() {
		HeroMap heroes = Net.Instance.GetHeroes();
		MsgLord lord = Net.Instance.GetLord();
		long stationaryCt = 0;
		long stationaryMax = 0;
		heroes.GetStationaryTroopCount(out stationaryCt, out stationaryMax);
		stationary.SetText("{0:N0}/{1:N0}", stationaryCt, stationaryMax);
		stationaryProgress.SetValue(stationaryCt, stationaryMax);
		long expeditonCt = 0;
		long expeditonMax = 0;
		heroes.GetPartyTroopCount(out expeditonCt, out expeditonMax);
		expedition.SetText("{0:N0}/{1:N0}", expeditonCt, expeditonMax);
		expeditionProgress.SetValue(expeditonCt, expeditonMax);
		reservist.SetText("{0:N0}/{1:N0}", lord.Supply_remains, lord.Supply_max);
		reservistProgress.SetValue(lord.Supply_remains, lord.Supply_max);
		// The totals add the three groups. With 100/200 on expedition, 50/100 stationed and 30/60
		// in reserve, the label shows 180/360.
		long troopCt = expeditonCt + stationaryCt + lord.Supply_remains;
		long troopMax = expeditonMax + stationaryMax + lord.Supply_max;
		total.SetText("{0:N0}/{1:N0}", troopCt, troopMax);
		// The multi bar takes the overall max and then the cumulative boundaries, so the numbers
		// above give 360, 100, 150, 180. The values are cast to int, so they must stay within int
		// range.
		totalProgress.SetValue((int)troopMax, (int)expeditonCt, (int)(expeditonCt + stationaryCt), (int)(expeditonCt + stationaryCt + lord.Supply_remains));
	}

	protected override void PreOpen() {
	}

	protected override void PostClose() {
	}
}
