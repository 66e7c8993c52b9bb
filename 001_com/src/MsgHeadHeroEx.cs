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

public static class MsgHeadHeroEx
{
    /// <summary>
    /// True only when all three flags are set.
    /// </summary>
    public static bool IsPIL(this MsgHeadHero hero)
    {
        return (hero.Has_P && hero.Has_I && hero.Has_L);
    }
}
