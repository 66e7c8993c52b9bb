/*
 * Returns the item's count, treating a null item as zero.
 */
using valvanor.util;
using com.evlalix.network;
using valvanor.log;
using valvanor;

public static class MsgItemEx
{ 
    public static int GetCount(this MsgItem item)
    {
        if (item == null) return 0;
        return item.Count;
    }
}
