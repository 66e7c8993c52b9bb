/*
 * Fills an item detail panel for either a gem or a consumable item, or clears it when given null.
 * Both overloads hide labelBot, and only the item overload shows a level requirement.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.util;
using com.evlalix.network;

public class ItemDetailInfo : MonoBehaviour {
	public TexLoader thumb;
	public UILabel labelName;
	public UILabel labelBot;
	public UILabel labelCount;
	public UILabel labelDesc;
	public UILabel labelLimit;

	public void Init(MsgGem gem) {
		if (gem != null) {
			if (thumb != null) {
				TexLoaderEx.SetGemIcon(thumb, gem.Id);
			}
			if (labelName != null) {
				labelName.SetText(gem.Name);
			}
			if (labelCount != null) {
				labelCount.gameObject.SetActive(true);
				labelCount.SetPlainNumber(gem.Amount);
			}
			if (labelDesc != null) {
				// The gem description is followed by a space and a newline.
				labelDesc.SetText("{0} \n", gem.Desc);
			}
			if (labelBot != null) {
				labelBot.gameObject.SetActive(false);
				labelBot.SetText(string.Empty);
			}
			labelLimit.SetText(string.Empty);
		} else {
			Clear();
		}
	}
	
	public void Init(MsgItem item) {
		if (item != null) {
			if (thumb != null) {
				TexLoaderEx.SetConsumeIcon(thumb, item.Type);
			}
			if (labelName != null) {
				labelName.SetText("{0}", item.Name);
			}
			if (labelCount != null) {
				labelCount.gameObject.SetActive(true);
				labelCount.SetPlainNumber(item.Count);
			}
			if (labelDesc != null) {
				labelDesc.SetText("{0}", item.Desc);
			}

			labelBot.gameObject.SetActive(false);
			// A requirement appears only above level 1. It is green if the lord's Villains_level
			// meets it and red otherwise; for example, a requirement of 10 with level 8 shows red.
			int lv = item.Is_useable_lv;
			if (lv > 1) {
				string str = string.Format("[D8DCA6]{0}[-] [{1}]{2}[-]", Message.Get("6121"), 
				                           Net.Instance.GetLord().Villains_level >= lv ? "00ff00" : "ff0000", lv);
				labelLimit.SetText(str);
			} else {
				labelLimit.SetText(string.Empty);
			}
		} else {
			Clear();
		}
	}

	public void Clear() {
		// Unlike Init, Clear does not null-check its widgets, so all of them must be assigned.
		thumb.Clear();
		labelName.SetText(string.Empty);
		labelCount.gameObject.SetActive(false);
		labelBot.gameObject.SetActive(false);
		labelDesc.SetText(string.Empty);
		labelLimit.SetText(string.Empty);
	}
}
