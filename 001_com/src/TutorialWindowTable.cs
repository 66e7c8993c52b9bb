/*
 * Loads tutorial window rows, each holding an icon URL, a title and a description, from a CSV into
 * a table indexed by id.
 */
using UnityEngine;
using valvanor.asset;

public class TutorialWindowTableInfo {
	[SpreadSheetColumn("A")]
	public string id;
	[SpreadSheetColumn("B")]
	public string iconUrl;
	[SpreadSheetColumn("D")]
	public string title;
	[SpreadSheetColumn("F")]
	public string desc;
}

public class TutorialWindowTable : IndexTable<TutorialWindowTable, TutorialWindowTableInfo> {
	#region implemented abstract members of IndexTable
    protected override void Init() {
        Load("tutorial_trigger_window.csv", r => r.id);
    }
	#endregion
}
