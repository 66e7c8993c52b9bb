using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.evlalix.network;

public static class MsgAuthAlertResponseEx
{
    // 1. Sorts the heroes in proper order after defenders
    // 2. Fills in the defenders
    // 3. Only fills in free healthy heroes
    public static List<MsgHero> GetCityDefenders(this MsgAuthAlertResponse alert)
    {
        var heroList = new List<MsgHero>(Net.Instance.GetHeroes().GetHeroes());
        var slots = Net.Instance.GetHeroes().Serialize(alert.Defend_hero_ids, alert.Defend_slot_ids);

        // The slot list is sized to five whatever the server sent, so the fill loop below always
        // covers five positions.
        slots.Resize(5);

        // First remove the defenders from the hero list, as we want to keep them in their positions
        for (int i = 0; i < slots.Count; ++i)
        {
            var h = slots[i];
            if (h != null)
            {
                var task = Net.Instance.GetCachedTasks().GetHeroTask(h.Id);
                var party = Net.Instance.GetParty(h.Id);
                // A defender stays only if it is at full HP, its status is "USUAL" and its
                // Locked_neutral is empty; otherwise its slot is cleared.
                var sanitized = h.Status_hero == "USUAL" && h.GetHp() == h.Hp_max;
                if (sanitized && h.Locked_neutral.IsEmpty())
                    heroList.Remove(h);
                else
                    slots[i] = null;
            }
        }

        // Filter the heroes to be usable by defend
        heroList = heroList.FindAll(h =>
            {
                var task = Net.Instance.GetCachedTasks().GetHeroTask(h.Id);
                var party = Net.Instance.GetParty(h.Id);
                // Only heroes with status "USUAL" and an empty Locked_neutral are candidates for
                // empty slots.
                return h.Locked_neutral.IsEmpty() && h.Status_hero == "USUAL";
            });

        // Sort the hero list by the might of the heroes,
        heroList.Sort(new HeroMightComparer());

        // Prepare the defender list
        for (int i = 0; i < slots.Count; ++i)
        {
            // There is no hero in this slot
            // -> Insert the "strongest" hero in the hero list
            if (slots[i] == null && heroList.Count > 0)
            {
                // The list is sorted mightiest first, so index 0 is always the strongest remaining
                // hero.
                slots[i] = heroList[0];
                heroList.RemoveAt(0);
            }
        }

        return slots;
    }

    private class HeroMightComparer : IComparer<MsgHero>
    {
        public int Compare(MsgHero x, MsgHero y)
        {
            if (x == null)
                return y == null ? 0 : 1;

            if (y == null)
                return -1;

            // Sorts descending by might, with nulls placed last; for example, might 300 and 500
            // give 500 - 300 = 200, so 500 comes first.
            return y.GetMight() - x.GetMight();
        }
    }
}
