/*
 * Shows one equipment item as an icon with its texture, enchant level, an optional title, an armed
 * marker and a grade display. The one-argument Init stores the item. It then either hands over to
 * the two-argument Init with the item's own enchant level, or clears the icon when the item is
 * null. The two-argument Init lets a caller show any level without storing the item. GetEquip
 * returns only what the one-argument Init stored.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;

public class EquipIcon : MonoBehaviour {
	public TexLoader icon;
	public GameObject emptyObj;
	public UILabel title;
	public UILabel enchantLv;
    public GameObject armed;
    public UIGridLayout gradeGrid;
    public HeroGradeView gradeView;
    private MsgEquip equip;

    public void Init(MsgEquip equip) {
        this.equip = equip;
        if(equip != null) {
            Init(equip, equip.Enchant_level);
        } else {
            Clear();
        }
    }
    
    public void Init(MsgEquip equip, int levelVal) {
        if(equip != null) {
            icon.SetEquipIcon(equip);
			// A level of zero or below shows no label, and 5 shows "+5".
			if(levelVal <= 0) {
				enchantLv.SetText(null);
			} else {
                enchantLv.SetText("+"+levelVal);
			}
            if(title != null) {
                title.SetText("{0}({1})", equip.Name, Message.Get(equip.Grade));
            }
            if(armed != null) {
                armed.SetActive(equip.Hero_id.IsNotEmpty());
            }
            // When both are assigned, the grid wins and gradeView is left untouched.
            if(gradeGrid != null) {
                gradeGrid.SetDummyModel(equip.GetGradeNo());
            } else if(gradeView != null) {
                gradeView.SetGrade(equip.GetGradeNo()); 
            }
        } else {
            icon.Clear();
            enchantLv.SetText(null);
            title.SetText(null);
            armed.SetActive(false);
        }
    }
	
	/// <summary>
	/// Resets the icon, level and grade only, so the title and armed marker keep whatever the last
	/// Init set.
	/// </summary>
	public void Clear() {
        icon.Clear();
        enchantLv.SetText(null);
        if(gradeGrid != null) {
            gradeGrid.Clear();
        } else if(gradeView != null) {
            gradeView.Clear();
        }
	}

    public MsgEquip GetEquip() {
        return equip; 
    }
}
