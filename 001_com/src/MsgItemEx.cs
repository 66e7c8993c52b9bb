using valvanor.unet;
using com.valvanor.unet;
using valvanor.util;
using com.evlalix.rest.msg;
using com.evlalix.rest;
using valvanor.rest;
using com.evlalix.config;
using com.evlalix.network;
using valvanor.log;
using valvanor;

public static class MsgItemEx
{ 
    public static int GetCount(this MsgItem item)
    {
        // A null item counts as zero.
        if (item == null) return 0;
        return item.Count;
    }
}
