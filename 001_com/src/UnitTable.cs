/*
 * Rows of unit.csv map columns A to C onto UnitTableInfo fields, and each row's id is handed to
 * the IndexTable loader as its key.
 */
using System;
using valvanor.asset;

public class UnitTableInfo
{
	[SpreadSheetColumn("A")]
    public string id;
	[SpreadSheetColumn("B")]
    public string icon;
	[SpreadSheetColumn("C")]
    public string effect;
}

public class UnitTable : IndexTable<UnitTable, UnitTableInfo>
{
    private static Converter<UnitTableInfo,string> dfw;
    protected override void Init()
    {
        Load("unit.csv", (r) => r.id);
    }
}
