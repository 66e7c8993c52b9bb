/*
 * Shows one booster in a grid cell. InitCell fills the labels from a MsgBooster and picks which
 * button group ObjSwitch shows. The use button opens an item picker and sends a single-item use to
 * the server. The buy button opens the shop for the booster's type.
 */
using valvanor.ngui;
using UnityEngine;
using com.evlalix.network;
using valvanor.scene;
using System.Collections.Generic;
using System;

public class BoosterCell : UIGridCell {
	public TexLoader icon;
	public UILabel title;
	public UILabel desc;
	public UILabel itemCount;
	public TimerBar progress;
	public ObjSwitch btn_switch;
	
	public UIButton btnBuy;
	public UIButton btnUse;
	private MsgBooster booster;
	protected override void InitCell (object val){
		booster = val as MsgBooster;
		icon.SetBoosterFeverIcon(booster.Type_booster);
		title.SetText(booster.Name);
		desc.SetText(booster.Desc);
		itemCount.SetText("{0}: {1}", Message.Get("HAVE") ,booster.Item_count);
		btnUse.SetCallback(OnUse);
		btnBuy.SetCallback(OnBuy);
		
		// 버튼이 표시되는 순서: 부스터 사용 -> 구매
		if(booster.GetTimer().IsOverOrNull()) {
			if(booster.Item_count > 0) {
				btn_switch.Set("use");
			} else {
				btn_switch.Set("buy");
			}
		} else {
			if(progress != null) {
				btn_switch.Set("doing");
				progress.Init(booster.GetTimer());
			}
			
		}
	}
	void OnUse(){
		List<string> args = new List<string>();
		args.Add(booster.Type_booster);

		StuffPopup.Open(STUFF_VIEW.ITEM_STUFF, 1, null, args, UPGRADE_TYPE.UPGRADE_NONE, 0, delegate(StuffPopup p) {
			var selected = p.GetSelectedItems ();
			if (selected!= null && selected.Count>0) {
				MsgItem item = (MsgItem)p.GetSelectedItem (0).data;
				Net.Instance.UseItem(item.Type, 1, delegate(MsgItemUseResponse res) {
				}, null);
			}
		});
	}

	void OnBuy() {
		ShopItemPopup.Open(booster.Type_booster);
	}
}
