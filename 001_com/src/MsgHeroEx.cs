/*
 * Extension methods on hero messages: converting server times to local time, derived values such
 * as experience ratio, might and hit points, and ownership checks against the lord held by the
 * shared network instance. They also cover skill and status lookups, a status message for hero
 * lists, and copying card data from a MsgHeroData into a hero. GetMight and GetHeroesMight read
 * hit points through GetHp, so the hero's current activity decides which hit point value they use.
 */
using System.Collections.Generic;
using valvanor.util;
using com.evlalix.network;
using valvanor;
using valvanor.log;

public static class MsgHeroEx
{
    /// <summary>
    /// Converts values in place. The remaining recovery time and the time-bonus expiry are treated
    /// as time-left values, and the creation and recovery stamps as server times. The bonus expiry
    /// is converted only when the message set it.
    /// </summary>
    public static void ToLocalTime(this MsgHero hero)
    {
        if (hero == null) return;
        hero.Recovery_remain_time = LocalTime.TimeLeftToLocalTime(hero.Recovery_remain_time);
        hero.Created_at = LocalTime.ServerToLocalTime(hero.Created_at);
        hero.Recovery_at = LocalTime.ServerToLocalTime(hero.Recovery_at);
        if (hero.Time_bonus != null && hero.Time_bonus.__isset.expires_in)
        {
            hero.Time_bonus.Expires_in = LocalTime.TimeLeftToLocalTime(hero.Time_bonus.Expires_in);
        }
    }

    /// <summary>
    /// A maximum of zero or less reads as full, which also avoids dividing by zero. For example,
    /// Exp 30 of Exp_max 120 gives 0.25.
    /// </summary>
    public static float GetExpRatio(this MsgHero hero)
    {
        if (hero.Exp_max <= 0)
        {
            return 1f;
        }
        return (float)hero.Exp / hero.Exp_max;
    }
    /// <summary>
    /// A hero is mine when its id is in the local hero map, or else when its lord name equals the
    /// current lord's name. A hero with an empty id is never mine.
    /// </summary>
    public static bool IsMyHero(this MsgHero h)
    {
        if (h.Id.IsNotEmpty())
        {
            var net = Net.Instance;
            HeroMap heroMap = net.GetHeroes();
            if (heroMap.IsMyHero(h.Id))
            {
                return true;
            }
            
            string lordName = net.GetLord().Name;
            return h.Lord_name == lordName;
        }
        return false;
    }
    /// <summary>
    /// An empty lord name counts as mine; otherwise the name must equal the current lord's name.
    /// </summary>
    public static bool IsMyHeroName(this MsgHero h)
    {
         if (h.Lord_name.IsEmpty())
        {
            return true;
        }
        
        string lordName = Net.Instance.GetLord().Name;
        return h.Lord_name == lordName;
    }

    /// <summary>
    /// Looks up full unit data by the hero's unit id in the setting's cached unit map.
    /// </summary>
    public static MsgUnit GetUnit(this MsgHero hero)
    {
        return Net.Instance.GetSetting().GetUnitInfo(hero.Unit.Unit_id);
    }
    public static MsgUnit GetUnit(this MsgHeroData hero)
    {
        return Net.Instance.GetSetting().GetUnitInfo(hero.Unit.Unit_id);
    }
    /// <summary>
    /// Uses the type carried by the hero's unit when one is present; a hero with no Unit answers
    /// its own type, and hero data with no Unit answers none.
    /// </summary>
    public static HeroUnitType GetUnitType(this MsgHero hero)
    {
        return hero.Unit != null ? HeroUnitType.Parse(hero.Unit.Type_unit) : HeroUnitType.Parse(hero.Type_unit);
    }
    public static HeroUnitType GetUnitType(this MsgHeroData hero)
    {
        return hero.Unit != null ? HeroUnitType.Parse(hero.Unit.Type_unit) : null;
    }

    public static HeroStatus GetStatus(this MsgHero hero)
    {
        return StringEx.ParseEnum<HeroStatus>(hero.Status_hero);
    }

    public static HeroGrade GetGrade(this MsgHero hero)
    {
        return HeroGrade.ParseEx(hero.Grade);
    }
    public static HeroGrade GetGrade(this MsgHeroData hero)
    {
        return HeroGrade.ParseEx(hero.Grade);
    }
    public static int GetStarCount(this MsgHero hero)
    {
        return hero.GetGrade().grade;
    }
    public static int GetStarCount(this MsgHeroData hero)
    {
        return hero.GetGrade().grade;
    }
    public static bool IsPIL(this MsgHero hero)
    {
        return (hero.Has_P && hero.Has_I && hero.Has_L);
    }

    /// <summary>
    /// Returns the first active skill, counting locked skills only when includeLocked is set. Null
    /// when the hero has no traits or none qualifies.
    /// </summary>
    public static MsgTrait GetActiveSkill(this MsgHero hero, bool includeLocked = false)
    {
        if (hero.Traits.IsNotEmpty())
        {
            foreach (MsgTrait t in hero.Traits)
            {
                if (t.Is_active)
                {
                    if (includeLocked || t.Is_unlocked)
                    {
                        return t;
                    }
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Null for an empty trait id, an empty trait list or no matching id.
    /// </summary>
    public static MsgTrait GetSkill(this MsgHero hero, string traitId)
    {
        if (traitId.IsNotEmpty())
        {
            if (!hero.Traits.IsEmpty())
            {
                foreach (MsgTrait t in hero.Traits)
                {
                    if (t.Id == traitId)
                    {
                        return t;
                    }
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Might is attack plus one fifth of GetHp, with the fraction dropped. For example, Atk 100
    /// with 523 hit points gives 100 + 104 = 204. A null hero gives 0.
    /// </summary>
    public static int GetMight(this MsgHero hero)
    {
        return hero != null ? hero.Atk + (int)(hero.GetHp() / 5f) : 0;
    }
    /// <summary>
    /// Same formula over the maximum values, so it ignores what the hero is currently doing.
    /// </summary>
    public static int GetMaxMight(this MsgHero hero)
    {
        return hero.Atk_max + (int)(hero.Hp_max / 5f);
    }

    /// <summary>
    /// Unlike GetMight, this total adds full hit points, not a fifth. For example, heroes with Atk
    /// 100, hp 500 and Atk 50, hp 200 give 850. Null entries add nothing.
    /// </summary>
    public static long GetHeroesMight(List<MsgHero> heroes)
    {
        long mightTotal = 0;
        for (int i = 0; i < heroes.Count; i++)
        {
            MsgHero h = heroes[i];
            mightTotal += (h != null) ? ( h.Atk + h.GetHp() ) : 0;
        }
        return mightTotal;
    }
    public static long GetHeroesMight(IList<MsgHero> heroes)
    {
        long mightTotal = 0;
        for (int i = 0; i < heroes.Count; i++)
        {
            MsgHero h = heroes[i];
            mightTotal += (h != null) ? (h.Atk + h.GetHp()) : 0;
        }
        return mightTotal;
    }

    /// <summary>
    /// A null list, or a hero with no mark, counts as new; otherwise the first mark with the hero's
    /// id decides.
    /// </summary>
    public static bool GetNewMark(this MsgHero hero, List<mark_new> new_list)
    {
        if (new_list != null)
        {
            foreach (mark_new m in new_list)
            {
                if (m.origin_id == hero.Id)
                {
                    return !m.old;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Picks one message in priority order: an active task, then pioneering with a party, then
    /// injury, then agony, then the locked-neutral text. The result is empty when none applies,
    /// including for a pioneering hero with no party.
    /// </summary>
    public static string GetHeroTaskMessage(this MsgHero hero)
    {
        string message = string.Empty;
        MsgTask task = Net.Instance.GetCachedTasks().GetHeroTask(hero.Id);
        if (task != null)
        {
            string t = string.Format("TASK_T_{0}", task.Type_task);
            message = Message.Get(t);
        }
        else if (hero.Is_pioneering)
        {
            MsgParty p = Net.Instance.GetParty(hero.Id);
            if (p != null)
            {
                message = Message.Get("1371");
            }
        }
        else if (hero.GetStatus() == HeroStatus.INJURY)
        {
            message = Message.Get("3123");
        }
        else if (hero.GetStatus() == HeroStatus.AGONY)
        {
            message = Message.Get("3124");
        }
        else if (hero.Locked_neutral.IsNotEmpty())
        {
            message = hero.Locked_neutral;
        }
        return message;
    }
    /// <summary>
    /// Gives a hero with no unit an empty one, so GetUnit reads an empty unit id instead of
    /// dereferencing a null Unit.
    /// </summary>
    public static void BackwradCompatible(this MsgHero h)
    {
        if (h == null) return;
        if (h.Unit == null)
        {
            h.Unit = new MsgUnitSimple();
            h.Unit.Icon_id = string.Empty;
            h.Unit.Unit_id = string.Empty;
        }
    }
    
    /// <summary>
    /// The default is Hp_max. The current Hp is used while pioneering or locked neutral, and
    /// Colosseum_hp while in a colosseum party, with pioneering checked first. With realHp set, Hp
    /// is returned directly.
    /// </summary>
    public static long GetHp(this MsgHero h, bool realHp = false)
    {
        if (realHp) 
        {
            return h.Hp;
        }
        long hp = h.Hp_max;
        if (h.Is_pioneering)
        {
            hp = h.Hp;
        }
        else if (h.Is_colosseum_party)
        {
            hp = h.Colosseum_hp;
        }
        else if (h.Locked_neutral.IsNotEmpty())
        {
            hp = h.Hp;
        }
        return hp;
    }

    /// <summary>
    /// Overwrites the hero's card data with hero_data. Stats come from Init_stat, Hp and Hp_max
    /// both come from hero_data.Hp, and the level is reset to 1. The id, experience and status stay
    /// as they were.
    /// </summary>
    public static void ChangeHeroData(this MsgHero h, MsgHeroData hero_data)
    {
        h.Card_id = hero_data.Card_id;
        h.Equip_slots = hero_data.Equip_slots;
        h.Grade = hero_data.Grade;
        h.Intel = hero_data.Init_stat.Intel;
        h.Atk = hero_data.Atk; //strength
        h.Hp = hero_data.Hp; // endurance
        h.Hp_max = hero_data.Hp; // endurance
        h.Lds = hero_data.Init_stat.Lead;
        h.Pow = hero_data.Init_stat.Power;
        h.Level_max = hero_data.Level_max;
        h.Name = hero_data.Name;
        h.Nick = hero_data.Nick;
        h.Traits = hero_data.Traits;
        h.Type_growth_policy = hero_data.Type_growth_policy;
        h.Unit = hero_data.Unit;

        h.Level = 1;
        }
    }
