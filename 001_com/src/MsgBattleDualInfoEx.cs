/*
 * Reads per-hero results from a duel between a provoker and a provokee. The loser is whichever of
 * the two is not the winner. The prisoner is that same loser, but only when the loser's status is
 * "AGONY". Power and bonus lookups pick the provoker's or the provokee's field by matching the
 * given id, and return 0 for an id that holds neither role.
 */
using System;


public static class MsgBattleDualInfoEx
{
    public static string GetPrisonerId(this MsgBattleDualInfo duel)
    {
        // A null duel yields null here, while GetLoserId and the power lookups read duel without a
        // null check.
        if (duel == null || duel.Status_hero_loser != "AGONY")
            return null;

        return duel.Hero_id_provoker == duel.Hero_id_winner ? duel.Hero_id_provokee : duel.Hero_id_provoker;
    }

    public static string GetLoserId(this MsgBattleDualInfo duel)
    {
        if (duel.Hero_id_winner == duel.Hero_id_provoker)
            return duel.Hero_id_provokee;
        else
            return duel.Hero_id_provoker;
    }

    public static int GetDuelPower(this MsgBattleDualInfo duel, string id)
    {
        if (!duel.Hero_id_provoker.Equals(id) && !duel.Hero_id_provokee.Equals(id))
            return 0;
        return duel.Hero_id_provoker.Equals(id) ? duel.Pow_provoker : duel.Pow_provokee;
    }

    public static int GetDuelBonus(this MsgBattleDualInfo duel, string id)
    {
        if (!duel.Hero_id_provoker.Equals(id) && !duel.Hero_id_provokee.Equals(id))
            return 0;

        // The bonus is a percentage of the raw power, using integer division. For example, power
        // 250 with bonus 12 gives 250 * 12 / 100 = 30.
        return duel.Hero_id_provoker.Equals(id) ? duel.Pow_provoker * duel.Pow_bonus_provoker / 100 : duel.Pow_provokee * duel.Pow_bonus_provokee / 100;
    }
}
