/*
 * Fills a row of reward cells from a saloon index response and shows mileage against the maximum
 * on a bar and label; Set stores the response first so the cells can read it back through GetRes.
 */
using System.Collections.Generic;
using UnityEngine;

public class MileageGauge : MonoBehaviour
{
	public MileageRewardCell[] cells;

	public UIProgressBar bar;
	public UILabel labelBar;
	public UILabel[] labelStar;

	MsgSaloonIndexResponse data;

	int max;
	string ableId;

	void OnEnable()
	{
		bar.SetValue(0);
	}

	public void Set(MsgSaloonIndexResponse res)
	{
		data = res;
		int i = 0;
		max = res.Mileage_max;
		ableId = null;
		List<string> list = new List<string>();
		string mText = null;

		foreach (MsgSaloonMileageReward r in res.Mileage_rewards)
		{
			// The slot is limit/100 - 1 by integer division, e.g. 100 → 0, 250 → 1, 300 → 2.
			cells[(r.Mileage_limit / 100) - 1].SetCell(this, r);

			i++;
		}				

		bar.SetValue(res.Mileage, max);
		labelBar.SetText("{0} / {1}", res.Mileage, max);
	}

	void SetText(int i, string text)
	{
		if (labelStar != null && labelStar.GetCount() > i)
		{
			labelStar[i].SetText(text);
		}
	}

	public void ClickButton()
	{

	}

	public MsgSaloonIndexResponse GetRes()
	{
		return data;
	}

	public int GetStarMax()
	{
		return max;
	}
}
