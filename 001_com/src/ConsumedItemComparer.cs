/*
 * Sorts consumable items given either as ConsumeItemCell wrappers (their data is compared) or as
 * MsgItem; null entries go to the end, and subclasses supply the real key, here ascending
 * Showing_order.
 */
using System.Collections;
using System.Collections.Generic;

/**
 * 재료로 사용되는 소비템 정렬자
 */
public abstract class ConsumedItemComparer : IComparer {
	protected abstract int CompareItem (MsgItem i1, MsgItem i2);
	
	protected ConsumedItemComparer() {
	}
	
	public int Compare(object x, object y) {
		// Anything that is neither type becomes null here and so sorts after every item.
		MsgItem i1 = x is ConsumeItemCell ? (x as ConsumeItemCell).data : x as MsgItem;
		MsgItem i2 = y is ConsumeItemCell ? (y as ConsumeItemCell).data : y as MsgItem;

		if (i1 == null) {
			return 1;
		}
		if (i2 == null) {
			return -1;
		}
		
		return CompareItem(i1, i2);
	}
}

public class ItemOrderComparer : ConsumedItemComparer {
	protected override int CompareItem (MsgItem i1, MsgItem i2) {
		return i1.Showing_order - i2.Showing_order;
	}
}
