/*
 * Holds one spreadsheet row whose columns A, B and C fill eventId, bgm and sfx; ToString returns
 * eventId.
 */
using valvanor.asset;

public class AudioData
{
    [SpreadSheetColumn("A")] public string eventId;
    [SpreadSheetColumn("B")] public string bgm;
    [SpreadSheetColumn("C")] public string sfx;

    public override string ToString() {
        return eventId;
    }
}
