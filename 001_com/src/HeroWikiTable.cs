/*
 * Loads hero wiki rows from a CSV keyed by card id. It also offers filters that scan every loaded
 * row and return fresh lists by grade or by wiki type.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.asset;

public class HeroWikiTable : IndexTable<HeroWikiTable, HeroWikiInfo> {

    #region implemented abstract members of LocalTable

	protected override void Init() {
        Load("hero_wiki.csv", r => r.cardId);
    }

	public static List<HeroWikiInfo> GetGradeList(string grade) {
		List<HeroWikiInfo> darts = new List<HeroWikiInfo>();
		foreach (var dart in Singleton<HeroWikiTable>.Instance) {
			// Grades are matched on their parsed grade number, not on the raw text, so differently
			// written grades with the same number still match.
			var wiki_grade_num = HeroGrade.ParseEx(dart.Value.heroGrade).grade;
			var search_grade_num = HeroGrade.ParseEx(grade).grade;
			if(wiki_grade_num == search_grade_num){
				darts.Add(dart.Value);
			}
		}
		return darts;
	}

	public static List<HeroWikiInfo> GetHeroWikiType(string type) {
		List<HeroWikiInfo> darts = new List<HeroWikiInfo>();
		foreach (var dart in Singleton<HeroWikiTable>.Instance) {
			// This is an exact, case-sensitive string comparison against the wiki type column.
			if(dart.Value.wikiType == type){
				darts.Add(dart.Value);
			}
		}
		return darts;
	}
    #endregion
}
