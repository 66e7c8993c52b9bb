/*
 * Holds the hero summary records for summon tracking, and the tab that lists every summon pick.
 * VillainInfo's public fields are what JsonMapper.ToJson writes as the villain_in value in
 * StoreLotteryCell. StoreLotteryTab fetches the shop info and then fills its grid with pick
 * indexes. Each cell then looks up its own pick.
 */
using UnityEngine;
using System;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class VillainInfo
{
	public string name;
	public string id;
	public int lv;
	public int star;
	public int type;

	public VillainInfo(string name, string id, int lv, int star, int type)
	{
		this.name = name;
		this.id = id;
		this.star = star;
		this.lv = lv;
		this.type = type;
	}
}

public class StoreLotteryTab : UITab
{
	public UIGridLayout lotteryGrid;
	public UIScrollView scroll;
	MsgItemShopResponse data;
	bool bResetPos;

	protected override void Init()
	{
	}

	protected override void GetContents(object seed, Action callback)
	{
		Net.Instance.GetShopInfo((res) =>
		{
			data = res;
			callback.Invoke();
		});
	}

	protected override void SetContents()
	{
		// The model holds only indexes. For example, three picks give {0, 1, 2}, and each cell
		// gets its MsgPick from fresh shop info.
		int[] datas = new int[data.Picks.Count];
		for (int i = 0; i < datas.Length; i++)
		{
			datas[i] = i;
		}
		
		lotteryGrid.SetModel(this, datas);
		// PreOpen sets this flag, so the scroll resets once after the tab opens and not on later
		// refreshes.
		if(bResetPos) {
			scroll.ResetPosition();
			bResetPos = false;
		}
	}

	protected override void PreOpen() 
	{
		bResetPos = true;
	}

	protected override void PostClose()
	{
	}
}
