/*
 * Draws one raid history row in a grid: hero thumbnail, damage or event text, name, ally or enemy
 * background, elapsed time and an optional replay button. InitData stores the MsgRaidHistory given
 * by the grid, and InitCell renders it. The replay button fetches the battle report by link id and
 * loads the battle scene with it.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;
using valvanor.log;
using valvanor.scene;
using valvanor.asset;


public class RaidRankingCell : UILazyGridCell {
    public static readonly Loggerx log = LogManager.GetLogger(typeof(RaidRankingCell));

    public HeroThumbnail hero;
    public UILabel name;
    public UILabel damage;
    public UILabel time;
    public UISprite sprite_bg;

    public UIButton btn_replay;

    private MsgRaidHistory history;

    protected override void InitData(object val) {
        history = (MsgRaidHistory) val;
    }

    protected override void InitCell() {
        log.Warn ("{0}", history.Card_id);
        hero.SetThumbnail (history.Card_id);
        // DISCOVER and KILL entries show message text instead of damage. Any other type shows the
        // damage with thousands separators.
        if (history.Type_raid_history == "DISCOVER") {
            damage.SetText ("{0}", Message.Get ("1160"));
        } else if (history.Type_raid_history == "KILL") {
            damage.SetText ("{0}", Message.Get ("1161"));
        } else {
            damage.SetText ("{0:N0}", history.Damage);
        }

        // The name gets color markup only when it matches the lord's name.
        if (history.Name == Net.Instance.GetLord ().Name) {
            name.SetText ("[00ff00]Lv.{0} {1}[-]", history.Level, history.Name);
        } else {
            name.SetText ("Lv.{0} {1}", history.Level, history.Name);
        }

        if (history.Legion_id == Net.Instance.GetLord ().Legion_id) {
            sprite_bg.spriteName = "box_raidhistory_ally";
        } else {
            sprite_bg.spriteName = "box_raidhistory_enemy";
        }
        time.SetTimePassedReadable (history.Created_ago);

        // Each InitCell shows the replay button again and then hides it when the link id is empty.
        // This way the button's state never carries over from an earlier entry.
        if (btn_replay != null) {
            btn_replay.SetCallback(this.OnReplay);
            btn_replay.gameObject.SetActive(true);

            if (history.Link_id.IsEmpty ()) {
                btn_replay.gameObject.SetActive(false);
            }
        }
    }

    private void OnReplay() {
        Net.Instance.GetBattleReplay (this.history.Link_id, report => {
            BattleScene.Load(string.Empty, report);
        }); 
    }
}
