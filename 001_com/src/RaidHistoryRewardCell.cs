/*
 * A grid cell for one MsgRaidHistory entry. It shows a thumbnail, a damage value or event label,
 * and the player's level and name. It also sets a background based on whether the entry belongs to
 * the lord's legion, and shows the time elapsed since the entry.
 */
using com.evlalix.network;
using valvanor.ngui;
using valvanor.log;

using UnityEngine;

public class RaidHistoryRewardCell : UIGridCell
{
    public HeroThumbnail hero;
    public UILabel name;
    public UILabel damage;
    public UILabel time;
    public UISprite sprite_bg;
    public UILabel category;

    public static readonly Loggerx log = LogManager.GetLogger(typeof(RaidRankingCell));

    protected override void InitCell(object val)
    {
        var data = (MsgRaidHistory)val;

        log.Warn("{0}", data.Card_id);
        hero.SetThumbnail(data.Card_id);

        // DISCOVER and KILL entries show a fixed message instead of a damage number; any other
        // type shows Damage formatted with group separators.
        if( data.Type_raid_history == "DISCOVER"){
            damage.SetText("{0}", Message.Get("1160"));
        }else if(data.Type_raid_history == "KILL"){
            damage.SetText("{0}", Message.Get("1161"));
        }else{
            damage.SetText("{0:N0}", data.Damage);
        }

        // The lord's own entries are found by matching names, and they are drawn in a color tag.
        if (data.Name == Net.Instance.GetLord().Name)
        {
            name.SetText("[00ff00]Lv.{0} {1}[-]", data.Level, data.Name);
        }
        else
        {
            name.SetText("Lv.{0} {1}", data.Level, data.Name);
        }

        // The background is chosen by comparing legion ids, marking entries as either ally or
        // enemy.
        if (data.Legion_id == Net.Instance.GetLord().Legion_id )
        {
            sprite_bg.spriteName = "box_raidhistory_ally";
        }
        else
        {
            sprite_bg.spriteName = "box_raidhistory_enemy";
        }


        time.SetTimePassedReadable(data.Created_ago);

    }
}
