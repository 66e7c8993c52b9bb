/*
 * Holds one tutorial action row and the table that indexes these rows by id. Rows whose id starts
 * with "T_Talk" are turned into talk actions after loading. Other code classifies an action
 * through the focus checks and reads its target path through GetPaths.
 */
using UnityEngine;
using valvanor.asset;
using System.Collections.Generic;
using System;

public class TutorialActionTableInfo {
	[SpreadSheetColumn("A")]
	public string id;
	[SpreadSheetColumn("C")]
	public string param;
	[SpreadSheetColumn("B")]
	public string action;
	[SpreadSheetColumn("D")]
	public string feedback;
	[SpreadSheetColumn("E")]
    public string target;
	[SpreadSheetColumn("F")]
	public float offsetX;
	[SpreadSheetColumn("G")]
	public float offsetY;
	public string[] paths;

	public bool IsNull() {
		return id == null;
	}

	public bool IsPendingAction() {
		// Talk actions and hard focus actions count as pending; soft focus actions do not.
		return IsFocus() || action == "T_Talk";
	}

	public bool IsFocus() {
		return action == "A_FocusUp" ||
			action == "A_FocusDown" ||
			action == "A_FocusNone" ||
			action == "A_FocusLeft" ||
			action == "A_FocusHero" ||
			action == "A_FocusCircle";
	}
	public bool IsSoftFocus() {
		return action == "A_SoftFocusUp"
			|| action == "A_SoftFocusDown"
			|| action == "A_SoftFocusLeft"
			|| action == "A_SoftFocusCircle";
	}

	/// <summary>
	/// Splits param on '/' once and caches the result in paths, dropping empty segments. For
	/// example, "a//b" gives ["a","b"]. For A_FocusHero the last segment is also removed, so
	/// "Main/Hero/Win" gives ["Main","Hero"].
	/// </summary>
	public string[] GetPaths() {
		if(paths == null) {
			paths = param.Split(new char[]{'/'}, StringSplitOptions.RemoveEmptyEntries);
			if(action == "A_FocusHero") {
				// Get rid of window id for hero focus.
                paths = ArrayEx.Remove(paths, paths.Length - 1);
			}
		}
		return paths;
	}

	public override string ToString() {
		return id;
	}
}

public class TutorialActionTable : IndexTable<TutorialActionTable, TutorialActionTableInfo> {
    #region implemented abstract members of IndexTable
	protected override void Init() {
        Load ("tutorial_trigger_action.csv", r => r.id);

        foreach (var r in Rows) {
            // Talk rows have their action forced to "T_Talk", and their param becomes the id minus
            // its first two characters. For example, "T_Talk05" gets param "Talk05".
            if (r.id.StartsWith ("T_Talk")) {
                r.action = "T_Talk";
                r.param = r.id.Substring (2);
            }
        }
    }
    #endregion

}
