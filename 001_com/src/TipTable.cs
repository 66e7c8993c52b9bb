/*
 * Loads tip rows from tip.csv keyed by column A. Column B holds a message key that is translated
 * through Message.Get when it is read.
 */
using System;
using valvanor.asset;
using UnityEngine;

[Serializable]
public class TipRow
{
    [SpreadSheetColumn("A")] public string id;
    [SpreadSheetColumn("B")] public string tip;
}

public class TipTable : IndexTable<TipTable, TipRow>
{
    protected override void Init()
    { 
        Load("tip.csv", e=> e.id);
    }

    public string GetRandomTip()
    {
        // The int overload of Random.Range excludes its maximum, so any row can be chosen; an
        // empty table has no valid index.
        int index = UnityEngine.Random.Range(0, Rows.Count);
        return Message.Get(Rows[index].tip);
    }

    public string GetAllTip()
    {
        string tip = string.Empty;
        bool isFirstIndex = true;
        foreach (TipRow i in Rows)
        {
            if (!isFirstIndex) tip = tip + "\n" + Message.Get(i.tip);
            isFirstIndex = false;
        }
        return tip;
    }
}
