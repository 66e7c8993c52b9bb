/*
 * Fills an equipment detail panel from a MsgEquip, or calls Clear for a null item. Init shows the
 * icon, owner thumbnail, name, grade, type, level requirement, sell price, stat bonuses and option
 * lines. Most widgets are null-checked there, so a panel may leave them out. The protect buttons
 * call OnProtect, which asks the server to flip the item's protection. OnProtect then updates the
 * switch and the cached item from the reply.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.scene;
using valvanor.util;
using com.evlalix.network;

public class GemInfo {
	public string name;
	public int lv;

	public GemInfo(string name, int lv) {
		this.name = name;
		this.lv = lv;
	}
}

public class EquipDetailInfo : MonoBehaviour {
	public EquipmentIcon icon;
	public UILabel labelName;
	public UIGridLayout gridGrade;
	public TexLoader texHero;
	public UILabel labelHeroLv;

	public UILabel labelCost;
	public UILabel labelEffect;
	public UILabel labelOption;
	public UILabel labelType;

	public GameObject equiped;
	public UIButton protectBtn;
	public UIButton protectOffBtn;
	public ObjSwitch protect_switch;

	MsgEquip equip;
	bool readOnly;

	/// <summary>
	/// heroLv 0 means there is no hero level to compare with. readOnly hides the protect buttons
	/// and leaves the switch state untouched.
	/// </summary>
	public void Init(MsgEquip equip, int heroLv = 0, bool readOnly = true) {
		gameObject.SetActive(true);

		this.equip = equip;
		this.readOnly = readOnly;

		if (texHero != null) {
			texHero.gameObject.SetActiveEx(false);
		}

		// Hidden by default; it is shown only when the item has an owner hero.
		equiped.SetActiveEx(false);

		if (equip != null) {
			// icon
			if (icon != null) {
				icon.Init(equip);
			}
			// 장비주인 캐릭터
			if (texHero != null && equip.Hero_id.IsNotEmpty()) {
				texHero.gameObject.SetActiveEx(true);

				var hero = Net.Instance.GetHeroes().GetHero(equip.Hero_id);
				TexLoaderEx.SetHeroThumbnail(texHero, hero);
				equiped.SetActiveEx(true);
			}
			if (labelName != null) {
				// Example: Prefix "Old", Name "Sword" and enchant 3 give "Old Sword" inside the
				// colour tag followed by "+3". At enchant 0 the suffix is left out.
				if (equip.Enchant_level > 0) {
					labelName.SetText("[EDD632]{0} {1}[-]+{2}", equip.Prefix, equip.Name, equip.Enchant_level);
				} else {
					labelName.SetText("[EDD632]{0} {1}[-]", equip.Prefix, equip.Name);
				}
			}

			// 등급 
			if (gridGrade != null) {
				GameEx.SetGrade(gridGrade, equip.Grade);
			}

			if (labelType != null) {
				//장비 종류
				if (equip.Is_unique) {
					labelType.SetText("{0} {1}", Message.Get(Consts.T_UNIQUE), Message.Get(equip.Type_equip_slot));

				} else {
					labelType.SetText("{0}", Message.Get(equip.Type_equip_slot));
				}
			}

			//착용레벨
			if (labelHeroLv != null) {
				labelHeroLv.gameObject.SetActive(true);
				// The requirement turns red only when a real hero level is given and it is below
				// Level_limit. For example, heroLv 5 with limit 10 is red, while heroLv 0 or 12 is
				// not.
				if (heroLv == 0 || heroLv >= equip.Level_limit) {
					labelHeroLv.SetText("{0} {1} {2}", Message.Get(Consts.T_HERO), Message.Get(Consts.T_LEVEL), equip.Level_limit);
				} else {
					labelHeroLv.SetText("[ff0000]{0} {1} {2}[-]", Message.Get(Consts.T_HERO), Message.Get(Consts.T_LEVEL), equip.Level_limit);
				}
			}

			// 가격

			if (labelCost != null) {
				labelCost.gameObject.SetActive(true);
				labelCost.SetText("{0:N0}", equip.Sell_price);
			}


			// 기본 능력치
			if (labelEffect != null) {
				// Bonuses are appended in the order VIT, INT, POW, each only if above zero. A
				// newline is inserted only when text already exists, so there is no leading blank
				// line.
				labelEffect.SetText(string.Empty);

				if (equip.Lds_bonus > 0) {
					labelEffect.SetText(labelEffect.text + string.Format("[B7E360]{0}[-] + {1}", Message.Get("Str_VIT"), equip.Lds_bonus));
				}
				if (equip.Int_bonus > 0) {
					if (labelEffect.text.Length > 0)
						labelEffect.SetText(labelEffect.text + "\n");
					labelEffect.SetText(labelEffect.text + string.Format("[B7E360]{0}[-] + {1}", Message.Get("Str_INT"), equip.Int_bonus));
				}
				if (equip.Pow_bonus > 0) {
					if (labelEffect.text.Length > 0)
						labelEffect.SetText(labelEffect.text + "\n");
					labelEffect.SetText(labelEffect.text + string.Format("[B7E360]{0}[-] + {1}", Message.Get("Str_POW"), equip.Pow_bonus));
				}
			}

			// The item's own options come first, then each filled gem slot's options tagged with
			// the gem name. All entries are joined with a blank line between them.
			List<string> optionText = new List<string>();
			foreach (string desc in equip.Option_desces) {
				string optionStr = string.Format("[B7E360]{0}[-]", desc);
				optionText.Add(optionStr);
			}

			foreach (MsgGemSlot slot in equip.Gem_slots) {
				if (slot.Gem != null) {
					foreach(string desc in slot.Gem.Option_desces) {
						string gemOption = string.Format("[2686FC]({0}) {1}[-]", slot.Gem.Name, desc);
						optionText.Add(gemOption);
					}
				}
			}

			//추가능력치
			string optionList = StringUtil.Join("\n\n", optionText);
			labelOption.SetText(optionList);

			if (protect_switch != null) {
				protect_switch.gameObject.SetActiveEx(true);
				if (protectBtn != null) {
					protectBtn.SetCallback(OnProtect);
					protectBtn.SetActiveEx(!readOnly);
				}
				if (protectOffBtn != null) {
					protectOffBtn.SetCallback(OnProtect);
					protectOffBtn.SetActiveEx(!readOnly);
				}

				// The switch shows the stored protection state only in editable mode.
				if (protect_switch != null && !readOnly) {
					protect_switch.Set(equip.Is_protected);
				}
			}
		} else {
			Clear();
		}
	}

	public void Clear() {
		icon.Clear();
		if (gridGrade != null) {
			gridGrade.Clear();
		}
		if (texHero != null) {
			texHero.Clear();
		}

		labelType.SetText(string.Empty);
		labelName.SetText(string.Empty);
		labelHeroLv.SetActiveEx(false);
		labelCost.SetActiveEx(false);
		labelEffect.SetText(string.Empty);
		labelOption.SetText(string.Empty);
		protect_switch.SetActiveEx(false);
	}

	public MsgEquip GetEquip() {
		return equip;
	}

	/// <summary>
	/// Does nothing when there is no item. The new state is taken from the server reply and written
	/// back to the cached item.
	/// </summary>
	void OnProtect() {
		if (equip == null) return;
		Net.Instance.ProtectEquip(equip.Equip_id, !equip.Is_protected,
			res => {
				protect_switch.Set(res.Is_protected);
				equip.Is_protected = res.Is_protected;
			}
		);
	}
}
