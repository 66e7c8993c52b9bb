/*
 * Rows of navigator_info.csv, keyed by id, each giving a popup title, a condition id and a list of
 * message ids.
 */
using UnityEngine;
using valvanor.asset;
using System;
public class NavigatorInfo {
	[SpreadSheetColumnAttribute("A")]
	public string id;
	[SpreadSheetColumnAttribute("B")]
	public string titleKey;
	[SpreadSheetColumnAttribute("C")]
	public string condiId;
	[SpreadSheetColumnAttribute("D")]
	public string desc;

	public NavigatorInfo() {
	}

	/// <summary>
	/// Splits on commas and spaces and drops empty parts: "m1, m2" gives ["m1","m2"]. A null desc
	/// gives null.
	/// </summary>
	public string[] GetMessages() {
		return desc == null ? null : desc.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
	}

}
public class NavigatorInfoTable : IndexTable<NavigatorInfoTable, NavigatorInfo> {

	protected override void Init() {
		trimSpace = true;
		Load("navigator_info.csv", delegate(NavigatorInfo r) {
			return r.id;
		});
	}
}
