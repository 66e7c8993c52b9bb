/*
 * Fills a grid with only the LP-priced shop items. GetContents fetches the shop data and then
 * signals the caller. SetContents then builds the cell data from that response.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class StoreFPTab : UITab
{
	public UIGridLayout grid;
	MsgItemShopResponse data;

	protected override void Init ()
	{
	}

	protected override void GetContents(object seed, Action callback)
	{
		Net.Instance.GetShopInfo((res) => {
			data = res;
			callback.Call();
		});
	}

	protected override void SetContents()
	{
		var feathers = new List<StoreFPCellData>();
		int i = 0;
		foreach(var api in data.Items) {
			if(api.Type_cost=="LP") {
				// The number counts only the items that pass the LP filter, so it is not an index
				// into data.Items.
				feathers.Add(new StoreFPCellData(api, i++));
			}
		}
		grid.SetModel<StoreFPCellData>(this, feathers);
	}

	protected override void PreOpen() {}

	protected override void PostClose() {}
}
