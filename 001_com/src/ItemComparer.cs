/*
 * Sorts equipment for the inventory. The base comparer unwraps EquipCellData and puts nulls last.
 * Items without a Hero_id come before assigned ones, and when heroLv is positive, items above that
 * level limit go after usable ones. Only after these rules does a subclass key decide: newest
 * first, rarity then enchant then age, level limit, a stat bonus, enchant level, type or equip id.
 */
using UnityEngine;
using System.Collections;
using QUARIZA;

public abstract class ItemComparer : System.Collections.IComparer
{
	/// <summary>
	/// 0 turns off the level-limit rule in Compare.
	/// </summary>
	public int heroLv;
	protected abstract int CompareItem (MsgEquip i1, MsgEquip i2);
	
	public ItemComparer() {
        heroLv = 0;
	}

	public ItemComparer(int heroLv) {
        this.heroLv = heroLv;
	}
	
	public int Compare(object x, object y) {
		// Accepts cell wrappers or raw equipment; anything else becomes null and sorts last.
		MsgEquip i1 = x is EquipCellData ? (x as EquipCellData).equip : x as MsgEquip;
		MsgEquip i2 = y is EquipCellData ? (y as EquipCellData).equip : y as MsgEquip;

		if (i1 == null) {
			return 1;
		}
		if (i2 == null) {
			return -1;
		}
        // Applies only when exactly one item lacks a Hero_id; that unassigned item comes first.
        if ((i1.Hero_id.IsEmpty()) ^ (i2.Hero_id.IsEmpty())) {
			return i1.Hero_id.IsEmpty() ? -1 : 1;
		}
        // With heroLv 30, an item limited to 35 sorts after one limited to 20; when both are above
        // or both within the limit, the subclass decides.
        if (heroLv > 0) {
			if (i1.Level_limit > heroLv && i2.Level_limit <= heroLv) {
				return 1;
			}
			if (i2.Level_limit > heroLv && i1.Level_limit <= heroLv) {
				return -1;
			}
		}
        int compared = CompareItem(i1, i2);
        return compared;
	}
}

/** 인벤토리 정렬기준 */
public class ItemAcquiredTimeComparer : ItemComparer
{
    public ItemAcquiredTimeComparer() : base(0) {}
    public ItemAcquiredTimeComparer(int level) : base(level) {}

	/// <summary>
	/// Larger Created_ago (a later local time once received, so newer) sorts first.
	/// </summary>
	protected override int CompareItem (MsgEquip i1, MsgEquip i2) {
		return i2.Created_ago - i1.Created_ago;
	}
}

/** 인벤토리 정렬기준 */
public class ItemRarityComparer : ItemComparer
{
    public ItemRarityComparer() : base(0) {}
    public ItemRarityComparer(int level) : base(level) {}

	protected override int CompareItem (MsgEquip i1, MsgEquip i2) {
		// Higher grade first, then higher enchant level, then larger Created_ago.
		int ratity = i2.GetGradeNo() - i1.GetGradeNo();
		if (ratity != 0) {
			return ratity;
		}
		int enchant = i2.Enchant_level - i1.Enchant_level;
		if (enchant != 0) {
			return enchant;
		}
		return i2.Created_ago - i1.Created_ago;
	}
}

/** 인벤토리 정렬기준 */
public class ItemReqLevelComparer : ItemComparer
{
    public ItemReqLevelComparer() : base(0) {}
    public ItemReqLevelComparer(int level) : base(level) {}

	protected override int CompareItem (MsgEquip i1, MsgEquip i2) {
		// Lowest level limit first.
		return i1.Level_limit - i2.Level_limit;
	}
}

/** 인벤토리 정렬기준 */
public class ItemIntComparer : ItemComparer
{
    public ItemIntComparer() : base(0) {}
    public ItemIntComparer(int level) : base(level) {}

	protected override int CompareItem (MsgEquip i1, MsgEquip i2) {
		// Highest Int_bonus first; the Pow and Lds comparers below work the same way.
		return i2.Int_bonus - i1.Int_bonus;
	}
}

/** 인벤토리 정렬기준 */
public class ItemPowerComparer : ItemComparer
{
    public ItemPowerComparer() : base(0) {}
    public ItemPowerComparer(int level) : base(level) {}

	protected override int CompareItem (MsgEquip i1, MsgEquip i2) {
		return i2.Pow_bonus - i1.Pow_bonus;
	}
}

/** 인벤토리 정렬기준 */
public class ItemLeadComparer : ItemComparer
{
    public ItemLeadComparer() : base(0) {}
    public ItemLeadComparer(int level) : base(level) {}

	protected override int CompareItem (MsgEquip i1, MsgEquip i2) {
		return i2.Lds_bonus - i1.Lds_bonus;
	}
}

/** 인벤토리 정렬기준 */
public class ItemEnchantComparer : ItemComparer
{
    public ItemEnchantComparer() : base(0) {}
    public ItemEnchantComparer(int level) : base(level) {}

	protected override int CompareItem (MsgEquip i1, MsgEquip i2) {
		// Lowest enchant level first, the reverse of the enchant tie-break in ItemRarityComparer.
		return i1.Enchant_level - i2.Enchant_level;
	}
}

/** 인벤토리 정렬기준 */
public class ItemKindComparer : ItemComparer
{
    public ItemKindComparer() : base(0) {}
    public ItemKindComparer(int level) : base(level) {}

	protected override int CompareItem (MsgEquip i1, MsgEquip i2) {
		// Ascending by the parsed equipment type value.
		return i1.GetEquipTypeParse() - i2.GetEquipTypeParse();
	}
}


/** 인벤토리 정렬기준 */
public class ItemEquipIdComparer : ItemComparer
{
    public ItemEquipIdComparer() : base(0) {}
    public ItemEquipIdComparer(int level) : base(level) {}

	protected override int CompareItem (MsgEquip i1, MsgEquip i2) {
		return i1.Equip_id.CompareTo(i2.Equip_id);
	}
}
