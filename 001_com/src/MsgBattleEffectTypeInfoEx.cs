/*
 * Converts the info's Type string to the BattleEffectType enum with ParseEnum.
 */
using System;


public static class MsgBattleEffectTypeInfoEx
{
    public static BattleEffectType GetEffectType(this MsgBattleEffectTypeInfo info)
    {
        return info.Type.ParseEnum<BattleEffectType>();
    }
}
