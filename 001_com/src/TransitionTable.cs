using System;
using valvanor.asset;
using UnityEngine;

[Serializable]
public class TransitionTableInfo
{
    [SpreadSheetColumn("A")] public string id;
    [SpreadSheetColumn("B")] public string path;
}

public class TransitionTable : IndexTable<TransitionTable, TransitionTableInfo>
{
    protected override void Init()
    {
        Load("transition.csv", e => e.id);
    }

    public string GetRandomPath()
    {
        int index = UnityEngine.Random.Range(0, Rows.Count);
        return Rows[index].path;
    }
}
