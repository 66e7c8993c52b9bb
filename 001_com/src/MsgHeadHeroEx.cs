using valvanor.util;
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
