using System.Collections.Generic;
using valvanor.asset;

/// <summary>
/// The sounds of game events (a scene's name, "city.market", "battle.duel"...), read from
/// res/table/audio.csv (AudioData rows: the event, its music and its sound effect). An event
/// with music changes the music; one with an effect plays it. The table is read through the CDN
/// cache directly rather than as an IndexTable, whose loading goes through the Initializer that
/// itself needs the scenes that play sounds.
/// </summary>
public class AudioTable : Singleton<AudioTable>
{
    public const string URL = "${CDN}/res/table/audio.csv";
    private Dictionary<string, AudioData> rows;

    private Dictionary<string, AudioData> Rows
    {
        get
        {
            if (rows == null)
            {
                Reload();
            }
            return rows;
        }
    }

    public void Reload()
    {
        Dictionary<string, AudioData> table = new Dictionary<string, AudioData>();
        Cdn.Cache.GetBytes(URL, bytes =>
        {
            if (bytes != null)
            {
                SpreadSheet sheet = new SpreadSheet(bytes);
                sheet.trimSpace = true;
                foreach (AudioData row in sheet.GetRows<AudioData>())
                {
                    table[row.eventId] = row;
                }
            }
        });
        rows = table;
    }

    public AudioData GetRow(string eventId)
    {
        return Rows.Get(eventId);
    }

    /// <summary>
    /// Plays the event's music and its effect, whichever it has; an event not in the table plays
    /// nothing.
    /// </summary>
    public void Play(string eventId)
    {
        PlayBGM(eventId);
        PlaySFX(eventId);
    }

    /// <summary>
    /// Changes to the event's music unless it is playing already.
    /// </summary>
    public void PlayBGM(string eventId)
    {
        AudioData row = GetRow(eventId);
        if (row != null && row.bgm.IsNotEmpty() && AudioBridge.GetPlaying("bgm") != row.bgm)
        {
            AudioBridge.PlayIn(row.bgm, "bgm");
        }
    }

    public void PlaySFX(string eventId)
    {
        AudioData row = GetRow(eventId);
        if (row != null && row.sfx.IsNotEmpty())
        {
            AudioBridge.PlayIn(row.sfx, "sfx");
        }
    }

    public void StopBgm()
    {
        AudioBridge.StopIn("bgm");
    }

    public void StopSfx()
    {
        AudioBridge.StopIn("sfx");
    }
}
