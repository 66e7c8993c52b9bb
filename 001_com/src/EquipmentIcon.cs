/*
 * Draws an equipment icon with its frame, name and grade, enchant level and up to three gem slots.
 * Init takes a live MsgEquip and keeps it for GetEquip. InitData takes item data, shows no enchant
 * level and hides the gem slots. Both fall back to Clear on null.
 */
using UnityEngine;
using UnityEngine.Serialization;
using valvanor.ngui;

public class EquipmentIcon : MonoBehaviour {
	const string EQUIP_ICON_URL = "${CDN}/res/ui/icon/{0}.asset";

	public TexLoader icon;
	public UISprite frame;

	[FormerlySerializedAs("name")]
	public UILabel nameLabel;
	public UILabel enchantLv;
	public GameObject grade_frame;

	public HeroGradeView gradeView;
	public TexLoader[] texGem;

	MsgEquip equip;

	public void Init(MsgEquip equip) {
		this.equip = equip;

		grade_frame.SetActiveEx(true);
		if (equip != null) {
			// The enchant suffix uses the item's own Enchant_level. The two-argument overload lets
			// callers show a different level.
			Init(equip, equip.Enchant_level);
		} else {
			Clear();
		}
	}

	public void InitData(MsgEquipData equip) {
		grade_frame.SetActiveEx(true);
		if(frame != null) {
			// Unique items get the unique frame sprite; all others, and null, get the normal one.
			frame.spriteName = (equip != null && equip.Is_unique == true) ? "icon_uniq_frame" : "icon_equip_frame_02";
		}

		if (equip != null) {
			TexLoaderEx.SetEquipIcon(icon, equip.Type_equip);
			enchantLv.SetText(null);
			nameLabel.SetText("{0}({1})", equip.Name, Message.Get(equip.Grade));
			if (gradeView != null && gradeView.gameObject.activeSelf) {
				gradeView.SetGrade(HeroGrade.ParseEx(equip.Grade));
			}
			for (int i = 0; i < 3; i++) {
				texGem[i].gameObject.SetActive(false);
			}
		} else {
			Clear();
		}
	}
	
	public void Init(MsgEquip equip, int levelVal) {
		if (equip != null) {
			if(frame != null) {
				frame.spriteName = (equip != null && equip.Is_unique == true) ? "icon_uniq_frame" : "icon_equip_frame_02";
			}

			TexLoaderEx.SetEquipIcon(icon, equip);
			// Zero or negative levels show no suffix; for example, 2 shows "+2".
			if (levelVal <= 0)
				enchantLv.SetText(null);
			else
				enchantLv.SetText("+"+levelVal);
			nameLabel.SetText("{0}({1})", equip.Name, Message.Get(equip.Grade));
			if (gradeView != null && gradeView.gameObject.activeSelf) {
				gradeView.SetGrade(equip.GetGrade());
			}
			for (int i = 0; i < 3; i++) {
				texGem[i].Clear();
			}
			// index carries over between the two loops. Slots 0 to Count-1 are shown, with a gem
			// icon only when a gem is set, and the rest up to 3 are hidden. For example, one slot
			// shows texGem[0] and hides texGem[1] and texGem[2]. Gem_slots must hold at most three
			// entries, because texGem is indexed by slot number.
			int index = 0;
			for (; index < equip.Gem_slots.Count; index++) {
				MsgGemSlot slot = equip.Gem_slots.Get(index);
				texGem[index].gameObject.SetActive(true);
				if (slot.__isset.gem) {
					TexLoaderEx.SetGemIcon(texGem[index], slot.Gem.Id);
				}
			}
			for (; index < 3; index++) {
				texGem[index].gameObject.SetActive(false);
			}
		} else {
			Clear();
		}
	}

	public void Clear() {
		if(frame != null) {
			frame.spriteName = "icon_equip_frame_02";
		}

		if (icon != null) {
			icon.Clear();
		}
		enchantLv.SetText(null);
		nameLabel.SetText(null);
		enchantLv.SetText(null);
		if (gradeView != null) {
			gradeView.Clear();
		}
		for (int i = 0; i < 3; i++) {
			texGem[i].gameObject.SetActive(false);
		}
	}

	public MsgEquip GetEquip() {
		return equip;
	}
}
