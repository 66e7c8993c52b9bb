/*
 * Loads skill_sound.csv into a table keyed by each row's id, then returns the row for a skill id.
 * Spreadsheet columns A to D fill id, ready, move and hit.
 */
using UnityEngine;

using valvanor.ngui;
using System;
using valvanor.asset;

public class BattleSoundTable : IndexTable<BattleSoundTable, BattleSound> {
	private static Converter<BattleSound, string> dft;
	protected override void Init() {
        Load("skill_sound.csv", (r)=>r.id);
	}
	
	public BattleSound GetSound(string skillId) {
		return GetRow(skillId);
	}
}

public class BattleSound {
	[SpreadSheetColumn("A")]
	public string id;
	[SpreadSheetColumn("B")]
	public string ready;
	[SpreadSheetColumn("C")]
	public string move;
	[SpreadSheetColumn("D")]
	public string hit;
	
	public override string ToString() {
		return id;
	}
}
