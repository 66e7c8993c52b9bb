/*
 * Queries a battle party's list of hero records. Lookups by id match the id of the before-state
 * hero. Slot-based access and ForEachHero skip records that have no slot set. The damage and
 * attack totals cover every record and are summed in long.
 */
using System;
using System.Collections.Generic;


public static class MsgBattlePartyInfoEx
{
    public static void ForEachHero(this MsgBattlePartyInfo p, Action<MsgBattleHeroInfo> action)
    {
        // FindAll below iterates over a new list, so the action may change Hero_infos without
        // breaking the loop.
        if (p.Hero_infos.IsEmpty())
            return;

        foreach (var h in p.Hero_infos.FindAll(i=>i.IsInBattle()))
        {
            action(h);
        }
    }

    public static MsgBattleHeroInfo GetBattleHeroInfo(this MsgBattlePartyInfo p, string heroId)
    {
        var h = p.Hero_infos.Find(h1 => h1.Hero_before.Id == heroId);
        if (h != null)
            return h;

        return null;
    }

    public static List<MsgHero> GetHeroes(this MsgBattlePartyInfo p)
    {
        return p.Hero_infos.ConvertAll<MsgHero>(info => info.GetHero());
    }

    public static MsgHero GetHero(this MsgBattlePartyInfo p, string heroId)
    {
        var h = p.GetBattleHeroInfo(heroId);
        // Returns the before state, unlike GetHeroes and GetHeroAt, which prefer the after state.
        if (h != null)
            return h.Hero_before;

        return null;
    }

    public static MsgHero GetHeroAt(this MsgBattlePartyInfo p, int slot)
    {
        foreach (var h in p.Hero_infos)
            if (h.IsInBattle() && h.Slot_id == slot)
                return h.GetHero();

        return null;
    }

    public static int GetHeroSlot(this MsgBattlePartyInfo p, MsgHero h)
    {
        return p.GetHeroSlot(h.Id);
    }

    public static int GetHeroSlot(this MsgBattlePartyInfo p, string heroId)
    {
        // This loop does not check IsInBattle, so a record without a set slot returns whatever
        // Slot_id holds instead of -1.
        for (int i = 0; i < p.Hero_infos.Count; ++i)
            if (p.Hero_infos[i].Hero_before.Id == heroId)
                return p.Hero_infos[i].Slot_id;
        return -1;
    }

    public static long GetTotalDamage(this MsgBattlePartyInfo p)
    {
        long damage = 0;
        foreach (var h in p.Hero_infos)
            if (h.Hero_after != null)
                damage += h.Hero_before.Hp - h.Hero_after.Hp;
        return damage;
    }

    public static long GetTotalAttack(this MsgBattlePartyInfo p)
    {
        long attack = 0;
        foreach (var h in p.Hero_infos)
            attack += h.Total_damage;
        return attack;
    }
}
