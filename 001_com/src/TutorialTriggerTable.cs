/*
 * Holds tutorial trigger rows from four CSV files, merged into one table in load order. Load fills
 * in ids for unnamed rows. Init then numbers every row, marks the last row of each quest run with
 * the end tag, and builds each row's action, skip and condition lists from its comma- or
 * space-separated columns. GetHasAction finds the trigger that fires a given action.
 */
using UnityEngine;
using valvanor.asset;
using System.Collections.Generic;
using System;

public class TutorialTriggerTableInfo {
	public const string END_TAG = "TgEnd";

	[SpreadSheetColumn("A")]
	public string triggerId;
	[SpreadSheetColumn("C")]
    public string questNum;
    [SpreadSheetColumn("B")]
	public string scene;
	[SpreadSheetColumn("D")]
	public string questId;
	[SpreadSheetColumn("E")]
    public string cond;
	[SpreadSheetColumn("F")]
    public string skip;
	[SpreadSheetColumn("G")]
    public string action;
	[SpreadSheetColumn("H")]
	public string tag;
	public List<string> conditions;
    public List<string> actions;
    public List<string> skips;
	public int index;

	public bool IsCampaign() {
		if(StringEx.IsNotEmpty(triggerId) && triggerId.StartsWith("Campaign")){
			return true;
		}
		return false;
	}

	public bool IsTagEnd() {
		if(StringEx.IsNotEmpty(tag) && tag.EqualsEx(END_TAG)) {
			return true;
		}
		return false;
	}

	public int GetIndex() {
		return index;
	}

	public string GetQuestType() {
		// The quest type comes from the tutorial manager, not from this row.
		return Singleton<TutorialManager>.Instance.GetQuestType(questId);
	}

	public override string ToString() {
		return triggerId;
	}
}

public class TutorialTriggerTable : IndexTable<TutorialTriggerTable, TutorialTriggerTableInfo> {
    #region implemented abstract members of IndexTable

    protected override void Init() {
		allowNullRow = true;
		Load("campaign_trigger.csv");
		Load("mission_trigger.csv");
		Load("campaign_trigger_unlock.csv");
		Load("guide_trigger.csv");

		for(int i = 0; i < Rows.Count; i++) {
			var r = Rows[i];
			// index is the row's position across all four files in load order.
			r.index = i;
			if(StringEx.IsEmpty(r.tag)) {
				// A row with no tag gets the end tag when it is the last row overall or when the
				// next row has a different quest id. This marks the final row of each consecutive
				// quest run.
				if(i == Rows.Count - 1 || r.questId != Rows[i+1].questId) {
					r.tag = TutorialTriggerTableInfo.END_TAG;
				}
			}
			r.actions = new List<string>();
			// The tag is saved as the first action, as "A_SaveLocalTag-<tag>", so it is stored
			// ahead of the row's own actions.
			if(StringEx.IsNotEmpty(r.tag)) {
				r.actions.Add(string.Join("-", new string[]{"A_SaveLocalTag", r.tag}));
			}
			if(StringEx.IsNotEmpty(r.action)) {
				r.action.Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries).ForEachEx(delegate (string split) {
					r.actions.Add(split);
				});
			}
			r.skips = new List<string>();
            if(StringEx.IsNotEmpty(r.skip)) {
                r.skip.Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries).ForEachEx(delegate (string split) {
					r.skips.Add(split);
				});
			}

			// Conditions are built with scene entries first, then quest entries, then the raw cond
			// entries.
			r.conditions = new List<string>();
			if(StringEx.IsNotEmpty(r.scene)) {
				r.scene.Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries).ForEachEx(delegate (string split) {
					r.conditions.Add(string.Join("-", new string[]{"C_SceneName", r.scene}));
				});
			}
			if(StringEx.IsNotEmpty(r.questId)) {
				r.questId.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries).ForEachEx(delegate (string split) {
					r.conditions.Add(string.Join("-", new string[]{"C_QuestId", r.questId}));
				});
			}
			if(StringEx.IsNotEmpty(r.cond)) {
				r.cond.Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries).ForEachEx(delegate (string split) {
					r.conditions.Add(split);
				});
			}
		}
    }

	/// <summary>
	/// Rows with a blank id take the last named id plus a three-digit counter. For example,
	/// "Campaign1" followed by two blank rows gives "Campaign1_001" and "Campaign1_002". The
	/// counter and the last id start fresh for each file.
	/// </summary>
	protected void Load(string filename){
		string currentId = null;
		int no = 0;
		Load(filename, delegate (TutorialTriggerTableInfo r) {
			if(StringEx.IsEmpty(r.triggerId)) {
				no++;
				r.triggerId = string.Format("{0}_{1:D3}", currentId, no);
			} else {
				currentId = r.triggerId;
				no = 0;
			}
            return r.triggerId;
		});
	}
	#endregion

	/// <summary>
	/// Returns the first row in load order whose action list contains the action's id, or null when
	/// none does.
	/// </summary>
	public TutorialTriggerTableInfo GetHasAction(TutorialActionTableInfo action) {
		foreach(var r in Rows) {
			if(r.actions.Contains(action.id)) {
				return r;
			}
		}
		return null;
	}
}
