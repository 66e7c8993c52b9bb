/*
 * Extension methods that read values out of an equipment message: its grade and grade number, its
 * type and slot taken from the slot string, whether it is marked new, its slot-name index, a
 * multi-line bonus text and how many materials an upgrade needs. GetEquipSlot also calls into the
 * shared network instance's hero map when the item has a hero id.
 */
using System.Collections.Generic;
using valvanor.util;
using com.evlalix.network;
using valvanor.log;
using valvanor;

public static class MsgEquipEx
{
    public static HeroGrade GetGrade(this MsgEquip equip)
    {
        return HeroGrade.ParseEx(equip.Grade);
    }
    /// <summary>
    /// The grade number is the grade field of the HeroGrade that ParseEx returns for equip.Grade.
    /// </summary>
    public static int GetGradeNo(this MsgEquip equip)
    {
        return equip.GetGrade().grade;
    }
    public static EquipType GetEquipType(this MsgEquip equip)
    {
        return StringEx.ParseEnum<EquipType>(equip.Type_equip_slot);
    }
    /// <summary>
    /// An item with a hero id is treated as equipped: the slot string "WEAPON" gives WEAPON and any
    /// other string gives ARMOR1. An item with no hero id is UNSET.
    /// </summary>
    public static EquipSlot GetEquipSlot(this MsgEquip equip)
    {
        if (equip.Hero_id != null)
        {
            if (equip.Type_equip_slot == "WEAPON")
            {
                return EquipSlot.WEAPON;
            }
            var net = Net.Instance;
            HeroMap heroList = net.GetHeroes();
            MsgHero hero = heroList.GetHero(equip.Hero_id);
            return EquipSlot.ARMOR1;
        }
        return EquipSlot.UNSET;
    }
    /// <summary>
    /// The first mark whose origin_id equals this equip id decides, and the result is the inverse
    /// of its old flag. An equip with no matching mark counts as new, so an empty list gives true.
    /// </summary>
    public static bool GetNewMark(this MsgEquip equip, List<mark_new> new_list)
    {
        foreach (mark_new mark in new_list)
        {
            if (mark.origin_id == equip.Equip_id)
            {
                return !(mark.old);
            }
        }
        return true;
    }
    /// <summary>
    /// Scans indices 1 through 6 for the first EquipTypeName.GetName value that matches the slot
    /// string, and 0 means no match. For example, a slot string equal to GetName(3) gives 3.
    /// </summary>
    public static int GetEquipTypeParse(this MsgEquip equip)
    {
        int temp = 0;
        for (int i = 1, n = 7; i < n; i++)
        {
            if (equip.Type_equip_slot.EqualsEx(EquipTypeName.GetName(i)))
            {
                temp = i;
                break;
            }
        }
        return temp;
    }
    /// <summary>
    /// Adds one line for each VIT, INT or POW bonus above zero. When is_option_desc is set, it also
    /// adds one line per option description wrapped in the color tag, and joins all lines with
    /// newlines. For example, Lds_bonus 5 and Pow_bonus 2 with no options give "[B7E360]VIT[-] +
    /// 5\n[B7E360]POW[-] + 2".
    /// </summary>
    public static string GetOption(this MsgEquip equip, bool is_option_desc, string color = "ffffff")
    {
        List<string> contents = new List<string>();
        if (equip.Lds_bonus > 0)
        {
            contents.Add(string.Format("[B7E360]VIT[-] + {0}", equip.Lds_bonus));
        }
        if (equip.Int_bonus > 0)
        {
            contents.Add(string.Format("[B7E360]INT[-] + {0}", equip.Int_bonus));
        }
        if (equip.Pow_bonus > 0)
        {
            contents.Add(string.Format("[B7E360]POW[-] + {0}", equip.Pow_bonus));
        }
        if (is_option_desc)
        {
            foreach (string b in equip.Option_desces)
            {
                string msg = string.Format("[{0}]{1}[-]", color, b);
                contents.Add(msg);
            }
        }
        return StringUtil.Join("\n", contents);
    }
    /// <summary>
    /// Enchant level 0 or 1 needs 1, level 2 or 3 needs 2, and level 4 needs 4. Any other level
    /// logs an error and returns 0.
    /// </summary>
    public static int GetNeedStuffCount(this MsgEquip equip)
    {
        if (equip.Enchant_level == 0 || equip.Enchant_level == 1)
        {
            return 1;
        }
        else if (equip.Enchant_level == 2 || equip.Enchant_level == 3)
        {
            return 2;
        }
        else if (equip.Enchant_level == 4)
        {
            return 4;
        }
        UnityEngine.Debug.LogErrorFormat("Level {0} Equipment can't be upgraded", equip.Enchant_level);
        return 0;
    }
}
