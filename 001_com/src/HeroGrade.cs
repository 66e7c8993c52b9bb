/*
 * Lists hero grades, each with an id, a three-letter short name and a grade number, with lookups
 * by id, by short name inside a hero id and by a truncated string.
 */
using System.Collections.Generic;

public class HeroGrade : EnumClass<HeroGrade>
{
	public readonly int grade;
	private HeroGrade(string id, string name, int grade):base(id, name) {
		this.grade = grade;
	}

    public static readonly HeroGrade NORMAL = new HeroGrade("NORMAL", "NOR", 1);
	public static readonly HeroGrade RARE = new HeroGrade("RARE", "RAR", 2);
	public static readonly HeroGrade SPECIAL = new HeroGrade("SPECIAL", "SPE", 3);
	public static readonly HeroGrade EPIC = new HeroGrade("EPIC", "EPI", 4);
	public static readonly HeroGrade LEGEND = new HeroGrade("LEGEND", "LEG", 5);
	/// <summary>
	/// HELL shares grade 5 with LEGEND, so order checks use ordinal rather than grade.
	/// </summary>
	public static readonly HeroGrade HELL = new HeroGrade("HELL", "HEL", 5);
	
	public static HeroGrade GetMaxGrade() {
		IList<HeroGrade> values = Values;
		return values[values.Count - 1];
	}

	/// <summary>
	/// Returns the ordinal, not grade, matching the id case-insensitively; 0 when nothing matches.
	/// </summary>
	public static int GetGradeNum( string grade ) {
		foreach( HeroGrade hg in Values ) {
			if( hg.id.EqualsIgnoreCase(grade) ) {
				return hg.ordinal;
			}
		}
		return 0;
	}

	public static string GetGradeString( string strHeroID ) {
		foreach( HeroGrade hg in Values ) {
			// The first grade whose short name occurs anywhere in the hero id wins; NORMAL if none
			// does.
			if( strHeroID.IndexOf(hg.name) >= 0 ) {
				return hg.id;
			}
		}
		return "NORMAL";
	}
	
	public bool IsHigherOrEqual(HeroGrade that) {
		return ordinal >= that.ordinal;
	}
	
	public bool IsLowerOrEqual(HeroGrade that) {
		return ordinal <= that.ordinal;
	}
	
	public static HeroGrade ParseEx(string str) {
		string s = str;
		// Keeps only the first three characters, e.g. "LEGEND" becomes "LEG", and passes NORMAL to
		// Parse as the default.
		if (s.Length > 3) {
			s = s.Substring (0, 3);
		}
		return Parse (s, NORMAL);
	}
}
