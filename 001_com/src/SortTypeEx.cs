/*
 * Maps a SortType to its localised name through a key table indexed by enum value. Any value at or
 * past the table's end returns null.
 */
using UnityEngine;

public static class SortTypeEx {
	public static readonly string[] SortTypeName = {
        "SORTNAME_00",
		"SORTNAME_01",
		"SORTNAME_02",
		"SORTNAME_03",
		"SORTNAME_04",
		"SORTNAME_05",
		"SORTNAME_06",
		"SORTNAME_07",
        "SORTNAME_10"
	};

	public static string GetSortName(this SortType e) { return (int)e < SortTypeName.Length ? Message.Get(SortTypeName[(int)e]) : null; }
}
