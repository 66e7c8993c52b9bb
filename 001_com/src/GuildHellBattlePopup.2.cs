/*
 * Shows the current guild battle pairing and lets the player pick an opponent member to attack.
 * GetContents keeps the index response passed as the seed and fetches the battle list. SetContents
 * runs only after that fetch returns, and fills the rematch timer, both guild panels and the
 * opponent grid from the two stored responses. Attack checks level and morale, opens the
 * hero-selection popup, sends the battle request and then loads the battle scene with the returned
 * report.
 */
using UnityEngine;
using System;
using com.evlalix.network;
using valvanor.ngui;

public class GuildHellBattlePopup : PopupBase {
  private const int SEC_FOR_DAY = 60 * 60 * 24;

  [Serializable]
  public class GuildInfo {
    public UILabel name;
    public UILabel power;
    public UILabel gp;
    public UILabel rank;
    public LegionEmblem enblem;
  }

  private const string RANK_BUTTON = "rank_btn";

  /// <summary>
  /// SetContents reads index 0 for the player's own legion and index 1 for the opposing legion, so
  /// at least two entries are expected.
  /// </summary>
  public GuildInfo[] guildInfo;
  public UIGridLayout memberGrid;
  
  public TimerBar rematchingTimer;

  /// <summary>
  /// Battle list from the server, assigned in the GetContents callback before SetContents can run.
  /// </summary>
  private MsgLegionBattlelistResponse res;
  /// <summary>
  /// Seed passed to Open; here only its reset countdown is read.
  /// </summary>
  private MsgLegionIndexResponse data;

  protected override void Init(UIWindow window) {
    window.AddCallback(RANK_BUTTON, OnRank);
  }

  protected override void PreOpen() {
  }

  protected override void PostOpen() {
  }

  protected override void SetContentsLazy(){
  }

  protected override void GetContents(object seed, Action callback) {
    data = seed as MsgLegionIndexResponse;
    // The callback is invoked only after the answer is stored, so SetContents can read res
    // directly.
    Net.Instance.GetLegionBattleList( res => {
      this.res = res;
      callback.Call();
    } );
  }

  protected override void SetContents(){
    // The timer gets the matching cycle from settings as its full span and the remaining reset
    // time from the index response.
    rematchingTimer.Init( new TimerData(Net.Instance.GetSetting().Guild_matching_cycle, data.Guild_battle_resets_in));

    SetGuildInfo( guildInfo[0], res.Legion_pair.Legion);
    SetGuildInfo( guildInfo[1], res.Legion_pair.Opp_legion);

    var memberList = res.Opponents;
    memberGrid.SetModel(this, memberList);
  }

  protected override void PreClose() {
  }

  protected override void PostClose() {
  }

  public static void Open( MsgLegionIndexResponse seed, Action<GuildHellBattlePopup> callback ){
    PopupManager.Open<GuildHellBattlePopup>(seed, callback );
  }

  private void SetGuildInfo( GuildInfo guildInfo, MsgLegion guild ){
    guildInfo.name.SetText( guild.Name );
    guildInfo.power.SetPlainNumber( guild.Might );
    guildInfo.gp.SetText( guild.Medal_count.ToString() );
    guildInfo.enblem.SetEmblem( guild );
    guildInfo.rank.SetRank( guild.Rank, guild.Rank_delta );
  }

  private void OnRank() {
    ArenaRankPopup.Open( RANK_TYPE.LEGION, null);
  }

  private void OnInfo() {
    NoticePopup.Open( new NoticePopupData( 1f, false, Message.Get("2893")), null);
  }

  public void Attack( MsgOppLegionMember opp ){
    var levelReq = Net.Instance.GetSetting().Guild_battle_hard_need_lv;
    // Both the player's lord and the chosen opponent must reach the hard-battle level from
    // settings. If either is below it, a notice naming that level is shown and no request is sent.
    // For example, with a requirement of 30, a level 29 opponent blocks the attack even when the
    // player is level 40.
    if( Net.Instance.GetLord().Level < levelReq || opp.Legion_member.Level < levelReq ){
      NoticePopup.Open( new NoticePopupData(1f, true, Message.Get("4858", levelReq )), null);
    } else {
      // The morale cost comes from the opponent entry; when this returns false, nothing further
      // happens in this method.
      var moraleEnough = Net.Instance.CheckResourceEnough( opp.Need_morale, NavigatorCondiType.MORALE, null );
      if( moraleEnough ){
        // p is the opened attack popup; its chosen heroes and slot indexes fill the request.
        AttackPopup.OpenGuild( opp.Legion_member, p => {
          var req = new MsgLegionBattleRequest();
          req.Target_lord_id = opp.Legion_member.Id;
          req.Hero_ids = p.GetHeroIds();
          req.Slot_ids = p.GetSlotIndex();
          Net.Instance.AttackLord( req, atkRes => {
            System.Action afterAction;
            // After a lost battle, a navigator event for the arena battle condition runs once the
            // battle scene finishes; after a win, an empty action runs.
            if( !atkRes.Report.AmIWinner() ) {
              afterAction = () => {
                EventComponent.SendEvent( "navigator.open", NavigatorCondiType.BATTLE_ARENA );
              };
            } else {
              afterAction = () => {};
            }

            BattleScene.Load( atkRes.Report_id, atkRes.Report, "city", "city", afterAction );
            // The attack popup is closed inside the server callback, after the scene load has been
            // started.
            p.Close();
          });
        });
      }
    }
  }
    
  protected override void OnFocusImpl(bool focus, object triggerObj){
  }
}
