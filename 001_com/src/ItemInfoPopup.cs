/*
 * Shows details for one reward, hero or equipment entry, and lets the player claim a mileage
 * reward. The static openers wrap the object in an ItemInfoPopupData. Its type string picks the
 * branch in SetContents, which fills the labels, icon and layout switch. When the data is marked
 * as rewarded, the confirm button is rebound to OnReward. OnReward asks for confirmation, calls
 * the server, logs an analytics event, closes this popup and opens a completion popup.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;
using UnityEngine;

public class ItemInfoPopup : PopupBase {

	/// <summary>
	/// Type strings that SetContents compares to choose the seed type to cast to and the layout to
	/// show.
	/// </summary>
	public const string INFO_REWARD = "info_reward";
	public const string INFO_HERO = "info_hero";
	public const string INFO_EQUIP = "info_equip";

	const string CONFIRM_BUTTON = "confirm_btn";

	public TexLoader tex;
	public UILabel titleType;
	public UILabel title;
	public UILabel haveCount;
	public UILabel labelDesc;
	public EquipmentIcon equip_icon;

	public ObjSwitch obj_switch;

	public UIButton close_btn;
	public UILabel close_btn_label;

	ItemInfoPopupData data;
	MsgReward item;
	MsgHeroData hero;
	MsgEquipData equip;

	protected override void Init (UIWindow window)
	{
		// By default, both the window's confirm button and the separate close button close the
		// popup; SetContents may later rebind the confirm button.
		window.SetCallback(CONFIRM_BUTTON, Close);
		close_btn.SetCallback(Close);
	}

	protected override void PreOpen ()
	{

	}

	protected override void PreClose ()
	{
	}

	protected override void PostOpen ()
	{
	}

	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}

	protected override void SetContentsLazy ()
	{
	}

	protected override void GetContents(System.Object seed, Action callback)
	{
		// The seed is cast with as, and SetContents reads data.is_rewarded first, so it expects
		// this cast to succeed.
		data = seed as ItemInfoPopupData;
		callback();
	}

	protected override void SetContents()
	{
		// The separate close button is shown only for rewarded entries, where confirm claims
		// instead of closing.
		close_btn.SetActiveEx (data.is_rewarded);

		if (data.type_reward == INFO_REWARD) {
			obj_switch.Set ("ELSE");

			MsgReward item = data.seed as MsgReward;
			this.tex.SetRewardIcon(item);

			// A count is shown only above one: a reward with Value 3 reads "Name x3", while Value
			// 1 shows just the name.
			if (item.Value > 1)
				title.SetText ("{0} x{1}", item.Name, item.Value);
			else
				title.SetText (item.Name);

			labelDesc.SetText (item.Desc);
			titleType.SetText (Message.Get (item.Type_reward));
		}
		else if (data.type_reward == INFO_HERO) {
			obj_switch.Set ("ELSE");

			MsgHeroData hero = data.seed as MsgHeroData;
			this.tex.SetHeroThumbnail(hero.Card_id);
			
			title.SetText ("{0}{1}  {2}", 
				               Message.Get ("LEVEL"), hero.Level_max, hero.Name);
			labelDesc.SetText ("{0} {1} ({2})", 
				                   hero.Nick, hero.Name, 
				                   Message.Get (HeroGrade.GetGradeString (hero.Grade)));

			titleType.SetText (Message.Get ("HERO"));
		}
		else if (data.type_reward == INFO_EQUIP) {
			// Equipment uses the EQUIP layout with its own icon component; the reward and hero
			// types share the ELSE layout.
			obj_switch.Set ("EQUIP");

			var equip = data.seed as MsgEquipData;
			this.equip_icon.InitData (equip);
			this.tex.SetEquipIcon(equip.Type_equip);

			title.SetText ("{0} ({1})", equip.Name, Message.Get (HeroGrade.GetGradeString (equip.Grade)));

			// Builds one line for each stat above zero, in VIT, INT, POW order, with a newline
			// only between lines. For example, Lead 0, Intel 5 and Power 3 give the INT line and
			// then the POW line. The bracketed prefix is NGUI color markup.
			string stat = string.Empty;
			if(equip.Max_stat.Lead > 0 )
				stat = string.Format("[B7E360]VIT[-] + {0}", equip.Max_stat.Lead);
			if (equip.Max_stat.Intel > 0 ) {
				if(stat.Length > 0) stat += "\n";
				stat += string.Format("[B7E360]INT[-] + {0}", equip.Max_stat.Intel);
			}
			if (equip.Max_stat.Power > 0 ) {
				if(stat.Length > 0) stat += "\n";
				stat += string.Format("[B7E360]POW[-] + {0}", equip.Max_stat.Power);
			}

			if (equip.Is_unique) 
				titleType.SetText ("{0} {1}", Message.Get( "3330"), Message.Get (equip.Type_equip_slot));
			else
				titleType.SetText (Message.Get (equip.Type_equip_slot));
			
			// SetEquipOption writes the option text into the label first, and the next line reads
			// that text back to put the stat lines above it, so these two calls depend on their
			// order. With no stat above zero, the text starts with an empty line.
			labelDesc.SetEquipOption(equip);
			labelDesc.SetText("{0}\n{1}", stat, labelDesc.text);
		}

		// Rebinding on every SetContents keeps a reused popup from carrying the OnReward binding
		// into a plain info view.
		close_btn_label.SetText(data.is_rewarded ? Message.Get("25") : Message.Get("1"));

		if (data.is_rewarded) {
			window.SetCallback(CONFIRM_BUTTON, OnReward);
		}
		else
			window.SetCallback(CONFIRM_BUTTON, Close);

	}

	public void OnReward () {
		ConfirmPopup.OpenMessage ("24", "8145", "25", delegate(ConfirmPopup response) {
			if(response.IsOk())
			{
				Net.Instance.GetSaloonMileageRwd((MsgSaloonMileagerewardResponse res) => {
					// The shared analytics parameters are copied into a new dictionary; Add throws
					// if that set already holds either added key.
					Dictionary<string, string> param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
					param.Add("ch_saloon_mileage", data.dtMileage);

					List<ItemInfo> itemList = new List<ItemInfo>();
					// The logged item list holds exactly one entry, the bonus reward from the
					// response, serialized with LitJson.
					ItemInfo item = new ItemInfo(res.Reward_bonus.Reward_id, res.Reward_bonus.Amount);
					itemList.Add(item);
					param.Add("item_in", LitJson.JsonMapper.ToJson(itemList));

					Sway.trackEvent("saloon_mileage_reward", param);

					// This runs only in the success callback, so the popup stays open unless the
					// server returns a reward.
					Close();
					CompletePopup.OpenComplete(CompleteType.RewardGain, res.Reward_bonus);
					EventComponent.SendEvent("saloon.changed", null);
				}, null);

			}
		});
	}

	public override PopupLayer GetLayer ()
	{
		return PopupLayer.PRIORITY1;
	}

	public override TopMenu.UI_MODE GetUiMode ()
	{
		return TopMenu.UI_MODE.STAY;
	}

	public static void Open(System.Object seed, Action<ItemInfoPopup> callback=null) {

		PopupManager.Open<ItemInfoPopup> (new ItemInfoPopupData(INFO_REWARD, seed, false, string.Empty), callback);
	}

	/// <summary>
	/// Opens for the first non-null of Item, Hero and Equip, in that order; if all three are null,
	/// no popup opens and callback is never invoked.
	/// </summary>
	public static void OpenShopItem(MsgTrampShopItem shop_item, Action<ItemInfoPopup> callback = null){
		if (shop_item.Item != null) {
			PopupManager.Open<ItemInfoPopup> (new ItemInfoPopupData(INFO_REWARD, shop_item.Item, false, string.Empty), callback);
		}
		else if (shop_item.Hero != null) {
			PopupManager.Open<ItemInfoPopup> (new ItemInfoPopupData(INFO_HERO, shop_item.Hero, false, string.Empty), callback);
		}
		else if (shop_item.Equip != null) {
			PopupManager.Open<ItemInfoPopup> (new ItemInfoPopupData(INFO_EQUIP, shop_item.Equip, false, string.Empty), callback);
		}
	}
}
