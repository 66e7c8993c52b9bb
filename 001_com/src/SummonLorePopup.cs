/*
 * Sort comparers for hero lists, plus the HeroCellStatus result that list filters return.
 * HeroComparer unwraps HeroSelectCellData, puts missing entries and unselectable heroes last, and
 * asks the subclass's CompareHero; on a tie it puts the larger Created_at first. HeroStatComparer
 * chains stat comparisons with an adjustable direction. The remaining comparers each read one cell
 * or message type (HeroNewSelectCellData, HeroTroopThumbnailCellData, MsgBattleHeroInfo or
 * MsgHero) and order by ownership, HP, experience, injury, party, fame or maximum might.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using com.evlalix.network;
using valvanor.ngui;
using valvanor.util;

/// <summary>
/// Result of a cell filter: whether the hero can be chosen, plus a message and its status.
/// </summary>
public class HeroCellStatus {
	public bool selectable;
	public string message;
	public HeroStatus status;
	
	public HeroCellStatus (bool selectable, string message, HeroStatus status)
	{
		this.selectable = selectable;
		this.message = message;
		this.status = status;
	}
}

public abstract class HeroComparer : IComparer {
	public abstract int CompareHero(MsgHero c1, MsgHero c2);
	public virtual int Compare (object x, object y) {
		HeroSelectCellData s1 = x as HeroSelectCellData;
		HeroSelectCellData s2 = y as HeroSelectCellData;
		// Null cells, then cells without a hero, sort after everything else.
		if (s1 == null) return 1;
		if (s2 == null) return -1;
		
		if (s1.hero == null) return 1;
		if (s2.hero == null) return -1;
		
		// filter unselectable to last
		if (s1.filter != null) {
			HeroCellStatus st1 = s1.filter(s1.hero);
			HeroCellStatus st2 = s2.filter(s2.hero);
			if (!st1.selectable) {
				if (st2.selectable) {
					return 1;
				}
			} else {
				if (!st2.selectable) {
					return -1;
				}
			}
		}

		int compare = CompareHero(s1.hero, s2.hero);
		if (compare != 0) {
			return compare;
		}
		// 최근 데이터 위에 나오게 
		return s2.hero.Created_at - s1.hero.Created_at;
	}
}

public class HeroStatComparer : HeroComparer {
	/// <summary>
	/// Multiplier on the final result: 1 keeps the descending order of the stat comparisons, and -1
	/// flips it to ascending.
	/// </summary>
	private int dir = 1;

	public HeroStatComparer():this(HeroSortType.Atk)
	{
	}

	public HeroStatComparer(HeroSortType type, bool reverseOrder = true) {
		SortType = type;
		dir = reverseOrder ? 1 : -1;
	}

	public HeroSortType SortType {
		get;
		set;
	}

	public override int CompareHero(MsgHero c1, MsgHero c2) {
		int compare = Compare(c1, c2, SortType);
		// Ties on the chosen stat are broken by trying each HeroSortType value in enum order until
		// one differs. For example, sorting by Level with equal levels moves on to the other sort
		// types.
		for (int i = 0; i < EnumClass<HeroSortType>.Values.Count && compare == 0; i++) {
			compare = Compare(c1, c2, EnumClass<HeroSortType>.Values[i]);
		}
		return compare * dir;
	}
	
	private int Compare(MsgHero c1, MsgHero c2, HeroSortType sort){
		int compare = 0;
		if (sort == HeroSortType.Atk) {
			// Each branch subtracts the first hero's value from the second's, so higher values
			// come first before dir is applied.
			compare = c2.Atk - c1.Atk;
		} else if (sort == HeroSortType.Level) {
			compare = c2.Level - c1.Level;
		} else if (sort == HeroSortType.Rarity) {
			compare = MsgHeroEx.GetStarCount(c2) - MsgHeroEx.GetStarCount(c1);
			if (compare == 0) {
				compare = c2.Villain_grade - c1.Villain_grade;
			}
		} else if (sort == HeroSortType.Int) {
			compare = c2.Intel - c1.Intel;
		} else if (sort == HeroSortType.Vit) {
			compare = c2.Lds - c1.Lds;
		} else if (sort == HeroSortType.Power) {
			compare = c2.Pow - c1.Pow;
		} else if (sort == HeroSortType.Hp) {
			long hp = MsgHeroEx.GetHp(c1);
			long c2hp = MsgHeroEx.GetHp(c2);
			// The long difference is reduced to -1, 0 or 1 so it fits the int result without
			// truncation.
			long sub = c2hp - hp;
			if (sub > 0) { 
				compare = 1;
			} else if (sub < 0) {
				compare = -1;
			} else {
				compare = 0;
			}
		} else if (sort == HeroSortType.Acquire) {
			compare = c2.Created_at - c1.Created_at;
		} else if (sort == HeroSortType.Best) {
			compare = MsgHeroEx.GetMight(c2) - MsgHeroEx.GetMight(c1);
		} else if (sort == HeroSortType.Might) {
			compare = MsgHeroEx.GetMight(c2) - MsgHeroEx.GetMight(c1);
		} 
		return compare;
	}
}

public class ComradeLastComparer : IComparer<MsgBattleHeroInfo> {
	/// <summary>
	/// Heroes with a null Hero_before sort last. Own heroes sort before others, and two heroes of
	/// the same kind compare equal.
	/// </summary>
	public int Compare (MsgBattleHeroInfo x, MsgBattleHeroInfo y) {
		MsgHero c1 = x.Hero_before;
		MsgHero c2 = y.Hero_before;
		
		if (c1 == null) return 1;
		if (c2 == null) return -1;
		
		if(MsgHeroEx.IsMyHero(c1))
		{
			if (MsgHeroEx.IsMyHero(c2)){ // both are my hero
				return 0;
			} else { // my hero first
				return -1;
			}
		} else {
			if (MsgHeroEx.IsMyHero(c2)){ // my hero first
				return 1;
			} else { // non are my hero
				return 0;
			}
		}
	}
}

public class ComradeFirstComparer : IComparer {
	public int Compare (object x, object y) {
		MsgHero c1 = x as MsgHero;
		MsgHero c2 = y as MsgHero;
		
		if (c1 == null) return 1;
		if (c2 == null) return -1;
		
		if(MsgHeroEx.IsMyHero(c1))
		{
			if (MsgHeroEx.IsMyHero(c2)){ // both are my hero
				return 0;
			} else { // my hero first
				return 1;
			}
		} else {
			if (MsgHeroEx.IsMyHero(c2)){ // my hero first
				return -1;
			} else { // non are my hero
				return 0;
			}
		}
	}
}

public class HeroUnitComparer : IComparer 
{
	public int Compare (object x, object y) {
		HeroNewSelectCellData c1 = x as HeroNewSelectCellData;
		HeroNewSelectCellData c2 = y as HeroNewSelectCellData;
		
		if (c1.hero == null) return 1;
		if (c2.hero == null) return -1;
		
		// Orders by HP percentage truncated to an int, lowest first: 50 of 200 gives 25 and 199 of
		// 200 gives 99, so 25 sorts first.
		float c1per = ((float)MsgHeroEx.GetHp(c1.hero) / (float)c1.hero.Hp_max * 100f);
		float c2per = ((float)MsgHeroEx.GetHp(c2.hero) / (float)c2.hero.Hp_max * 100f);
		
		return (int)c1per - (int)c2per;
	}
}

public class HeroExpComparer : IComparer 
{
	public int Compare (object x, object y) {
		MsgHero c1 = (x as HeroNewSelectCellData).hero;
		MsgHero c2 = (y as HeroNewSelectCellData).hero;
		
		// Null heroes and heroes whose experience ratio is exactly 1 sort last. The rest go by
		// higher grade, then higher level, then higher ratio.
		if (c1 == null || MsgHeroEx.GetExpRatio(c1) == 1f) return 1;
		if (c2 == null || MsgHeroEx.GetExpRatio(c2) == 1f) return -1;
		
		// grade < level < ratio
		if (c1.Villain_grade > c2.Villain_grade) {
			return -1;
		}
		if (c1.Villain_grade < c2.Villain_grade) {
			return 1;
		}
		if (c1.Level > c2.Level) {
			return -1;
		}
		if (c1.Level < c2.Level) {
			return 1;
		}
		float c1f = MsgHeroEx.GetExpRatio (c1);
		float c2f = MsgHeroEx.GetExpRatio (c2);
		
		if (c1f > c2f) {
			return -1;
		}
		if (c1f < c2f) {
			return 1;
		}
		return 0;
	}
}

public class HeroHealComparer : IComparer 
{
	public int Compare (object x, object y) {
		HeroTroopThumbnailCellData c1 = x as HeroTroopThumbnailCellData;
		HeroTroopThumbnailCellData c2 = y as HeroTroopThumbnailCellData;
		
		if (c1.hero == null) return 1;
		if (c2.hero == null) return -1;
	
		// AGONY maps to 2, INJURY to 1 and any other status to 0. Subtracting the first from the
		// second puts AGONY first, then INJURY.
		int h1Status = ParseStatus(c1.hero.Status_hero);
		int h2Status = ParseStatus(c2.hero.Status_hero);
		
		int status = h2Status - h1Status;
		
		// after recovery time difference
		if (status == 0) {
			// Equal status falls back to the longer remaining recovery time first.
			return c2.hero.Recovery_remain_time - c1.hero.Recovery_remain_time;
		}
		
		return status;
	}
	
	private int ParseStatus(string status) {
		if (status == "INJURY") {
			return 1;
		}
		if (status == "AGONY") {
			return 2;
		}
		return 0;
	}
}

public class HeroPartyComparer : IComparer 
{
	public int Compare (object x, object y) {
		HeroTroopThumbnailCellData c1 = x as HeroTroopThumbnailCellData;
		HeroTroopThumbnailCellData c2 = y as HeroTroopThumbnailCellData;
		
		if (c1.hero == null) return 1;
		if (c2.hero == null) return -1;
	
		// The party lookup runs for both heroes on every comparison.
		MsgParty h1Party = Net.Instance.GetParty(c1.hero.Id);
		MsgParty h2Party = Net.Instance.GetParty(c2.hero.Id);
		
		int h1Grade = 0;
		int h2Grade = 0;
		if (h1Party != null) {
            h2Grade = 1;
        }
        if (h2Party != null) {
            h1Grade = 1;
        }
        // If only the first hero has a party the result is 1, so heroes in a party sort after
        // those without one. Both or neither gives 0.
        int status = h2Grade - h1Grade;
		
		return status;
	}
}


public class HeroBountyComparer : IComparer 
{
	public int Compare (object x, object y) {
		HeroNewSelectCellData c1 = x as HeroNewSelectCellData;
		HeroNewSelectCellData c2 = y as HeroNewSelectCellData;	
		
		if (c1.hero == null) return 1;
		if (c2.hero == null) return -1;

		// Higher Villain_fame comes first.
		return c2.hero.Villain_fame - c1.hero.Villain_fame;
	}
}

public class HeroTrainConsumeComparer : HeroComparer
{
	public int Compare (object x, object y) {
		HeroNewSelectCellData c1 = x as HeroNewSelectCellData;
		HeroNewSelectCellData c2 = y as HeroNewSelectCellData;	
		
		if (c1.hero == null) return 1;
		if (c2.hero == null) return -1;

		// Lower maximum might comes first, the same order CompareHero gives.
		return MsgHeroEx.GetMaxMight(c1.hero) - MsgHeroEx.GetMaxMight(c2.hero);
	}
	public override int CompareHero(MsgHero c1, MsgHero c2) {
		return MsgHeroEx.GetMaxMight(c1) - MsgHeroEx.GetMaxMight(c2);
	}
}

public class HeroMightTopComparer : HeroComparer
{
	public int Compare (object x, object y) {
		HeroNewSelectCellData c1 = x as HeroNewSelectCellData;
		HeroNewSelectCellData c2 = y as HeroNewSelectCellData;	
		
		if (c1.hero == null) return 1;
		if (c2.hero == null) return -1;

		// Higher maximum might comes first, matching CompareHero below.
		return MsgHeroEx.GetMaxMight(c2.hero) - MsgHeroEx.GetMaxMight(c1.hero);
	}
	
	public override int CompareHero(MsgHero c1, MsgHero c2) {
		return MsgHeroEx.GetMaxMight(c2) - MsgHeroEx.GetMaxMight(c1);
	}
}
