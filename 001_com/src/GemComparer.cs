/*
 * Orders MsgGem values for non-generic sorting: a null or non-MsgGem value sorts after a gem, and
 * subclasses compare two gems.
 */
using System.Collections.Generic;


public abstract class GemComparer : System.Collections.IComparer
{
    public int Compare(object x, object y)
    {
        MsgGem i1 = (x as MsgGem);
        MsgGem i2 = (y as MsgGem);

        if (i1 == null)
            return 1;
        if (i2 == null)
            return -1;

        return CompareGem(i1, i2);
    }
    protected abstract int CompareGem(MsgGem i1, MsgGem i2);

}

public class GemOrderComparer : GemComparer
{
    protected override int CompareGem(MsgGem i1, MsgGem i2)
    {
        // Descending by Showing_order: a gem with order 5 comes before one with order 2, since 2 -
        // 5 = -3.
        return i2.Showing_order - i1.Showing_order;
    }
}
