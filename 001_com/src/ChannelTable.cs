/*
 * Loads lang.csv rows into ChannelInfo entries keyed by each row's language text; GetChannel scans
 * all rows in order and returns the first with the given channel number, or null when none
 * matches.
 */
using UnityEngine;
using valvanor.asset;

public class ChannelTable : IndexTable<ChannelTable, ChannelInfo> {
    protected override void Init() {
        Load("lang.csv", r => r.lang.ToText());
    }

    public ChannelInfo GetChannel(int c) {
        foreach(var r in Rows) {
            if(r.channel == c) {
                return r;
            }
        }
        return null;
    }
}
public class ChannelInfo {
    [SpreadSheetColumn("A", SystemLanguage.English)]
    public SystemLanguage lang;
    [SpreadSheetColumn("B")]
    public int channel;
    [SpreadSheetColumn("C")]
    public string name;
    [SpreadSheetColumn("D")]
    public string flagPath;

    public override string  ToString()
    {
        return lang.ToText();
    }
}
