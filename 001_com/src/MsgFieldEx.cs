/*
 * Checks on a field message that together decide whether a boss may be summoned. Each check
 * returns false for a null field.
 */
using valvanor.util;
using com.evlalix.network;
using valvanor.log;
using valvanor;

public static class MsgFieldEx
{
    public static bool IsEnemyNull(this MsgField field)
    {
        if (field == null) return false;
        return (field.Devan_invader == null && field.Field_boss == null);
    }
    public static bool IsFullyExplored(this MsgField field)
    {
        if (field == null) return false;
        // A field counts as fully explored once its pioneer points reach or pass the maximum, so
        // 100 of 100 counts.
        return field.Pioneer_point >= field.Pioneer_point_max;
    }
    /// <summary>
    /// A black hole rules summoning out first. Otherwise the field needs no enemy, full
    /// exploration, and no worm hole, rescue request, tramp shop or random ship.
    /// </summary>
    public static bool CanSummonBoss(this MsgField field)
    {
        if (field == null) return false;
        if (field.Black_hole != null) return false;
        return (field.IsEnemyNull() && field.IsFullyExplored() && 
            field.Worm_hole == null && field.Rescue_request == null && field.Tramp_shop == null && field.Random_ship == null);
    }
    public static bool IsNormalMode(this MsgField field)
    {
        if (field == null) return false;
        return field.Field_mode.EqualsIgnoreCase("NORMAL");
    }

    public static MsgReward GetFirstRandomReward(this MsgField field, string rewardType)
    {
        foreach (MsgReward reward in field.Random_rewards)
        {
            if (reward.Type_reward == rewardType)
            {
                return reward;
            }
        }
        return null;
    }
}
