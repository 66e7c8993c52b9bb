
/// <summary>
/// Orders equipment for stuff grids, taking the item from a StuffItemCellData or using a MsgEquip
/// directly; anything that is not equipment counts as null and is placed after real items. Each
/// subclass subtracts i1 from i2, so larger values come first: Compare(grade 3, grade 5) returns 2,
/// and grade 5 is placed first.
/// </summary>
public abstract class StuffItemComparer : System.Collections.IComparer {
	protected abstract int CompareItem(MsgEquip i1, MsgEquip i2);
	public int Compare(object x, object y) {
		MsgEquip i1 = x is StuffItemCellData ? (x as StuffItemCellData).data as MsgEquip : x as MsgEquip;
		MsgEquip i2 = y is StuffItemCellData ? (y as StuffItemCellData).data as MsgEquip : y as MsgEquip;
		if(i1 == null)
			return 1;
		if(i2 == null)
			return -1;
		return CompareItem(i1, i2);
	}
}

public class StuffItemGradeComparer : StuffItemComparer {
	protected override int CompareItem(MsgEquip i1, MsgEquip i2) {
		// Equal grades fall back to enchant level, then to level limit.
		int result = i2.GetGradeNo() - i1.GetGradeNo();
		if(result != 0)
			return result;
		result = i2.Enchant_level - i1.Enchant_level;
		if(result != 0)
			return result;
		return i2.Level_limit - i1.Level_limit;
	}
}


public class StuffItemHeroLvComparer : StuffItemComparer {
	protected override int CompareItem(MsgEquip i1, MsgEquip i2) {
		return i2.Level_limit - i1.Level_limit;
	}
}

public class StuffItemGetComparer : StuffItemComparer {
	protected override int CompareItem(MsgEquip i1, MsgEquip i2) {
		return i2.Created_ago - i1.Created_ago;
	}
}

public class StuffItemPowComparer : StuffItemComparer {
	protected override int CompareItem(MsgEquip i1, MsgEquip i2) {
		return i2.Pow_bonus - i1.Pow_bonus;
	}
}

public class StuffItemIntComparer : StuffItemComparer {
	protected override int CompareItem(MsgEquip i1, MsgEquip i2) {
		return i2.Int_bonus - i1.Int_bonus;
	}

}

public class StuffItemLeadComparer : StuffItemComparer {
	protected override int CompareItem(MsgEquip i1, MsgEquip i2) {
		return i2.Lds_bonus - i1.Lds_bonus;
	}
}
