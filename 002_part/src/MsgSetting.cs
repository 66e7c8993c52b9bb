/*
 * Holds a record of sixty-five named values: ints, one bool, two strings, string lists, nested
 * records and lists of nested records. It moves that record between a LitJson tree, a Thrift
 * protocol stream and a debug string. Each value lives in a private field behind a property whose
 * setter also raises the matching flag in the public __isset struct, and those flags decide what
 * Write emits. Read(JsonData) finds each value by its name or, with use_schema, by its numeric id
 * as text. Read(TProtocol) dispatches on the same ids 1 to 65 that Write uses, so all three paths
 * share one numbering.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Marks the class for .NET runtime serialization of its fields. The nested Isset struct carries
/// its own attribute because it is stored in the public __isset field, and a serializable type's
/// field types must be serializable as well.
/// </summary>
[Serializable]
public class MsgSetting : TBase, ICloneable
{
  /// <summary>
  /// Backing fields for the sixty-five values. Lists, strings and nested records start as null and
  /// stay null until a reader or a setter assigns them. The ints start at 0 and the bool at false,
  /// so the value alone cannot show whether it was ever supplied; the flag in __isset records that
  /// instead.
  /// </summary>
  private List<MsgRewardPlan> _reward_plans;
  private List<MsgRewardPlan> _raid_reward_plans;
  private int _morale_refresh;
  private int _new_trait_option_rune;
  private int _ap_refresh_time;
  private int _ap_refresh_amount;
  private int _turn_time;
  /// <summary>
  /// Lists of nested records such as this one are always filled element by element through each
  /// element's own Read. They are never assigned from the source as a single object, so the list
  /// this field holds is one this class created or one a caller passed to the setter.
  /// </summary>
  private List<MsgUnit> _world_units;
  private MsgEmblem _legion_emblem;
  private List<MsgTimeRuneTable> _time_rune_table;
  private MsgFriendSetting _friend_setting;
  private MsgUrlSetting _url_setting;
  /// <summary>
  /// The name ends in permil, but nothing in this class scales or checks the value. It is read,
  /// stored and written as a plain int under field id 13, and the field after it uses id 14.
  /// </summary>
  private int _lord_hero_bonus_permil;
  private int _lord_production_bonus_permil;
  private int _legion_create_cost;
  private int _recommend_need_lv;
  private int _defend_hero_need_lv;
  private int _channel_max;
  private List<MsgPilBonusTable> _pil_bonus;
  private int _party_max_land;
  private int _novice_lord_lv;
  private List<MsgTactic> _ctf_tactics;
  private int _ctf_army_set_time;
  private int _ctf_party_limit;
  private int _ctf_battle_wait_time;
  private int _ctf_battle_progress_time;
  private int _ctf_need_ranking;
  private MsgEventSwitch _event_switch;
  private int _need_hero_comment_level;
  private int _arena_level_limit;
  private int _arena_max_refresh_rune;
  private int _hero_rent_limit;
  private int _chatting_update_cycle;
  private int _mission_refresh_time;
  private List<MsgHeroVillain> _hero_villains;
  private int _guild_matching_cycle;
  private List<MsgVillainsLevelReward> _villains_level_reward;
  private MsgTaskBonus _task_bonus;
  private List<MsgMightGrade> _might_grades;
  private List<MsgLeague> _leagues;
  private int _guild_battle_hard_need_lv;
  private List<MsgLegionPeerage> _peerages;
  private int _hero_agony_need_medicine_count;
  private int _hero_injury_need_medicine_count;
  private int _newbie_legion_limit_lv;
  private MsgReward _newbie_legion_join_reward;
  private int _villains_level_max;
  private List<MsgPair> _unlock_buttons;
  private List<MsgPair> _persuade_need_intel;
  private List<MsgTraitCost> _hero_trait_cost;
  private int _chatting_closed_update_cycle;
  /// <summary>
  /// The name ends in enable, but this is an int, not a bool. Both readers expect an integer here:
  /// an I32 field 52 on the Thrift side and an (int) conversion on the JSON side.
  /// </summary>
  private int _tower_battle_interaction_enable;
  /// <summary>
  /// This is one of two plain string lists, with _event_area_ids. Their elements are read with
  /// ReadString or a (string) conversion, and written with WriteString, rather than passing through
  /// a nested Read or Write call.
  /// </summary>
  private List<string> _mode_list;
  private List<MsgTactic> _raid_tactics;
  /// <summary>
  /// This is one of the two string values, with ids 55 and 56. Like the lists and records, Write
  /// needs them to be non-null as well as flagged, unlike the int values.
  /// </summary>
  private string _social_msg_id_invite_friend;
  private string _social_msg_id_present_AP;
  private List<MsgTactic> _pve_tactics;
  private List<MsgTactic> _pvp_tactics;
  private List<MsgTactic> _defend_tactics;
  private List<string> _event_area_ids;
  private List<MsgTactic> _arena_tactics;
  /// <summary>
  /// This is the only bool in the record, carried as TType.Bool under id 62. Its default false
  /// looks the same as an explicit false, so only __isset.has_newbie_attend_info tells whether it
  /// was supplied.
  /// </summary>
  private bool _has_newbie_attend_info;
  private List<MsgRewardPlan> _vfc_reward_plans;
  private List<MsgLeague> _vfc_leagues;
  private int _vfc_spell_need_unlock_point;

  /// <summary>
  /// Presence flags, one per value, all false on construction. Setters and both readers turn them
  /// on, and nothing in this class turns them off. A caller that wants a value left out of the next
  /// Write must clear the flag directly on this public field. Because Isset is a struct held by
  /// value, Clone copies the flags instead of sharing them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool reward_plans;
    public bool raid_reward_plans;
    public bool morale_refresh;
    public bool new_trait_option_rune;
    public bool ap_refresh_time;
    public bool ap_refresh_amount;
    public bool turn_time;
    public bool world_units;
    public bool legion_emblem;
    public bool time_rune_table;
    public bool friend_setting;
    public bool url_setting;
    public bool lord_hero_bonus_permil;
    public bool lord_production_bonus_permil;
    public bool legion_create_cost;
    public bool recommend_need_lv;
    public bool defend_hero_need_lv;
    public bool channel_max;
    public bool pil_bonus;
    public bool party_max_land;
    public bool novice_lord_lv;
    public bool ctf_tactics;
    public bool ctf_army_set_time;
    public bool ctf_party_limit;
    public bool ctf_battle_wait_time;
    public bool ctf_battle_progress_time;
    public bool ctf_need_ranking;
    public bool event_switch;
    public bool need_hero_comment_level;
    public bool arena_level_limit;
    public bool arena_max_refresh_rune;
    public bool hero_rent_limit;
    public bool chatting_update_cycle;
    public bool mission_refresh_time;
    public bool hero_villains;
    public bool guild_matching_cycle;
    public bool villains_level_reward;
    public bool task_bonus;
    public bool might_grades;
    public bool leagues;
    public bool guild_battle_hard_need_lv;
    public bool peerages;
    public bool hero_agony_need_medicine_count;
    public bool hero_injury_need_medicine_count;
    public bool newbie_legion_limit_lv;
    public bool newbie_legion_join_reward;
    public bool villains_level_max;
    public bool unlock_buttons;
    public bool persuade_need_intel;
    public bool hero_trait_cost;
    public bool chatting_closed_update_cycle;
    public bool tower_battle_interaction_enable;
    public bool mode_list;
    public bool raid_tactics;
    public bool social_msg_id_invite_friend;
    public bool social_msg_id_present_AP;
    public bool pve_tactics;
    public bool pvp_tactics;
    public bool defend_tactics;
    public bool event_area_ids;
    public bool arena_tactics;
    public bool has_newbie_attend_info;
    public bool vfc_reward_plans;
    public bool vfc_leagues;
    public bool vfc_spell_need_unlock_point;
  }

  /// <summary>
  /// Leaves every flag false and every reference null, and allocates nothing. Callers must
  /// null-check the list, string and record properties after a read that did not carry them.
  /// </summary>
  public MsgSetting() {
  }

  /// <summary>
  /// Every property follows the same pattern. The getter returns the backing field as is, and the
  /// setter stores the value and turns on its flag. For list values the returned list is the stored
  /// instance itself, so adding to it changes this object without going through the setter or
  /// touching the flag.
  /// </summary>
  public List<MsgRewardPlan> Reward_plans {
    get {
      return _reward_plans;
    }
    // The flag goes on even when null is assigned. Write still leaves the value out because it
    // also tests for null. For example, Reward_plans = null makes __isset.reward_plans true, but
    // no field 1 is emitted.
    set {
      __isset.reward_plans = true;
      this._reward_plans = value;
    }
  }

  public List<MsgRewardPlan> Raid_reward_plans {
    get {
      return _raid_reward_plans;
    }
    set {
      __isset.raid_reward_plans = true;
      this._raid_reward_plans = value;
    }
  }

  /// <summary>
  /// For int values the flag alone decides what Write does. Morale_refresh = 0 sets the flag, and
  /// Write emits field 3 with the value 0. A Morale_refresh that was never assigned also reads 0
  /// but is left out.
  /// </summary>
  public int Morale_refresh {
    get {
      return _morale_refresh;
    }
    set {
      __isset.morale_refresh = true;
      this._morale_refresh = value;
    }
  }

  public int New_trait_option_rune {
    get {
      return _new_trait_option_rune;
    }
    set {
      __isset.new_trait_option_rune = true;
      this._new_trait_option_rune = value;
    }
  }

  public int Ap_refresh_time {
    get {
      return _ap_refresh_time;
    }
    set {
      __isset.ap_refresh_time = true;
      this._ap_refresh_time = value;
    }
  }

  public int Ap_refresh_amount {
    get {
      return _ap_refresh_amount;
    }
    set {
      __isset.ap_refresh_amount = true;
      this._ap_refresh_amount = value;
    }
  }

  public int Turn_time {
    get {
      return _turn_time;
    }
    set {
      __isset.turn_time = true;
      this._turn_time = value;
    }
  }

  public List<MsgUnit> World_units {
    get {
      return _world_units;
    }
    set {
      __isset.world_units = true;
      this._world_units = value;
    }
  }

  /// <summary>
  /// Nested record properties hand out the stored instance, so a caller that changes its members
  /// edits this object's data directly. Both readers replace the instance with a new one rather
  /// than filling the existing one, so a reference taken before a read no longer belongs to this
  /// object afterwards.
  /// </summary>
  public MsgEmblem Legion_emblem {
    get {
      return _legion_emblem;
    }
    set {
      __isset.legion_emblem = true;
      this._legion_emblem = value;
    }
  }

  public List<MsgTimeRuneTable> Time_rune_table {
    get {
      return _time_rune_table;
    }
    set {
      __isset.time_rune_table = true;
      this._time_rune_table = value;
    }
  }

  public MsgFriendSetting Friend_setting {
    get {
      return _friend_setting;
    }
    set {
      __isset.friend_setting = true;
      this._friend_setting = value;
    }
  }

  public MsgUrlSetting Url_setting {
    get {
      return _url_setting;
    }
    set {
      __isset.url_setting = true;
      this._url_setting = value;
    }
  }

  public int Lord_hero_bonus_permil {
    get {
      return _lord_hero_bonus_permil;
    }
    set {
      __isset.lord_hero_bonus_permil = true;
      this._lord_hero_bonus_permil = value;
    }
  }

  public int Lord_production_bonus_permil {
    get {
      return _lord_production_bonus_permil;
    }
    set {
      __isset.lord_production_bonus_permil = true;
      this._lord_production_bonus_permil = value;
    }
  }

  public int Legion_create_cost {
    get {
      return _legion_create_cost;
    }
    set {
      __isset.legion_create_cost = true;
      this._legion_create_cost = value;
    }
  }

  public int Recommend_need_lv {
    get {
      return _recommend_need_lv;
    }
    set {
      __isset.recommend_need_lv = true;
      this._recommend_need_lv = value;
    }
  }

  public int Defend_hero_need_lv {
    get {
      return _defend_hero_need_lv;
    }
    set {
      __isset.defend_hero_need_lv = true;
      this._defend_hero_need_lv = value;
    }
  }

  public int Channel_max {
    get {
      return _channel_max;
    }
    set {
      __isset.channel_max = true;
      this._channel_max = value;
    }
  }

  public List<MsgPilBonusTable> Pil_bonus {
    get {
      return _pil_bonus;
    }
    set {
      __isset.pil_bonus = true;
      this._pil_bonus = value;
    }
  }

  public int Party_max_land {
    get {
      return _party_max_land;
    }
    set {
      __isset.party_max_land = true;
      this._party_max_land = value;
    }
  }

  public int Novice_lord_lv {
    get {
      return _novice_lord_lv;
    }
    set {
      __isset.novice_lord_lv = true;
      this._novice_lord_lv = value;
    }
  }

  public List<MsgTactic> Ctf_tactics {
    get {
      return _ctf_tactics;
    }
    set {
      __isset.ctf_tactics = true;
      this._ctf_tactics = value;
    }
  }

  public int Ctf_army_set_time {
    get {
      return _ctf_army_set_time;
    }
    set {
      __isset.ctf_army_set_time = true;
      this._ctf_army_set_time = value;
    }
  }

  public int Ctf_party_limit {
    get {
      return _ctf_party_limit;
    }
    set {
      __isset.ctf_party_limit = true;
      this._ctf_party_limit = value;
    }
  }

  public int Ctf_battle_wait_time {
    get {
      return _ctf_battle_wait_time;
    }
    set {
      __isset.ctf_battle_wait_time = true;
      this._ctf_battle_wait_time = value;
    }
  }

  public int Ctf_battle_progress_time {
    get {
      return _ctf_battle_progress_time;
    }
    set {
      __isset.ctf_battle_progress_time = true;
      this._ctf_battle_progress_time = value;
    }
  }

  public int Ctf_need_ranking {
    get {
      return _ctf_need_ranking;
    }
    set {
      __isset.ctf_need_ranking = true;
      this._ctf_need_ranking = value;
    }
  }

  public MsgEventSwitch Event_switch {
    get {
      return _event_switch;
    }
    set {
      __isset.event_switch = true;
      this._event_switch = value;
    }
  }

  public int Need_hero_comment_level {
    get {
      return _need_hero_comment_level;
    }
    set {
      __isset.need_hero_comment_level = true;
      this._need_hero_comment_level = value;
    }
  }

  public int Arena_level_limit {
    get {
      return _arena_level_limit;
    }
    set {
      __isset.arena_level_limit = true;
      this._arena_level_limit = value;
    }
  }

  public int Arena_max_refresh_rune {
    get {
      return _arena_max_refresh_rune;
    }
    set {
      __isset.arena_max_refresh_rune = true;
      this._arena_max_refresh_rune = value;
    }
  }

  public int Hero_rent_limit {
    get {
      return _hero_rent_limit;
    }
    set {
      __isset.hero_rent_limit = true;
      this._hero_rent_limit = value;
    }
  }

  public int Chatting_update_cycle {
    get {
      return _chatting_update_cycle;
    }
    set {
      __isset.chatting_update_cycle = true;
      this._chatting_update_cycle = value;
    }
  }

  public int Mission_refresh_time {
    get {
      return _mission_refresh_time;
    }
    set {
      __isset.mission_refresh_time = true;
      this._mission_refresh_time = value;
    }
  }

  public List<MsgHeroVillain> Hero_villains {
    get {
      return _hero_villains;
    }
    set {
      __isset.hero_villains = true;
      this._hero_villains = value;
    }
  }

  public int Guild_matching_cycle {
    get {
      return _guild_matching_cycle;
    }
    set {
      __isset.guild_matching_cycle = true;
      this._guild_matching_cycle = value;
    }
  }

  public List<MsgVillainsLevelReward> Villains_level_reward {
    get {
      return _villains_level_reward;
    }
    set {
      __isset.villains_level_reward = true;
      this._villains_level_reward = value;
    }
  }

  public MsgTaskBonus Task_bonus {
    get {
      return _task_bonus;
    }
    set {
      __isset.task_bonus = true;
      this._task_bonus = value;
    }
  }

  public List<MsgMightGrade> Might_grades {
    get {
      return _might_grades;
    }
    set {
      __isset.might_grades = true;
      this._might_grades = value;
    }
  }

  public List<MsgLeague> Leagues {
    get {
      return _leagues;
    }
    set {
      __isset.leagues = true;
      this._leagues = value;
    }
  }

  public int Guild_battle_hard_need_lv {
    get {
      return _guild_battle_hard_need_lv;
    }
    set {
      __isset.guild_battle_hard_need_lv = true;
      this._guild_battle_hard_need_lv = value;
    }
  }

  public List<MsgLegionPeerage> Peerages {
    get {
      return _peerages;
    }
    set {
      __isset.peerages = true;
      this._peerages = value;
    }
  }

  public int Hero_agony_need_medicine_count {
    get {
      return _hero_agony_need_medicine_count;
    }
    set {
      __isset.hero_agony_need_medicine_count = true;
      this._hero_agony_need_medicine_count = value;
    }
  }

  public int Hero_injury_need_medicine_count {
    get {
      return _hero_injury_need_medicine_count;
    }
    set {
      __isset.hero_injury_need_medicine_count = true;
      this._hero_injury_need_medicine_count = value;
    }
  }

  public int Newbie_legion_limit_lv {
    get {
      return _newbie_legion_limit_lv;
    }
    set {
      __isset.newbie_legion_limit_lv = true;
      this._newbie_legion_limit_lv = value;
    }
  }

  public MsgReward Newbie_legion_join_reward {
    get {
      return _newbie_legion_join_reward;
    }
    set {
      __isset.newbie_legion_join_reward = true;
      this._newbie_legion_join_reward = value;
    }
  }

  public int Villains_level_max {
    get {
      return _villains_level_max;
    }
    set {
      __isset.villains_level_max = true;
      this._villains_level_max = value;
    }
  }

  public List<MsgPair> Unlock_buttons {
    get {
      return _unlock_buttons;
    }
    set {
      __isset.unlock_buttons = true;
      this._unlock_buttons = value;
    }
  }

  public List<MsgPair> Persuade_need_intel {
    get {
      return _persuade_need_intel;
    }
    set {
      __isset.persuade_need_intel = true;
      this._persuade_need_intel = value;
    }
  }

  public List<MsgTraitCost> Hero_trait_cost {
    get {
      return _hero_trait_cost;
    }
    set {
      __isset.hero_trait_cost = true;
      this._hero_trait_cost = value;
    }
  }

  public int Chatting_closed_update_cycle {
    get {
      return _chatting_closed_update_cycle;
    }
    set {
      __isset.chatting_closed_update_cycle = true;
      this._chatting_closed_update_cycle = value;
    }
  }

  /// <summary>
  /// Assigning 1 or any other int here sets the flag, and the value travels as an int under id 52.
  /// No range is enforced by the setter.
  /// </summary>
  public int Tower_battle_interaction_enable {
    get {
      return _tower_battle_interaction_enable;
    }
    set {
      __isset.tower_battle_interaction_enable = true;
      this._tower_battle_interaction_enable = value;
    }
  }

  public List<string> Mode_list {
    get {
      return _mode_list;
    }
    set {
      __isset.mode_list = true;
      this._mode_list = value;
    }
  }

  public List<MsgTactic> Raid_tactics {
    get {
      return _raid_tactics;
    }
    set {
      __isset.raid_tactics = true;
      this._raid_tactics = value;
    }
  }

  /// <summary>
  /// Assigning an empty string sets the flag, and Write then emits field 55 with an empty string.
  /// Only null is left out of Write.
  /// </summary>
  public string Social_msg_id_invite_friend {
    get {
      return _social_msg_id_invite_friend;
    }
    set {
      __isset.social_msg_id_invite_friend = true;
      this._social_msg_id_invite_friend = value;
    }
  }

  public string Social_msg_id_present_AP {
    get {
      return _social_msg_id_present_AP;
    }
    set {
      __isset.social_msg_id_present_AP = true;
      this._social_msg_id_present_AP = value;
    }
  }

  public List<MsgTactic> Pve_tactics {
    get {
      return _pve_tactics;
    }
    set {
      __isset.pve_tactics = true;
      this._pve_tactics = value;
    }
  }

  public List<MsgTactic> Pvp_tactics {
    get {
      return _pvp_tactics;
    }
    set {
      __isset.pvp_tactics = true;
      this._pvp_tactics = value;
    }
  }

  public List<MsgTactic> Defend_tactics {
    get {
      return _defend_tactics;
    }
    set {
      __isset.defend_tactics = true;
      this._defend_tactics = value;
    }
  }

  public List<string> Event_area_ids {
    get {
      return _event_area_ids;
    }
    set {
      __isset.event_area_ids = true;
      this._event_area_ids = value;
    }
  }

  public List<MsgTactic> Arena_tactics {
    get {
      return _arena_tactics;
    }
    set {
      __isset.arena_tactics = true;
      this._arena_tactics = value;
    }
  }

  /// <summary>
  /// Assigning false still marks the value present, and Write sends field 62 with false, because
  /// the flag, not the value, controls Write.
  /// </summary>
  public bool Has_newbie_attend_info {
    get {
      return _has_newbie_attend_info;
    }
    set {
      __isset.has_newbie_attend_info = true;
      this._has_newbie_attend_info = value;
    }
  }

  public List<MsgRewardPlan> Vfc_reward_plans {
    get {
      return _vfc_reward_plans;
    }
    set {
      __isset.vfc_reward_plans = true;
      this._vfc_reward_plans = value;
    }
  }

  public List<MsgLeague> Vfc_leagues {
    get {
      return _vfc_leagues;
    }
    set {
      __isset.vfc_leagues = true;
      this._vfc_leagues = value;
    }
  }

  public int Vfc_spell_need_unlock_point {
    get {
      return _vfc_spell_need_unlock_point;
    }
    set {
      __isset.vfc_spell_need_unlock_point = true;
      this._vfc_spell_need_unlock_point = value;
    }
  }

  /// <summary>
  /// Fills this object from a LitJson tree. For each value it builds a lookup key, checks the tree
  /// for a non-null entry and, only then, sets the flag and converts the entry. Absent values leave
  /// both the field and its flag as they were, so reading into an object that already holds data
  /// merges rather than resets. use_schema is passed on to every nested Read, so one call decides
  /// the key style for the whole tree.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    // The key starts as null, and one branch or the other always assigns it before use: with
    // use_schema it becomes the decimal text of the field id, otherwise it becomes the value's
    // name.
    string reward_plans_key = null;
    if (use_schema) {
      // ""+1 turns the id into the key "1". The ids used here are the same as the Thrift field ids
      // in Read(TProtocol) and Write, so a schema-keyed tree and the binary stream share one
      // numbering.
      reward_plans_key = ""+1;
    }
    else {
      reward_plans_key = "reward_plans";
    }
    // Only a non-null result counts as present. An entry that yields null is treated like an
    // absent one, leaving Reward_plans and its flag untouched.
    if(_v_a_l_u_e[reward_plans_key] != null) {
      // The flag is set here and again by the property setter on the next line. Both assignments
      // reach the same state, so their order does not matter.
      __isset.reward_plans = true;
      // A fresh list replaces any earlier one, so reading twice into the same object does not
      // append to old contents.
      Reward_plans = new List<MsgRewardPlan>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[reward_plans_key];
      // _rJsonData.Count gives the number of array elements. An empty array yields an empty but
      // non-null list, which Write will emit as a list of length zero. Elements keep their array
      // order.
      for(var ___i9_ = 0; ___i9_ < _rJsonData.Count; ___i9_++) {
        MsgRewardPlan _rtmpElem;
        _rtmpElem = new MsgRewardPlan();
        // Each element is read by its own Read with the same use_schema, so nested keys follow the
        // same style as the outer ones. A tree keyed by names at the top must therefore be keyed
        // by names all the way down.
        _rtmpElem.Read(_rJsonData[___i9_], use_schema);
        Reward_plans.Add(_rtmpElem);
      }
    }

    // Same steps as reward_plans, with id 2. With use_schema the key is "2", otherwise
    // "raid_reward_plans", and the list is rebuilt from the array in order.
    string raid_reward_plans_key = null;
    if (use_schema) {
      raid_reward_plans_key = ""+2;
    }
    else {
      raid_reward_plans_key = "raid_reward_plans";
    }
    if(_v_a_l_u_e[raid_reward_plans_key] != null) {
      __isset.raid_reward_plans = true;
      Raid_reward_plans = new List<MsgRewardPlan>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[raid_reward_plans_key];
      for(var ___i10_ = 0; ___i10_ < _rJsonData.Count; ___i10_++) {
        MsgRewardPlan _rtmpElem;
        _rtmpElem = new MsgRewardPlan();
        _rtmpElem.Read(_rJsonData[___i10_], use_schema);
        Raid_reward_plans.Add(_rtmpElem);
      }
    }

    // Int values skip the list building and go straight through a conversion. With use_schema the
    // key for this one is "3".
    string morale_refresh_key = null;
    if (use_schema) {
      morale_refresh_key = ""+3;
    }
    else {
      morale_refresh_key = "morale_refresh";
    }
    if(_v_a_l_u_e[morale_refresh_key] != null) {
      __isset.morale_refresh = true;
      // (int) uses LitJson's explicit conversion from JsonData, so the entry is expected to hold
      // an integer. The result is stored through the setter.
      Morale_refresh = (int)_v_a_l_u_e[morale_refresh_key];
    }

    string new_trait_option_rune_key = null;
    if (use_schema) {
      new_trait_option_rune_key = ""+4;
    }
    else {
      new_trait_option_rune_key = "new_trait_option_rune";
    }
    if(_v_a_l_u_e[new_trait_option_rune_key] != null) {
      __isset.new_trait_option_rune = true;
      New_trait_option_rune = (int)_v_a_l_u_e[new_trait_option_rune_key];
    }

    string ap_refresh_time_key = null;
    if (use_schema) {
      ap_refresh_time_key = ""+5;
    }
    else {
      ap_refresh_time_key = "ap_refresh_time";
    }
    if(_v_a_l_u_e[ap_refresh_time_key] != null) {
      __isset.ap_refresh_time = true;
      Ap_refresh_time = (int)_v_a_l_u_e[ap_refresh_time_key];
    }

    string ap_refresh_amount_key = null;
    if (use_schema) {
      ap_refresh_amount_key = ""+6;
    }
    else {
      ap_refresh_amount_key = "ap_refresh_amount";
    }
    if(_v_a_l_u_e[ap_refresh_amount_key] != null) {
      __isset.ap_refresh_amount = true;
      Ap_refresh_amount = (int)_v_a_l_u_e[ap_refresh_amount_key];
    }

    string turn_time_key = null;
    if (use_schema) {
      turn_time_key = ""+7;
    }
    else {
      turn_time_key = "turn_time";
    }
    if(_v_a_l_u_e[turn_time_key] != null) {
      __isset.turn_time = true;
      Turn_time = (int)_v_a_l_u_e[turn_time_key];
    }

    // With use_schema the key is "8". An array of two objects gives a World_units list of two
    // MsgUnit records, each read with the same use_schema.
    string world_units_key = null;
    if (use_schema) {
      world_units_key = ""+8;
    }
    else {
      world_units_key = "world_units";
    }
    if(_v_a_l_u_e[world_units_key] != null) {
      __isset.world_units = true;
      World_units = new List<MsgUnit>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[world_units_key];
      for(var ___i11_ = 0; ___i11_ < _rJsonData.Count; ___i11_++) {
        MsgUnit _rtmpElem;
        _rtmpElem = new MsgUnit();
        _rtmpElem.Read(_rJsonData[___i11_], use_schema);
        World_units.Add(_rtmpElem);
      }
    }

    string legion_emblem_key = null;
    if (use_schema) {
      legion_emblem_key = ""+9;
    }
    else {
      legion_emblem_key = "legion_emblem";
    }
    // Single nested records use the same presence test as lists but no loop. The sub-tree under
    // the key is handed to one new record.
    if(_v_a_l_u_e[legion_emblem_key] != null) {
      __isset.legion_emblem = true;
      // A new MsgEmblem is created before reading, so values missing from the sub-tree are not
      // carried over from an earlier emblem.
      Legion_emblem = new MsgEmblem();
      Legion_emblem.Read(_v_a_l_u_e[legion_emblem_key], use_schema);
    }

    string time_rune_table_key = null;
    if (use_schema) {
      time_rune_table_key = ""+10;
    }
    else {
      time_rune_table_key = "time_rune_table";
    }
    // With use_schema the key is "10". This is the first key of two digits, and it comes from the
    // same ""+id form as the one-digit keys.
    if(_v_a_l_u_e[time_rune_table_key] != null) {
      __isset.time_rune_table = true;
      Time_rune_table = new List<MsgTimeRuneTable>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[time_rune_table_key];
      for(var ___i12_ = 0; ___i12_ < _rJsonData.Count; ___i12_++) {
        MsgTimeRuneTable _rtmpElem;
        _rtmpElem = new MsgTimeRuneTable();
        _rtmpElem.Read(_rJsonData[___i12_], use_schema);
        Time_rune_table.Add(_rtmpElem);
      }
    }

    // Read the same way as the emblem, with id 11. Friend_setting is replaced by a new record that
    // is filled from the sub-tree.
    string friend_setting_key = null;
    if (use_schema) {
      friend_setting_key = ""+11;
    }
    else {
      friend_setting_key = "friend_setting";
    }
    if(_v_a_l_u_e[friend_setting_key] != null) {
      __isset.friend_setting = true;
      Friend_setting = new MsgFriendSetting();
      Friend_setting.Read(_v_a_l_u_e[friend_setting_key], use_schema);
    }

    // Id 12, read as one nested record. Like the other records, it is created and read only when
    // the entry is present.
    string url_setting_key = null;
    if (use_schema) {
      url_setting_key = ""+12;
    }
    else {
      url_setting_key = "url_setting";
    }
    if(_v_a_l_u_e[url_setting_key] != null) {
      __isset.url_setting = true;
      Url_setting = new MsgUrlSetting();
      Url_setting.Read(_v_a_l_u_e[url_setting_key], use_schema);
    }

    string lord_hero_bonus_permil_key = null;
    if (use_schema) {
      lord_hero_bonus_permil_key = ""+13;
    }
    else {
      lord_hero_bonus_permil_key = "lord_hero_bonus_permil";
    }
    if(_v_a_l_u_e[lord_hero_bonus_permil_key] != null) {
      __isset.lord_hero_bonus_permil = true;
      Lord_hero_bonus_permil = (int)_v_a_l_u_e[lord_hero_bonus_permil_key];
    }

    string lord_production_bonus_permil_key = null;
    if (use_schema) {
      lord_production_bonus_permil_key = ""+14;
    }
    else {
      lord_production_bonus_permil_key = "lord_production_bonus_permil";
    }
    // With use_schema this value is found under "14"; without it, under its full name. Either way
    // it is converted as an int.
    if(_v_a_l_u_e[lord_production_bonus_permil_key] != null) {
      __isset.lord_production_bonus_permil = true;
      Lord_production_bonus_permil = (int)_v_a_l_u_e[lord_production_bonus_permil_key];
    }

    string legion_create_cost_key = null;
    if (use_schema) {
      legion_create_cost_key = ""+15;
    }
    else {
      legion_create_cost_key = "legion_create_cost";
    }
    if(_v_a_l_u_e[legion_create_cost_key] != null) {
      __isset.legion_create_cost = true;
      Legion_create_cost = (int)_v_a_l_u_e[legion_create_cost_key];
    }

    string recommend_need_lv_key = null;
    if (use_schema) {
      recommend_need_lv_key = ""+16;
    }
    else {
      recommend_need_lv_key = "recommend_need_lv";
    }
    if(_v_a_l_u_e[recommend_need_lv_key] != null) {
      __isset.recommend_need_lv = true;
      Recommend_need_lv = (int)_v_a_l_u_e[recommend_need_lv_key];
    }

    string defend_hero_need_lv_key = null;
    if (use_schema) {
      defend_hero_need_lv_key = ""+17;
    }
    else {
      defend_hero_need_lv_key = "defend_hero_need_lv";
    }
    if(_v_a_l_u_e[defend_hero_need_lv_key] != null) {
      __isset.defend_hero_need_lv = true;
      Defend_hero_need_lv = (int)_v_a_l_u_e[defend_hero_need_lv_key];
    }

    string channel_max_key = null;
    if (use_schema) {
      channel_max_key = ""+18;
    }
    else {
      channel_max_key = "channel_max";
    }
    if(_v_a_l_u_e[channel_max_key] != null) {
      __isset.channel_max = true;
      Channel_max = (int)_v_a_l_u_e[channel_max_key];
    }

    string pil_bonus_key = null;
    if (use_schema) {
      pil_bonus_key = ""+19;
    }
    else {
      pil_bonus_key = "pil_bonus";
    }
    // With use_schema the key is "19", otherwise "pil_bonus". Elements become MsgPilBonusTable
    // records in array order.
    if(_v_a_l_u_e[pil_bonus_key] != null) {
      __isset.pil_bonus = true;
      Pil_bonus = new List<MsgPilBonusTable>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[pil_bonus_key];
      for(var ___i13_ = 0; ___i13_ < _rJsonData.Count; ___i13_++) {
        MsgPilBonusTable _rtmpElem;
        _rtmpElem = new MsgPilBonusTable();
        _rtmpElem.Read(_rJsonData[___i13_], use_schema);
        Pil_bonus.Add(_rtmpElem);
      }
    }

    string party_max_land_key = null;
    if (use_schema) {
      party_max_land_key = ""+20;
    }
    else {
      party_max_land_key = "party_max_land";
    }
    if(_v_a_l_u_e[party_max_land_key] != null) {
      __isset.party_max_land = true;
      Party_max_land = (int)_v_a_l_u_e[party_max_land_key];
    }

    string novice_lord_lv_key = null;
    if (use_schema) {
      novice_lord_lv_key = ""+21;
    }
    else {
      novice_lord_lv_key = "novice_lord_lv";
    }
    if(_v_a_l_u_e[novice_lord_lv_key] != null) {
      __isset.novice_lord_lv = true;
      Novice_lord_lv = (int)_v_a_l_u_e[novice_lord_lv_key];
    }

    string ctf_tactics_key = null;
    if (use_schema) {
      ctf_tactics_key = ""+22;
    }
    else {
      ctf_tactics_key = "ctf_tactics";
    }
    // Id 22 is the first of six MsgTactic lists, with ids 22, 54, 57, 58, 59 and 61. Each gets its
    // own new list, so they never share instances even when the JSON arrays hold the same content.
    if(_v_a_l_u_e[ctf_tactics_key] != null) {
      __isset.ctf_tactics = true;
      Ctf_tactics = new List<MsgTactic>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[ctf_tactics_key];
      for(var ___i14_ = 0; ___i14_ < _rJsonData.Count; ___i14_++) {
        MsgTactic _rtmpElem;
        _rtmpElem = new MsgTactic();
        _rtmpElem.Read(_rJsonData[___i14_], use_schema);
        Ctf_tactics.Add(_rtmpElem);
      }
    }

    string ctf_army_set_time_key = null;
    if (use_schema) {
      ctf_army_set_time_key = ""+23;
    }
    else {
      ctf_army_set_time_key = "ctf_army_set_time";
    }
    if(_v_a_l_u_e[ctf_army_set_time_key] != null) {
      __isset.ctf_army_set_time = true;
      Ctf_army_set_time = (int)_v_a_l_u_e[ctf_army_set_time_key];
    }

    string ctf_party_limit_key = null;
    if (use_schema) {
      ctf_party_limit_key = ""+24;
    }
    else {
      ctf_party_limit_key = "ctf_party_limit";
    }
    if(_v_a_l_u_e[ctf_party_limit_key] != null) {
      __isset.ctf_party_limit = true;
      Ctf_party_limit = (int)_v_a_l_u_e[ctf_party_limit_key];
    }

    string ctf_battle_wait_time_key = null;
    if (use_schema) {
      ctf_battle_wait_time_key = ""+25;
    }
    else {
      ctf_battle_wait_time_key = "ctf_battle_wait_time";
    }
    if(_v_a_l_u_e[ctf_battle_wait_time_key] != null) {
      __isset.ctf_battle_wait_time = true;
      Ctf_battle_wait_time = (int)_v_a_l_u_e[ctf_battle_wait_time_key];
    }

    string ctf_battle_progress_time_key = null;
    if (use_schema) {
      ctf_battle_progress_time_key = ""+26;
    }
    else {
      ctf_battle_progress_time_key = "ctf_battle_progress_time";
    }
    if(_v_a_l_u_e[ctf_battle_progress_time_key] != null) {
      __isset.ctf_battle_progress_time = true;
      Ctf_battle_progress_time = (int)_v_a_l_u_e[ctf_battle_progress_time_key];
    }

    string ctf_need_ranking_key = null;
    if (use_schema) {
      ctf_need_ranking_key = ""+27;
    }
    else {
      ctf_need_ranking_key = "ctf_need_ranking";
    }
    if(_v_a_l_u_e[ctf_need_ranking_key] != null) {
      __isset.ctf_need_ranking = true;
      Ctf_need_ranking = (int)_v_a_l_u_e[ctf_need_ranking_key];
    }

    string event_switch_key = null;
    if (use_schema) {
      event_switch_key = ""+28;
    }
    else {
      event_switch_key = "event_switch";
    }
    // Id 28, a single nested record handled like the emblem and the other single records.
    if(_v_a_l_u_e[event_switch_key] != null) {
      __isset.event_switch = true;
      Event_switch = new MsgEventSwitch();
      Event_switch.Read(_v_a_l_u_e[event_switch_key], use_schema);
    }

    string need_hero_comment_level_key = null;
    if (use_schema) {
      need_hero_comment_level_key = ""+29;
    }
    else {
      need_hero_comment_level_key = "need_hero_comment_level";
    }
    if(_v_a_l_u_e[need_hero_comment_level_key] != null) {
      __isset.need_hero_comment_level = true;
      Need_hero_comment_level = (int)_v_a_l_u_e[need_hero_comment_level_key];
    }

    string arena_level_limit_key = null;
    if (use_schema) {
      arena_level_limit_key = ""+30;
    }
    else {
      arena_level_limit_key = "arena_level_limit";
    }
    if(_v_a_l_u_e[arena_level_limit_key] != null) {
      __isset.arena_level_limit = true;
      Arena_level_limit = (int)_v_a_l_u_e[arena_level_limit_key];
    }

    string arena_max_refresh_rune_key = null;
    if (use_schema) {
      arena_max_refresh_rune_key = ""+31;
    }
    else {
      arena_max_refresh_rune_key = "arena_max_refresh_rune";
    }
    if(_v_a_l_u_e[arena_max_refresh_rune_key] != null) {
      __isset.arena_max_refresh_rune = true;
      Arena_max_refresh_rune = (int)_v_a_l_u_e[arena_max_refresh_rune_key];
    }

    string hero_rent_limit_key = null;
    if (use_schema) {
      hero_rent_limit_key = ""+32;
    }
    else {
      hero_rent_limit_key = "hero_rent_limit";
    }
    if(_v_a_l_u_e[hero_rent_limit_key] != null) {
      __isset.hero_rent_limit = true;
      Hero_rent_limit = (int)_v_a_l_u_e[hero_rent_limit_key];
    }

    string chatting_update_cycle_key = null;
    if (use_schema) {
      chatting_update_cycle_key = ""+33;
    }
    else {
      chatting_update_cycle_key = "chatting_update_cycle";
    }
    if(_v_a_l_u_e[chatting_update_cycle_key] != null) {
      __isset.chatting_update_cycle = true;
      Chatting_update_cycle = (int)_v_a_l_u_e[chatting_update_cycle_key];
    }

    string mission_refresh_time_key = null;
    if (use_schema) {
      mission_refresh_time_key = ""+34;
    }
    else {
      mission_refresh_time_key = "mission_refresh_time";
    }
    if(_v_a_l_u_e[mission_refresh_time_key] != null) {
      __isset.mission_refresh_time = true;
      Mission_refresh_time = (int)_v_a_l_u_e[mission_refresh_time_key];
    }

    string hero_villains_key = null;
    if (use_schema) {
      hero_villains_key = ""+35;
    }
    else {
      hero_villains_key = "hero_villains";
    }
    // With use_schema the key is "35". Each array element becomes a MsgHeroVillain through its own
    // Read.
    if(_v_a_l_u_e[hero_villains_key] != null) {
      __isset.hero_villains = true;
      Hero_villains = new List<MsgHeroVillain>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[hero_villains_key];
      for(var ___i15_ = 0; ___i15_ < _rJsonData.Count; ___i15_++) {
        MsgHeroVillain _rtmpElem;
        _rtmpElem = new MsgHeroVillain();
        _rtmpElem.Read(_rJsonData[___i15_], use_schema);
        Hero_villains.Add(_rtmpElem);
      }
    }

    string guild_matching_cycle_key = null;
    if (use_schema) {
      guild_matching_cycle_key = ""+36;
    }
    else {
      guild_matching_cycle_key = "guild_matching_cycle";
    }
    if(_v_a_l_u_e[guild_matching_cycle_key] != null) {
      __isset.guild_matching_cycle = true;
      Guild_matching_cycle = (int)_v_a_l_u_e[guild_matching_cycle_key];
    }

    string villains_level_reward_key = null;
    if (use_schema) {
      villains_level_reward_key = ""+37;
    }
    else {
      villains_level_reward_key = "villains_level_reward";
    }
    if(_v_a_l_u_e[villains_level_reward_key] != null) {
      __isset.villains_level_reward = true;
      Villains_level_reward = new List<MsgVillainsLevelReward>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[villains_level_reward_key];
      for(var ___i16_ = 0; ___i16_ < _rJsonData.Count; ___i16_++) {
        MsgVillainsLevelReward _rtmpElem;
        _rtmpElem = new MsgVillainsLevelReward();
        _rtmpElem.Read(_rJsonData[___i16_], use_schema);
        Villains_level_reward.Add(_rtmpElem);
      }
    }

    string task_bonus_key = null;
    if (use_schema) {
      task_bonus_key = ""+38;
    }
    else {
      task_bonus_key = "task_bonus";
    }
    // Id 38, another single record. Its sub-tree is read by the new MsgTaskBonus with the same
    // use_schema.
    if(_v_a_l_u_e[task_bonus_key] != null) {
      __isset.task_bonus = true;
      Task_bonus = new MsgTaskBonus();
      Task_bonus.Read(_v_a_l_u_e[task_bonus_key], use_schema);
    }

    string might_grades_key = null;
    if (use_schema) {
      might_grades_key = ""+39;
    }
    else {
      might_grades_key = "might_grades";
    }
    if(_v_a_l_u_e[might_grades_key] != null) {
      __isset.might_grades = true;
      Might_grades = new List<MsgMightGrade>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[might_grades_key];
      for(var ___i17_ = 0; ___i17_ < _rJsonData.Count; ___i17_++) {
        MsgMightGrade _rtmpElem;
        _rtmpElem = new MsgMightGrade();
        _rtmpElem.Read(_rJsonData[___i17_], use_schema);
        Might_grades.Add(_rtmpElem);
      }
    }

    string leagues_key = null;
    if (use_schema) {
      leagues_key = ""+40;
    }
    else {
      leagues_key = "leagues";
    }
    if(_v_a_l_u_e[leagues_key] != null) {
      __isset.leagues = true;
      Leagues = new List<MsgLeague>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[leagues_key];
      for(var ___i18_ = 0; ___i18_ < _rJsonData.Count; ___i18_++) {
        MsgLeague _rtmpElem;
        _rtmpElem = new MsgLeague();
        _rtmpElem.Read(_rJsonData[___i18_], use_schema);
        Leagues.Add(_rtmpElem);
      }
    }

    string guild_battle_hard_need_lv_key = null;
    if (use_schema) {
      guild_battle_hard_need_lv_key = ""+41;
    }
    else {
      guild_battle_hard_need_lv_key = "guild_battle_hard_need_lv";
    }
    if(_v_a_l_u_e[guild_battle_hard_need_lv_key] != null) {
      __isset.guild_battle_hard_need_lv = true;
      Guild_battle_hard_need_lv = (int)_v_a_l_u_e[guild_battle_hard_need_lv_key];
    }

    string peerages_key = null;
    if (use_schema) {
      peerages_key = ""+42;
    }
    else {
      peerages_key = "peerages";
    }
    // With use_schema the key is "42". The list is rebuilt element by element from the array.
    if(_v_a_l_u_e[peerages_key] != null) {
      __isset.peerages = true;
      Peerages = new List<MsgLegionPeerage>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[peerages_key];
      for(var ___i19_ = 0; ___i19_ < _rJsonData.Count; ___i19_++) {
        MsgLegionPeerage _rtmpElem;
        _rtmpElem = new MsgLegionPeerage();
        _rtmpElem.Read(_rJsonData[___i19_], use_schema);
        Peerages.Add(_rtmpElem);
      }
    }

    string hero_agony_need_medicine_count_key = null;
    if (use_schema) {
      hero_agony_need_medicine_count_key = ""+43;
    }
    else {
      hero_agony_need_medicine_count_key = "hero_agony_need_medicine_count";
    }
    if(_v_a_l_u_e[hero_agony_need_medicine_count_key] != null) {
      __isset.hero_agony_need_medicine_count = true;
      Hero_agony_need_medicine_count = (int)_v_a_l_u_e[hero_agony_need_medicine_count_key];
    }

    string hero_injury_need_medicine_count_key = null;
    if (use_schema) {
      hero_injury_need_medicine_count_key = ""+44;
    }
    else {
      hero_injury_need_medicine_count_key = "hero_injury_need_medicine_count";
    }
    if(_v_a_l_u_e[hero_injury_need_medicine_count_key] != null) {
      __isset.hero_injury_need_medicine_count = true;
      Hero_injury_need_medicine_count = (int)_v_a_l_u_e[hero_injury_need_medicine_count_key];
    }

    string newbie_legion_limit_lv_key = null;
    if (use_schema) {
      newbie_legion_limit_lv_key = ""+45;
    }
    else {
      newbie_legion_limit_lv_key = "newbie_legion_limit_lv";
    }
    if(_v_a_l_u_e[newbie_legion_limit_lv_key] != null) {
      __isset.newbie_legion_limit_lv = true;
      Newbie_legion_limit_lv = (int)_v_a_l_u_e[newbie_legion_limit_lv_key];
    }

    string newbie_legion_join_reward_key = null;
    if (use_schema) {
      newbie_legion_join_reward_key = ""+46;
    }
    else {
      newbie_legion_join_reward_key = "newbie_legion_join_reward";
    }
    // Id 46, a single MsgReward record, replaced by a new one whenever the entry is present.
    if(_v_a_l_u_e[newbie_legion_join_reward_key] != null) {
      __isset.newbie_legion_join_reward = true;
      Newbie_legion_join_reward = new MsgReward();
      Newbie_legion_join_reward.Read(_v_a_l_u_e[newbie_legion_join_reward_key], use_schema);
    }

    string villains_level_max_key = null;
    if (use_schema) {
      villains_level_max_key = ""+47;
    }
    else {
      villains_level_max_key = "villains_level_max";
    }
    if(_v_a_l_u_e[villains_level_max_key] != null) {
      __isset.villains_level_max = true;
      Villains_level_max = (int)_v_a_l_u_e[villains_level_max_key];
    }

    string unlock_buttons_key = null;
    if (use_schema) {
      unlock_buttons_key = ""+48;
    }
    else {
      unlock_buttons_key = "unlock_buttons";
    }
    // Ids 48 and 49 both hold MsgPair lists. Each key builds its own list independently of the
    // other.
    if(_v_a_l_u_e[unlock_buttons_key] != null) {
      __isset.unlock_buttons = true;
      Unlock_buttons = new List<MsgPair>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[unlock_buttons_key];
      for(var ___i20_ = 0; ___i20_ < _rJsonData.Count; ___i20_++) {
        MsgPair _rtmpElem;
        _rtmpElem = new MsgPair();
        _rtmpElem.Read(_rJsonData[___i20_], use_schema);
        Unlock_buttons.Add(_rtmpElem);
      }
    }

    string persuade_need_intel_key = null;
    if (use_schema) {
      persuade_need_intel_key = ""+49;
    }
    else {
      persuade_need_intel_key = "persuade_need_intel";
    }
    if(_v_a_l_u_e[persuade_need_intel_key] != null) {
      __isset.persuade_need_intel = true;
      Persuade_need_intel = new List<MsgPair>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[persuade_need_intel_key];
      for(var ___i21_ = 0; ___i21_ < _rJsonData.Count; ___i21_++) {
        MsgPair _rtmpElem;
        _rtmpElem = new MsgPair();
        _rtmpElem.Read(_rJsonData[___i21_], use_schema);
        Persuade_need_intel.Add(_rtmpElem);
      }
    }

    string hero_trait_cost_key = null;
    if (use_schema) {
      hero_trait_cost_key = ""+50;
    }
    else {
      hero_trait_cost_key = "hero_trait_cost";
    }
    // With use_schema the key is "50". Each element is read as a MsgTraitCost.
    if(_v_a_l_u_e[hero_trait_cost_key] != null) {
      __isset.hero_trait_cost = true;
      Hero_trait_cost = new List<MsgTraitCost>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[hero_trait_cost_key];
      for(var ___i22_ = 0; ___i22_ < _rJsonData.Count; ___i22_++) {
        MsgTraitCost _rtmpElem;
        _rtmpElem = new MsgTraitCost();
        _rtmpElem.Read(_rJsonData[___i22_], use_schema);
        Hero_trait_cost.Add(_rtmpElem);
      }
    }

    string chatting_closed_update_cycle_key = null;
    if (use_schema) {
      chatting_closed_update_cycle_key = ""+51;
    }
    else {
      chatting_closed_update_cycle_key = "chatting_closed_update_cycle";
    }
    if(_v_a_l_u_e[chatting_closed_update_cycle_key] != null) {
      __isset.chatting_closed_update_cycle = true;
      Chatting_closed_update_cycle = (int)_v_a_l_u_e[chatting_closed_update_cycle_key];
    }

    string tower_battle_interaction_enable_key = null;
    if (use_schema) {
      tower_battle_interaction_enable_key = ""+52;
    }
    else {
      tower_battle_interaction_enable_key = "tower_battle_interaction_enable";
    }
    if(_v_a_l_u_e[tower_battle_interaction_enable_key] != null) {
      __isset.tower_battle_interaction_enable = true;
      Tower_battle_interaction_enable = (int)_v_a_l_u_e[tower_battle_interaction_enable_key];
    }

    string mode_list_key = null;
    if (use_schema) {
      mode_list_key = ""+53;
    }
    else {
      mode_list_key = "mode_list";
    }
    // With use_schema the key is "53". This list holds strings, not records.
    if(_v_a_l_u_e[mode_list_key] != null) {
      __isset.mode_list = true;
      Mode_list = new List<string>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[mode_list_key];
      for(var ___i23_ = 0; ___i23_ < _rJsonData.Count; ___i23_++) {
        string _rtmpElem;
        // Elements of this list are plain strings, so each one goes through LitJson's explicit
        // string conversion instead of a nested Read.
        _rtmpElem = (string)_rJsonData[___i23_];
        Mode_list.Add(_rtmpElem);
      }
    }

    string raid_tactics_key = null;
    if (use_schema) {
      raid_tactics_key = ""+54;
    }
    else {
      raid_tactics_key = "raid_tactics";
    }
    if(_v_a_l_u_e[raid_tactics_key] != null) {
      __isset.raid_tactics = true;
      Raid_tactics = new List<MsgTactic>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[raid_tactics_key];
      for(var ___i24_ = 0; ___i24_ < _rJsonData.Count; ___i24_++) {
        MsgTactic _rtmpElem;
        _rtmpElem = new MsgTactic();
        _rtmpElem.Read(_rJsonData[___i24_], use_schema);
        Raid_tactics.Add(_rtmpElem);
      }
    }

    string social_msg_id_invite_friend_key = null;
    if (use_schema) {
      social_msg_id_invite_friend_key = ""+55;
    }
    else {
      social_msg_id_invite_friend_key = "social_msg_id_invite_friend";
    }
    if(_v_a_l_u_e[social_msg_id_invite_friend_key] != null) {
      __isset.social_msg_id_invite_friend = true;
      // String values go through the (string) conversion and are stored through the setter. The
      // presence test above is the only check made before converting.
      Social_msg_id_invite_friend = (string)_v_a_l_u_e[social_msg_id_invite_friend_key];
    }

    string social_msg_id_present_AP_key = null;
    if (use_schema) {
      social_msg_id_present_AP_key = ""+56;
    }
    else {
      social_msg_id_present_AP_key = "social_msg_id_present_AP";
    }
    if(_v_a_l_u_e[social_msg_id_present_AP_key] != null) {
      __isset.social_msg_id_present_AP = true;
      Social_msg_id_present_AP = (string)_v_a_l_u_e[social_msg_id_present_AP_key];
    }

    string pve_tactics_key = null;
    if (use_schema) {
      pve_tactics_key = ""+57;
    }
    else {
      pve_tactics_key = "pve_tactics";
    }
    if(_v_a_l_u_e[pve_tactics_key] != null) {
      __isset.pve_tactics = true;
      Pve_tactics = new List<MsgTactic>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[pve_tactics_key];
      for(var ___i25_ = 0; ___i25_ < _rJsonData.Count; ___i25_++) {
        MsgTactic _rtmpElem;
        _rtmpElem = new MsgTactic();
        _rtmpElem.Read(_rJsonData[___i25_], use_schema);
        Pve_tactics.Add(_rtmpElem);
      }
    }

    string pvp_tactics_key = null;
    if (use_schema) {
      pvp_tactics_key = ""+58;
    }
    else {
      pvp_tactics_key = "pvp_tactics";
    }
    if(_v_a_l_u_e[pvp_tactics_key] != null) {
      __isset.pvp_tactics = true;
      Pvp_tactics = new List<MsgTactic>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[pvp_tactics_key];
      for(var ___i26_ = 0; ___i26_ < _rJsonData.Count; ___i26_++) {
        MsgTactic _rtmpElem;
        _rtmpElem = new MsgTactic();
        _rtmpElem.Read(_rJsonData[___i26_], use_schema);
        Pvp_tactics.Add(_rtmpElem);
      }
    }

    string defend_tactics_key = null;
    if (use_schema) {
      defend_tactics_key = ""+59;
    }
    else {
      defend_tactics_key = "defend_tactics";
    }
    if(_v_a_l_u_e[defend_tactics_key] != null) {
      __isset.defend_tactics = true;
      Defend_tactics = new List<MsgTactic>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[defend_tactics_key];
      for(var ___i27_ = 0; ___i27_ < _rJsonData.Count; ___i27_++) {
        MsgTactic _rtmpElem;
        _rtmpElem = new MsgTactic();
        _rtmpElem.Read(_rJsonData[___i27_], use_schema);
        Defend_tactics.Add(_rtmpElem);
      }
    }

    string event_area_ids_key = null;
    if (use_schema) {
      event_area_ids_key = ""+60;
    }
    else {
      event_area_ids_key = "event_area_ids";
    }
    // With use_schema the key is "60". Like mode_list, each element is converted as a string.
    if(_v_a_l_u_e[event_area_ids_key] != null) {
      __isset.event_area_ids = true;
      Event_area_ids = new List<string>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[event_area_ids_key];
      for(var ___i28_ = 0; ___i28_ < _rJsonData.Count; ___i28_++) {
        string _rtmpElem;
        _rtmpElem = (string)_rJsonData[___i28_];
        Event_area_ids.Add(_rtmpElem);
      }
    }

    string arena_tactics_key = null;
    if (use_schema) {
      arena_tactics_key = ""+61;
    }
    else {
      arena_tactics_key = "arena_tactics";
    }
    if(_v_a_l_u_e[arena_tactics_key] != null) {
      __isset.arena_tactics = true;
      Arena_tactics = new List<MsgTactic>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[arena_tactics_key];
      for(var ___i29_ = 0; ___i29_ < _rJsonData.Count; ___i29_++) {
        MsgTactic _rtmpElem;
        _rtmpElem = new MsgTactic();
        _rtmpElem.Read(_rJsonData[___i29_], use_schema);
        Arena_tactics.Add(_rtmpElem);
      }
    }

    string has_newbie_attend_info_key = null;
    if (use_schema) {
      has_newbie_attend_info_key = ""+62;
    }
    else {
      has_newbie_attend_info_key = "has_newbie_attend_info";
    }
    if(_v_a_l_u_e[has_newbie_attend_info_key] != null) {
      __isset.has_newbie_attend_info = true;
      // The (bool) conversion is used here, so the JSON entry is expected to be a boolean value
      // rather than 0 or 1.
      Has_newbie_attend_info = (bool)_v_a_l_u_e[has_newbie_attend_info_key];
    }

    string vfc_reward_plans_key = null;
    if (use_schema) {
      vfc_reward_plans_key = ""+63;
    }
    else {
      vfc_reward_plans_key = "vfc_reward_plans";
    }
    // Ids 63 and 64 reuse the element types of ids 1 and 40, MsgRewardPlan and MsgLeague, but they
    // are filled into separate lists.
    if(_v_a_l_u_e[vfc_reward_plans_key] != null) {
      __isset.vfc_reward_plans = true;
      Vfc_reward_plans = new List<MsgRewardPlan>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[vfc_reward_plans_key];
      for(var ___i30_ = 0; ___i30_ < _rJsonData.Count; ___i30_++) {
        MsgRewardPlan _rtmpElem;
        _rtmpElem = new MsgRewardPlan();
        _rtmpElem.Read(_rJsonData[___i30_], use_schema);
        Vfc_reward_plans.Add(_rtmpElem);
      }
    }

    string vfc_leagues_key = null;
    if (use_schema) {
      vfc_leagues_key = ""+64;
    }
    else {
      vfc_leagues_key = "vfc_leagues";
    }
    if(_v_a_l_u_e[vfc_leagues_key] != null) {
      __isset.vfc_leagues = true;
      Vfc_leagues = new List<MsgLeague>();
      LitJson.JsonData _rJsonData;
      _rJsonData = _v_a_l_u_e[vfc_leagues_key];
      for(var ___i31_ = 0; ___i31_ < _rJsonData.Count; ___i31_++) {
        MsgLeague _rtmpElem;
        _rtmpElem = new MsgLeague();
        _rtmpElem.Read(_rJsonData[___i31_], use_schema);
        Vfc_leagues.Add(_rtmpElem);
      }
    }

    string vfc_spell_need_unlock_point_key = null;
    if (use_schema) {
      vfc_spell_need_unlock_point_key = ""+65;
    }
    else {
      vfc_spell_need_unlock_point_key = "vfc_spell_need_unlock_point";
    }
    if(_v_a_l_u_e[vfc_spell_need_unlock_point_key] != null) {
      __isset.vfc_spell_need_unlock_point = true;
      // This is the last value, id 65. With use_schema its key "65" is the highest key this reader
      // looks up, and no other key in the tree is examined.
      Vfc_spell_need_unlock_point = (int)_v_a_l_u_e[vfc_spell_need_unlock_point_key];
    }
  }

  /// <summary>
  /// Fills this object from a Thrift protocol by reading fields until the Stop marker. Each field's
  /// id selects the target value, and its wire type is checked against the expected type. A match
  /// assigns through the property, which also sets the flag. A mismatch or an unknown id is skipped
  /// so the stream stays aligned. Values absent from the stream keep their previous contents, and
  /// the order of fields on the wire does not matter.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    // ReadStructBegin and the ReadStructEnd after the loop bracket the field loop, mirroring
    // WriteStructBegin and WriteStructEnd in Write.
    iprot.ReadStructBegin();
    TField field;
    // The loop has no count of its own. It ends only at the Stop marker, which Write emits through
    // WriteFieldStop.
    while (true)
    {
      // The switch below uses only the header's id and type. The field name that Write places in
      // each header plays no part in dispatch.
      field = iprot.ReadFieldBegin();
      // TType.Stop marks the end of this struct's fields, and this break is the only way out of
      // the loop.
      if (field.Type == TType.Stop) { 
        break;
      }
      // The case ids match the schema keys in Read(JsonData) and the ids in Write. Changing one id
      // here without the others would send a value into the wrong property.
      switch (field.ID)
      {
        case 1:
          // A field 1 arriving as anything other than a list is skipped whole, and Reward_plans
          // keeps its earlier value.
          if (field.Type == TType.List) {
            {
              // The list is replaced before its header is read. A stream that carries field 1
              // twice keeps only the second list.
              Reward_plans = new List<MsgRewardPlan>();
              // ReadListBegin returns the element count that bounds the loop. A count of 0 gives
              // an empty, non-null list.
              TList _list102 = iprot.ReadListBegin();
              for( int _i103 = 0; _i103 < _list102.Count; ++_i103)
              {
                MsgRewardPlan _elem104;
                _elem104 = new MsgRewardPlan();
                // Each element reads its own struct from the same protocol and leaves the stream
                // positioned at the next element.
                _elem104.Read(iprot);
                Reward_plans.Add(_elem104);
              }
              // ReadListEnd closes the list so that the next ReadFieldBegin starts at the
              // following field.
              iprot.ReadListEnd();
            }
          } else { 
            // TProtocolUtil.Skip consumes the whole value of the mismatched type, including any
            // nested lists or structs, so reading can continue with the next field. Reward_plans
            // and its flag stay as they were.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 2 follows the same steps as field 1 into its own list. The two lists never alias
        // even when their contents are equal.
        case 2:
          if (field.Type == TType.List) {
            {
              Raid_reward_plans = new List<MsgRewardPlan>();
              TList _list105 = iprot.ReadListBegin();
              for( int _i106 = 0; _i106 < _list105.Count; ++_i106)
              {
                MsgRewardPlan _elem107;
                _elem107 = new MsgRewardPlan();
                _elem107.Read(iprot);
                Raid_reward_plans.Add(_elem107);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // Ints are read directly. For example, field 3 arriving as I32 7 sets Morale_refresh to
          // 7 and its flag, while field 3 arriving as I64 is skipped and leaves Morale_refresh
          // unchanged.
          if (field.Type == TType.I32) {
            Morale_refresh = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            New_trait_option_rune = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Ap_refresh_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Ap_refresh_amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Turn_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 8, read as a list of MsgUnit records.
        case 8:
          if (field.Type == TType.List) {
            {
              World_units = new List<MsgUnit>();
              TList _list108 = iprot.ReadListBegin();
              for( int _i109 = 0; _i109 < _list108.Count; ++_i109)
              {
                MsgUnit _elem110;
                _elem110 = new MsgUnit();
                _elem110.Read(iprot);
                World_units.Add(_elem110);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          // Nested structs are created fresh and read from the same protocol. Control returns here
          // only once that record has consumed its own fields, so the outer ReadFieldEnd lines up.
          if (field.Type == TType.Struct) {
            Legion_emblem = new MsgEmblem();
            Legion_emblem.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.List) {
            {
              Time_rune_table = new List<MsgTimeRuneTable>();
              TList _list111 = iprot.ReadListBegin();
              for( int _i112 = 0; _i112 < _list111.Count; ++_i112)
              {
                MsgTimeRuneTable _elem113;
                _elem113 = new MsgTimeRuneTable();
                _elem113.Read(iprot);
                Time_rune_table.Add(_elem113);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.Struct) {
            Friend_setting = new MsgFriendSetting();
            Friend_setting.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.Struct) {
            Url_setting = new MsgUrlSetting();
            Url_setting.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Lord_hero_bonus_permil = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            Lord_production_bonus_permil = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            Legion_create_cost = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            Recommend_need_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            Defend_hero_need_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            Channel_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 19, read as a list of MsgPilBonusTable records.
        case 19:
          if (field.Type == TType.List) {
            {
              Pil_bonus = new List<MsgPilBonusTable>();
              TList _list114 = iprot.ReadListBegin();
              for( int _i115 = 0; _i115 < _list114.Count; ++_i115)
              {
                MsgPilBonusTable _elem116;
                _elem116 = new MsgPilBonusTable();
                _elem116.Read(iprot);
                Pil_bonus.Add(_elem116);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.I32) {
            Party_max_land = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            Novice_lord_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 22 is the first of the MsgTactic lists. Each of the six cases builds a separate
        // list.
        case 22:
          if (field.Type == TType.List) {
            {
              Ctf_tactics = new List<MsgTactic>();
              TList _list117 = iprot.ReadListBegin();
              for( int _i118 = 0; _i118 < _list117.Count; ++_i118)
              {
                MsgTactic _elem119;
                _elem119 = new MsgTactic();
                _elem119.Read(iprot);
                Ctf_tactics.Add(_elem119);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.I32) {
            Ctf_army_set_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.I32) {
            Ctf_party_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.I32) {
            Ctf_battle_wait_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          if (field.Type == TType.I32) {
            Ctf_battle_progress_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 27:
          if (field.Type == TType.I32) {
            Ctf_need_ranking = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 28 is read as a single MsgEventSwitch struct.
        case 28:
          if (field.Type == TType.Struct) {
            Event_switch = new MsgEventSwitch();
            Event_switch.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 29:
          if (field.Type == TType.I32) {
            Need_hero_comment_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 30:
          if (field.Type == TType.I32) {
            Arena_level_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 31:
          if (field.Type == TType.I32) {
            Arena_max_refresh_rune = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 32:
          if (field.Type == TType.I32) {
            Hero_rent_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 33:
          if (field.Type == TType.I32) {
            Chatting_update_cycle = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 34:
          if (field.Type == TType.I32) {
            Mission_refresh_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 35, read as a list of MsgHeroVillain records.
        case 35:
          if (field.Type == TType.List) {
            {
              Hero_villains = new List<MsgHeroVillain>();
              TList _list120 = iprot.ReadListBegin();
              for( int _i121 = 0; _i121 < _list120.Count; ++_i121)
              {
                MsgHeroVillain _elem122;
                _elem122 = new MsgHeroVillain();
                _elem122.Read(iprot);
                Hero_villains.Add(_elem122);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 36:
          if (field.Type == TType.I32) {
            Guild_matching_cycle = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 37:
          if (field.Type == TType.List) {
            {
              Villains_level_reward = new List<MsgVillainsLevelReward>();
              TList _list123 = iprot.ReadListBegin();
              for( int _i124 = 0; _i124 < _list123.Count; ++_i124)
              {
                MsgVillainsLevelReward _elem125;
                _elem125 = new MsgVillainsLevelReward();
                _elem125.Read(iprot);
                Villains_level_reward.Add(_elem125);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 38 is read as a single MsgTaskBonus struct.
        case 38:
          if (field.Type == TType.Struct) {
            Task_bonus = new MsgTaskBonus();
            Task_bonus.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 39:
          if (field.Type == TType.List) {
            {
              Might_grades = new List<MsgMightGrade>();
              TList _list126 = iprot.ReadListBegin();
              for( int _i127 = 0; _i127 < _list126.Count; ++_i127)
              {
                MsgMightGrade _elem128;
                _elem128 = new MsgMightGrade();
                _elem128.Read(iprot);
                Might_grades.Add(_elem128);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 40:
          if (field.Type == TType.List) {
            {
              Leagues = new List<MsgLeague>();
              TList _list129 = iprot.ReadListBegin();
              for( int _i130 = 0; _i130 < _list129.Count; ++_i130)
              {
                MsgLeague _elem131;
                _elem131 = new MsgLeague();
                _elem131.Read(iprot);
                Leagues.Add(_elem131);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 41:
          if (field.Type == TType.I32) {
            Guild_battle_hard_need_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 42:
          if (field.Type == TType.List) {
            {
              Peerages = new List<MsgLegionPeerage>();
              TList _list132 = iprot.ReadListBegin();
              for( int _i133 = 0; _i133 < _list132.Count; ++_i133)
              {
                MsgLegionPeerage _elem134;
                _elem134 = new MsgLegionPeerage();
                _elem134.Read(iprot);
                Peerages.Add(_elem134);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 43:
          if (field.Type == TType.I32) {
            Hero_agony_need_medicine_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 44:
          if (field.Type == TType.I32) {
            Hero_injury_need_medicine_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 45:
          if (field.Type == TType.I32) {
            Newbie_legion_limit_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 46 is read as a single MsgReward struct.
        case 46:
          if (field.Type == TType.Struct) {
            Newbie_legion_join_reward = new MsgReward();
            Newbie_legion_join_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 47:
          if (field.Type == TType.I32) {
            Villains_level_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Fields 48 and 49 both hold MsgPair lists, each read into its own property.
        case 48:
          if (field.Type == TType.List) {
            {
              Unlock_buttons = new List<MsgPair>();
              TList _list135 = iprot.ReadListBegin();
              for( int _i136 = 0; _i136 < _list135.Count; ++_i136)
              {
                MsgPair _elem137;
                _elem137 = new MsgPair();
                _elem137.Read(iprot);
                Unlock_buttons.Add(_elem137);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 49:
          if (field.Type == TType.List) {
            {
              Persuade_need_intel = new List<MsgPair>();
              TList _list138 = iprot.ReadListBegin();
              for( int _i139 = 0; _i139 < _list138.Count; ++_i139)
              {
                MsgPair _elem140;
                _elem140 = new MsgPair();
                _elem140.Read(iprot);
                Persuade_need_intel.Add(_elem140);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 50:
          if (field.Type == TType.List) {
            {
              Hero_trait_cost = new List<MsgTraitCost>();
              TList _list141 = iprot.ReadListBegin();
              for( int _i142 = 0; _i142 < _list141.Count; ++_i142)
              {
                MsgTraitCost _elem143;
                _elem143 = new MsgTraitCost();
                _elem143.Read(iprot);
                Hero_trait_cost.Add(_elem143);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 51:
          if (field.Type == TType.I32) {
            Chatting_closed_update_cycle = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 52:
          if (field.Type == TType.I32) {
            Tower_battle_interaction_enable = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 53 is a list whose elements are strings rather than structs.
        case 53:
          if (field.Type == TType.List) {
            {
              Mode_list = new List<string>();
              TList _list144 = iprot.ReadListBegin();
              for( int _i145 = 0; _i145 < _list144.Count; ++_i145)
              {
                string _elem146;
                // The null assignment is replaced at once by ReadString. Each element is read as a
                // bare string, not as a struct.
                _elem146 = null;
                _elem146 = iprot.ReadString();
                Mode_list.Add(_elem146);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 54:
          if (field.Type == TType.List) {
            {
              Raid_tactics = new List<MsgTactic>();
              TList _list147 = iprot.ReadListBegin();
              for( int _i148 = 0; _i148 < _list147.Count; ++_i148)
              {
                MsgTactic _elem149;
                _elem149 = new MsgTactic();
                _elem149.Read(iprot);
                Raid_tactics.Add(_elem149);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 55:
          // Fields 55 and 56 are read only when the wire type is TType.String.
          if (field.Type == TType.String) {
            Social_msg_id_invite_friend = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 56:
          if (field.Type == TType.String) {
            Social_msg_id_present_AP = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 57:
          if (field.Type == TType.List) {
            {
              Pve_tactics = new List<MsgTactic>();
              TList _list150 = iprot.ReadListBegin();
              for( int _i151 = 0; _i151 < _list150.Count; ++_i151)
              {
                MsgTactic _elem152;
                _elem152 = new MsgTactic();
                _elem152.Read(iprot);
                Pve_tactics.Add(_elem152);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 58:
          if (field.Type == TType.List) {
            {
              Pvp_tactics = new List<MsgTactic>();
              TList _list153 = iprot.ReadListBegin();
              for( int _i154 = 0; _i154 < _list153.Count; ++_i154)
              {
                MsgTactic _elem155;
                _elem155 = new MsgTactic();
                _elem155.Read(iprot);
                Pvp_tactics.Add(_elem155);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 59:
          if (field.Type == TType.List) {
            {
              Defend_tactics = new List<MsgTactic>();
              TList _list156 = iprot.ReadListBegin();
              for( int _i157 = 0; _i157 < _list156.Count; ++_i157)
              {
                MsgTactic _elem158;
                _elem158 = new MsgTactic();
                _elem158.Read(iprot);
                Defend_tactics.Add(_elem158);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 60 is the second string list and is handled like field 53.
        case 60:
          if (field.Type == TType.List) {
            {
              Event_area_ids = new List<string>();
              TList _list159 = iprot.ReadListBegin();
              for( int _i160 = 0; _i160 < _list159.Count; ++_i160)
              {
                string _elem161;
                _elem161 = null;
                _elem161 = iprot.ReadString();
                Event_area_ids.Add(_elem161);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 61:
          if (field.Type == TType.List) {
            {
              Arena_tactics = new List<MsgTactic>();
              TList _list162 = iprot.ReadListBegin();
              for( int _i163 = 0; _i163 < _list162.Count; ++_i163)
              {
                MsgTactic _elem164;
                _elem164 = new MsgTactic();
                _elem164.Read(iprot);
                Arena_tactics.Add(_elem164);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 62:
          // Field 62 is the only case expecting TType.Bool.
          if (field.Type == TType.Bool) {
            Has_newbie_attend_info = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Fields 63 and 64 reuse the MsgRewardPlan and MsgLeague element types, but they fill
        // separate lists.
        case 63:
          if (field.Type == TType.List) {
            {
              Vfc_reward_plans = new List<MsgRewardPlan>();
              TList _list165 = iprot.ReadListBegin();
              for( int _i166 = 0; _i166 < _list165.Count; ++_i166)
              {
                MsgRewardPlan _elem167;
                _elem167 = new MsgRewardPlan();
                _elem167.Read(iprot);
                Vfc_reward_plans.Add(_elem167);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 64:
          if (field.Type == TType.List) {
            {
              Vfc_leagues = new List<MsgLeague>();
              TList _list168 = iprot.ReadListBegin();
              for( int _i169 = 0; _i169 < _list168.Count; ++_i169)
              {
                MsgLeague _elem170;
                _elem170 = new MsgLeague();
                _elem170.Read(iprot);
                Vfc_leagues.Add(_elem170);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 65, the last known id, is read as I32.
        case 65:
          if (field.Type == TType.I32) {
            Vfc_spell_need_unlock_point = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // Ids outside 1 to 65 are skipped whole, so a stream carrying extra fields still reads,
          // and the extra data is dropped.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, whether handled or skipped, so each header read is
      // paired with its end.
      iprot.ReadFieldEnd();
    }
    // Pairs with ReadStructBegin. After it returns, the protocol is positioned just past this
    // struct.
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the present values to a Thrift protocol in id order 1 to 65, then a Stop marker. An int
  /// or the bool is written whenever its flag is set. A list, a string or a nested record needs
  /// both a set flag and a non-null value. Nested records and list elements write themselves
  /// through their own Write with the same protocol. Nothing in this method changes this object's
  /// state.
  /// </summary>
  public void Write(TProtocol oprot) {
    // The struct name goes to WriteStructBegin. The field headers below also carry names, but
    // Read(TProtocol) dispatches only on id and type.
    TStruct struc = new TStruct("MsgSetting");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every header. Its Name, Type and ID are all overwritten
    // before each WriteFieldBegin, so nothing from an earlier header carries over.
    TField field = new TField();
    // Null is tested together with the flag, so a list set to null through the property is left
    // out even though its flag is true.
    if (Reward_plans != null && __isset.reward_plans) {
      field.Name = "reward_plans";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header announces TType.Struct elements and their count. For example, three
        // reward plans give TList(Struct, 3) followed by three nested Write calls. The count is
        // taken before the loop, so the list must not change while it is being written.
        oprot.WriteListBegin(new TList(TType.Struct, Reward_plans.Count));
        foreach (MsgRewardPlan _iter171 in Reward_plans)
        {
          _iter171.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Field 2 is written like field 1, from its own list.
    if (Raid_reward_plans != null && __isset.raid_reward_plans) {
      field.Name = "raid_reward_plans";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Raid_reward_plans.Count));
        foreach (MsgRewardPlan _iter172 in Raid_reward_plans)
        {
          _iter172.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Ints get no null test. The flag alone decides, so an explicitly set 0 is written.
    if (__isset.morale_refresh) {
      field.Name = "morale_refresh";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Morale_refresh);
      oprot.WriteFieldEnd();
    }
    if (__isset.new_trait_option_rune) {
      field.Name = "new_trait_option_rune";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(New_trait_option_rune);
      oprot.WriteFieldEnd();
    }
    if (__isset.ap_refresh_time) {
      field.Name = "ap_refresh_time";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Ap_refresh_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.ap_refresh_amount) {
      field.Name = "ap_refresh_amount";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Ap_refresh_amount);
      oprot.WriteFieldEnd();
    }
    if (__isset.turn_time) {
      field.Name = "turn_time";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Turn_time);
      oprot.WriteFieldEnd();
    }
    // Field 8 writes a struct list of MsgUnit records, in list order.
    if (World_units != null && __isset.world_units) {
      field.Name = "world_units";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, World_units.Count));
        foreach (MsgUnit _iter173 in World_units)
        {
          _iter173.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Single records write a TType.Struct header and then call the record's own Write with the
    // same protocol.
    if (Legion_emblem != null && __isset.legion_emblem) {
      field.Name = "legion_emblem";
      field.Type = TType.Struct;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      Legion_emblem.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Time_rune_table != null && __isset.time_rune_table) {
      field.Name = "time_rune_table";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Time_rune_table.Count));
        foreach (MsgTimeRuneTable _iter174 in Time_rune_table)
        {
          _iter174.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Field 11 writes the Friend_setting record when it is non-null and flagged.
    if (Friend_setting != null && __isset.friend_setting) {
      field.Name = "friend_setting";
      field.Type = TType.Struct;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      Friend_setting.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Url_setting != null && __isset.url_setting) {
      field.Name = "url_setting";
      field.Type = TType.Struct;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      Url_setting.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.lord_hero_bonus_permil) {
      field.Name = "lord_hero_bonus_permil";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lord_hero_bonus_permil);
      oprot.WriteFieldEnd();
    }
    if (__isset.lord_production_bonus_permil) {
      field.Name = "lord_production_bonus_permil";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lord_production_bonus_permil);
      oprot.WriteFieldEnd();
    }
    if (__isset.legion_create_cost) {
      field.Name = "legion_create_cost";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Legion_create_cost);
      oprot.WriteFieldEnd();
    }
    if (__isset.recommend_need_lv) {
      field.Name = "recommend_need_lv";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Recommend_need_lv);
      oprot.WriteFieldEnd();
    }
    if (__isset.defend_hero_need_lv) {
      field.Name = "defend_hero_need_lv";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Defend_hero_need_lv);
      oprot.WriteFieldEnd();
    }
    if (__isset.channel_max) {
      field.Name = "channel_max";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Channel_max);
      oprot.WriteFieldEnd();
    }
    // Field 19 writes its list of MsgPilBonusTable records.
    if (Pil_bonus != null && __isset.pil_bonus) {
      field.Name = "pil_bonus";
      field.Type = TType.List;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Pil_bonus.Count));
        foreach (MsgPilBonusTable _iter175 in Pil_bonus)
        {
          _iter175.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.party_max_land) {
      field.Name = "party_max_land";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Party_max_land);
      oprot.WriteFieldEnd();
    }
    if (__isset.novice_lord_lv) {
      field.Name = "novice_lord_lv";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Novice_lord_lv);
      oprot.WriteFieldEnd();
    }
    // Field 22 is the first of the six MsgTactic lists written. Each one is checked and written on
    // its own.
    if (Ctf_tactics != null && __isset.ctf_tactics) {
      field.Name = "ctf_tactics";
      field.Type = TType.List;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Ctf_tactics.Count));
        foreach (MsgTactic _iter176 in Ctf_tactics)
        {
          _iter176.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.ctf_army_set_time) {
      field.Name = "ctf_army_set_time";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Ctf_army_set_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.ctf_party_limit) {
      field.Name = "ctf_party_limit";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Ctf_party_limit);
      oprot.WriteFieldEnd();
    }
    if (__isset.ctf_battle_wait_time) {
      field.Name = "ctf_battle_wait_time";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Ctf_battle_wait_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.ctf_battle_progress_time) {
      field.Name = "ctf_battle_progress_time";
      field.Type = TType.I32;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Ctf_battle_progress_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.ctf_need_ranking) {
      field.Name = "ctf_need_ranking";
      field.Type = TType.I32;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Ctf_need_ranking);
      oprot.WriteFieldEnd();
    }
    // Field 28 writes the Event_switch record.
    if (Event_switch != null && __isset.event_switch) {
      field.Name = "event_switch";
      field.Type = TType.Struct;
      field.ID = 28;
      oprot.WriteFieldBegin(field);
      Event_switch.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_hero_comment_level) {
      field.Name = "need_hero_comment_level";
      field.Type = TType.I32;
      field.ID = 29;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_hero_comment_level);
      oprot.WriteFieldEnd();
    }
    if (__isset.arena_level_limit) {
      field.Name = "arena_level_limit";
      field.Type = TType.I32;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Arena_level_limit);
      oprot.WriteFieldEnd();
    }
    if (__isset.arena_max_refresh_rune) {
      field.Name = "arena_max_refresh_rune";
      field.Type = TType.I32;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Arena_max_refresh_rune);
      oprot.WriteFieldEnd();
    }
    if (__isset.hero_rent_limit) {
      field.Name = "hero_rent_limit";
      field.Type = TType.I32;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hero_rent_limit);
      oprot.WriteFieldEnd();
    }
    if (__isset.chatting_update_cycle) {
      field.Name = "chatting_update_cycle";
      field.Type = TType.I32;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Chatting_update_cycle);
      oprot.WriteFieldEnd();
    }
    if (__isset.mission_refresh_time) {
      field.Name = "mission_refresh_time";
      field.Type = TType.I32;
      field.ID = 34;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mission_refresh_time);
      oprot.WriteFieldEnd();
    }
    // Field 35 writes the Hero_villains list.
    if (Hero_villains != null && __isset.hero_villains) {
      field.Name = "hero_villains";
      field.Type = TType.List;
      field.ID = 35;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Hero_villains.Count));
        foreach (MsgHeroVillain _iter177 in Hero_villains)
        {
          _iter177.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.guild_matching_cycle) {
      field.Name = "guild_matching_cycle";
      field.Type = TType.I32;
      field.ID = 36;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Guild_matching_cycle);
      oprot.WriteFieldEnd();
    }
    if (Villains_level_reward != null && __isset.villains_level_reward) {
      field.Name = "villains_level_reward";
      field.Type = TType.List;
      field.ID = 37;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Villains_level_reward.Count));
        foreach (MsgVillainsLevelReward _iter178 in Villains_level_reward)
        {
          _iter178.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Field 38 writes the Task_bonus record.
    if (Task_bonus != null && __isset.task_bonus) {
      field.Name = "task_bonus";
      field.Type = TType.Struct;
      field.ID = 38;
      oprot.WriteFieldBegin(field);
      Task_bonus.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Might_grades != null && __isset.might_grades) {
      field.Name = "might_grades";
      field.Type = TType.List;
      field.ID = 39;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Might_grades.Count));
        foreach (MsgMightGrade _iter179 in Might_grades)
        {
          _iter179.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Leagues != null && __isset.leagues) {
      field.Name = "leagues";
      field.Type = TType.List;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Leagues.Count));
        foreach (MsgLeague _iter180 in Leagues)
        {
          _iter180.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.guild_battle_hard_need_lv) {
      field.Name = "guild_battle_hard_need_lv";
      field.Type = TType.I32;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Guild_battle_hard_need_lv);
      oprot.WriteFieldEnd();
    }
    if (Peerages != null && __isset.peerages) {
      field.Name = "peerages";
      field.Type = TType.List;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Peerages.Count));
        foreach (MsgLegionPeerage _iter181 in Peerages)
        {
          _iter181.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.hero_agony_need_medicine_count) {
      field.Name = "hero_agony_need_medicine_count";
      field.Type = TType.I32;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hero_agony_need_medicine_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.hero_injury_need_medicine_count) {
      field.Name = "hero_injury_need_medicine_count";
      field.Type = TType.I32;
      field.ID = 44;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hero_injury_need_medicine_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.newbie_legion_limit_lv) {
      field.Name = "newbie_legion_limit_lv";
      field.Type = TType.I32;
      field.ID = 45;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Newbie_legion_limit_lv);
      oprot.WriteFieldEnd();
    }
    // Field 46 writes the Newbie_legion_join_reward record.
    if (Newbie_legion_join_reward != null && __isset.newbie_legion_join_reward) {
      field.Name = "newbie_legion_join_reward";
      field.Type = TType.Struct;
      field.ID = 46;
      oprot.WriteFieldBegin(field);
      Newbie_legion_join_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.villains_level_max) {
      field.Name = "villains_level_max";
      field.Type = TType.I32;
      field.ID = 47;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Villains_level_max);
      oprot.WriteFieldEnd();
    }
    // Fields 48 and 49 each write a MsgPair list, so an empty list still produces a header with
    // count 0.
    if (Unlock_buttons != null && __isset.unlock_buttons) {
      field.Name = "unlock_buttons";
      field.Type = TType.List;
      field.ID = 48;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Unlock_buttons.Count));
        foreach (MsgPair _iter182 in Unlock_buttons)
        {
          _iter182.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Persuade_need_intel != null && __isset.persuade_need_intel) {
      field.Name = "persuade_need_intel";
      field.Type = TType.List;
      field.ID = 49;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Persuade_need_intel.Count));
        foreach (MsgPair _iter183 in Persuade_need_intel)
        {
          _iter183.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Hero_trait_cost != null && __isset.hero_trait_cost) {
      field.Name = "hero_trait_cost";
      field.Type = TType.List;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Hero_trait_cost.Count));
        foreach (MsgTraitCost _iter184 in Hero_trait_cost)
        {
          _iter184.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.chatting_closed_update_cycle) {
      field.Name = "chatting_closed_update_cycle";
      field.Type = TType.I32;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Chatting_closed_update_cycle);
      oprot.WriteFieldEnd();
    }
    if (__isset.tower_battle_interaction_enable) {
      field.Name = "tower_battle_interaction_enable";
      field.Type = TType.I32;
      field.ID = 52;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Tower_battle_interaction_enable);
      oprot.WriteFieldEnd();
    }
    // Field 53 is written only when Mode_list is non-null and flagged.
    if (Mode_list != null && __isset.mode_list) {
      field.Name = "mode_list";
      field.Type = TType.List;
      field.ID = 53;
      oprot.WriteFieldBegin(field);
      {
        // String lists announce TType.String elements and write each one with WriteString instead
        // of a nested Write.
        oprot.WriteListBegin(new TList(TType.String, Mode_list.Count));
        foreach (string _iter185 in Mode_list)
        {
          oprot.WriteString(_iter185);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Raid_tactics != null && __isset.raid_tactics) {
      field.Name = "raid_tactics";
      field.Type = TType.List;
      field.ID = 54;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Raid_tactics.Count));
        foreach (MsgTactic _iter186 in Raid_tactics)
        {
          _iter186.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // A non-null empty string is written. Only null, or an unset flag, leaves field 55 out.
    if (Social_msg_id_invite_friend != null && __isset.social_msg_id_invite_friend) {
      field.Name = "social_msg_id_invite_friend";
      field.Type = TType.String;
      field.ID = 55;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Social_msg_id_invite_friend);
      oprot.WriteFieldEnd();
    }
    if (Social_msg_id_present_AP != null && __isset.social_msg_id_present_AP) {
      field.Name = "social_msg_id_present_AP";
      field.Type = TType.String;
      field.ID = 56;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Social_msg_id_present_AP);
      oprot.WriteFieldEnd();
    }
    if (Pve_tactics != null && __isset.pve_tactics) {
      field.Name = "pve_tactics";
      field.Type = TType.List;
      field.ID = 57;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Pve_tactics.Count));
        foreach (MsgTactic _iter187 in Pve_tactics)
        {
          _iter187.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Pvp_tactics != null && __isset.pvp_tactics) {
      field.Name = "pvp_tactics";
      field.Type = TType.List;
      field.ID = 58;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Pvp_tactics.Count));
        foreach (MsgTactic _iter188 in Pvp_tactics)
        {
          _iter188.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Defend_tactics != null && __isset.defend_tactics) {
      field.Name = "defend_tactics";
      field.Type = TType.List;
      field.ID = 59;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Defend_tactics.Count));
        foreach (MsgTactic _iter189 in Defend_tactics)
        {
          _iter189.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Field 60 is the second string list and is written like field 53.
    if (Event_area_ids != null && __isset.event_area_ids) {
      field.Name = "event_area_ids";
      field.Type = TType.List;
      field.ID = 60;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Event_area_ids.Count));
        foreach (string _iter190 in Event_area_ids)
        {
          oprot.WriteString(_iter190);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Arena_tactics != null && __isset.arena_tactics) {
      field.Name = "arena_tactics";
      field.Type = TType.List;
      field.ID = 61;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Arena_tactics.Count));
        foreach (MsgTactic _iter191 in Arena_tactics)
        {
          _iter191.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Written as TType.Bool under id 62 whenever the flag is set, matching the TType.Bool case in
    // Read(TProtocol).
    if (__isset.has_newbie_attend_info) {
      field.Name = "has_newbie_attend_info";
      field.Type = TType.Bool;
      field.ID = 62;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_newbie_attend_info);
      oprot.WriteFieldEnd();
    }
    // Fields 63 and 64 write their own MsgRewardPlan and MsgLeague lists, separate from fields 1
    // and 40.
    if (Vfc_reward_plans != null && __isset.vfc_reward_plans) {
      field.Name = "vfc_reward_plans";
      field.Type = TType.List;
      field.ID = 63;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Vfc_reward_plans.Count));
        foreach (MsgRewardPlan _iter192 in Vfc_reward_plans)
        {
          _iter192.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Vfc_leagues != null && __isset.vfc_leagues) {
      field.Name = "vfc_leagues";
      field.Type = TType.List;
      field.ID = 64;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Vfc_leagues.Count));
        foreach (MsgLeague _iter193 in Vfc_leagues)
        {
          _iter193.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Id 65 is the last field written before the Stop marker.
    if (__isset.vfc_spell_need_unlock_point) {
      field.Name = "vfc_spell_need_unlock_point";
      field.Type = TType.I32;
      field.ID = 65;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Vfc_spell_need_unlock_point);
      oprot.WriteFieldEnd();
    }
    // WriteFieldStop emits the marker that ends the loop in Read(TProtocol). WriteStructEnd then
    // closes what WriteStructBegin opened.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line text listing every value with its property name, whatever the flags say. An
  /// unset int shows 0, and an unset list or string shows nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSetting(");
    __sb.Append("Reward_plans: ");
    // StringBuilder.Append(object) calls the list's ToString. List<T> does not override it, so the
    // text shows the list's type name rather than its elements. A null list appends nothing.
    __sb.Append(Reward_plans);
    __sb.Append(",Raid_reward_plans: ");
    __sb.Append(Raid_reward_plans);
    __sb.Append(",Morale_refresh: ");
    __sb.Append(Morale_refresh);
    __sb.Append(",New_trait_option_rune: ");
    __sb.Append(New_trait_option_rune);
    __sb.Append(",Ap_refresh_time: ");
    __sb.Append(Ap_refresh_time);
    __sb.Append(",Ap_refresh_amount: ");
    __sb.Append(Ap_refresh_amount);
    __sb.Append(",Turn_time: ");
    __sb.Append(Turn_time);
    __sb.Append(",World_units: ");
    __sb.Append(World_units);
    __sb.Append(",Legion_emblem: ");
    // Nested records are printed with their own ToString, and null is spelled out as <null>,
    // unlike lists and strings, which leave it empty.
    __sb.Append(Legion_emblem== null ? "<null>" : Legion_emblem.ToString());
    __sb.Append(",Time_rune_table: ");
    __sb.Append(Time_rune_table);
    __sb.Append(",Friend_setting: ");
    __sb.Append(Friend_setting== null ? "<null>" : Friend_setting.ToString());
    __sb.Append(",Url_setting: ");
    __sb.Append(Url_setting== null ? "<null>" : Url_setting.ToString());
    __sb.Append(",Lord_hero_bonus_permil: ");
    __sb.Append(Lord_hero_bonus_permil);
    __sb.Append(",Lord_production_bonus_permil: ");
    __sb.Append(Lord_production_bonus_permil);
    __sb.Append(",Legion_create_cost: ");
    __sb.Append(Legion_create_cost);
    __sb.Append(",Recommend_need_lv: ");
    __sb.Append(Recommend_need_lv);
    __sb.Append(",Defend_hero_need_lv: ");
    __sb.Append(Defend_hero_need_lv);
    __sb.Append(",Channel_max: ");
    __sb.Append(Channel_max);
    __sb.Append(",Pil_bonus: ");
    __sb.Append(Pil_bonus);
    __sb.Append(",Party_max_land: ");
    __sb.Append(Party_max_land);
    __sb.Append(",Novice_lord_lv: ");
    __sb.Append(Novice_lord_lv);
    __sb.Append(",Ctf_tactics: ");
    __sb.Append(Ctf_tactics);
    __sb.Append(",Ctf_army_set_time: ");
    __sb.Append(Ctf_army_set_time);
    __sb.Append(",Ctf_party_limit: ");
    __sb.Append(Ctf_party_limit);
    __sb.Append(",Ctf_battle_wait_time: ");
    __sb.Append(Ctf_battle_wait_time);
    __sb.Append(",Ctf_battle_progress_time: ");
    __sb.Append(Ctf_battle_progress_time);
    __sb.Append(",Ctf_need_ranking: ");
    __sb.Append(Ctf_need_ranking);
    __sb.Append(",Event_switch: ");
    __sb.Append(Event_switch== null ? "<null>" : Event_switch.ToString());
    __sb.Append(",Need_hero_comment_level: ");
    __sb.Append(Need_hero_comment_level);
    __sb.Append(",Arena_level_limit: ");
    __sb.Append(Arena_level_limit);
    __sb.Append(",Arena_max_refresh_rune: ");
    __sb.Append(Arena_max_refresh_rune);
    __sb.Append(",Hero_rent_limit: ");
    __sb.Append(Hero_rent_limit);
    __sb.Append(",Chatting_update_cycle: ");
    __sb.Append(Chatting_update_cycle);
    __sb.Append(",Mission_refresh_time: ");
    __sb.Append(Mission_refresh_time);
    __sb.Append(",Hero_villains: ");
    __sb.Append(Hero_villains);
    __sb.Append(",Guild_matching_cycle: ");
    __sb.Append(Guild_matching_cycle);
    __sb.Append(",Villains_level_reward: ");
    __sb.Append(Villains_level_reward);
    __sb.Append(",Task_bonus: ");
    __sb.Append(Task_bonus== null ? "<null>" : Task_bonus.ToString());
    __sb.Append(",Might_grades: ");
    __sb.Append(Might_grades);
    __sb.Append(",Leagues: ");
    __sb.Append(Leagues);
    __sb.Append(",Guild_battle_hard_need_lv: ");
    __sb.Append(Guild_battle_hard_need_lv);
    __sb.Append(",Peerages: ");
    __sb.Append(Peerages);
    __sb.Append(",Hero_agony_need_medicine_count: ");
    __sb.Append(Hero_agony_need_medicine_count);
    __sb.Append(",Hero_injury_need_medicine_count: ");
    __sb.Append(Hero_injury_need_medicine_count);
    __sb.Append(",Newbie_legion_limit_lv: ");
    __sb.Append(Newbie_legion_limit_lv);
    __sb.Append(",Newbie_legion_join_reward: ");
    __sb.Append(Newbie_legion_join_reward== null ? "<null>" : Newbie_legion_join_reward.ToString());
    __sb.Append(",Villains_level_max: ");
    __sb.Append(Villains_level_max);
    __sb.Append(",Unlock_buttons: ");
    __sb.Append(Unlock_buttons);
    __sb.Append(",Persuade_need_intel: ");
    __sb.Append(Persuade_need_intel);
    __sb.Append(",Hero_trait_cost: ");
    __sb.Append(Hero_trait_cost);
    __sb.Append(",Chatting_closed_update_cycle: ");
    __sb.Append(Chatting_closed_update_cycle);
    __sb.Append(",Tower_battle_interaction_enable: ");
    __sb.Append(Tower_battle_interaction_enable);
    __sb.Append(",Mode_list: ");
    // A string list prints its type name through Append, like the record lists.
    __sb.Append(Mode_list);
    __sb.Append(",Raid_tactics: ");
    __sb.Append(Raid_tactics);
    __sb.Append(",Social_msg_id_invite_friend: ");
    // A string value is appended as is, and a null one adds nothing.
    __sb.Append(Social_msg_id_invite_friend);
    __sb.Append(",Social_msg_id_present_AP: ");
    __sb.Append(Social_msg_id_present_AP);
    __sb.Append(",Pve_tactics: ");
    __sb.Append(Pve_tactics);
    __sb.Append(",Pvp_tactics: ");
    __sb.Append(Pvp_tactics);
    __sb.Append(",Defend_tactics: ");
    __sb.Append(Defend_tactics);
    __sb.Append(",Event_area_ids: ");
    __sb.Append(Event_area_ids);
    __sb.Append(",Arena_tactics: ");
    __sb.Append(Arena_tactics);
    __sb.Append(",Has_newbie_attend_info: ");
    // The bool appends True or False.
    __sb.Append(Has_newbie_attend_info);
    __sb.Append(",Vfc_reward_plans: ");
    __sb.Append(Vfc_reward_plans);
    __sb.Append(",Vfc_leagues: ");
    __sb.Append(Vfc_leagues);
    __sb.Append(",Vfc_spell_need_unlock_point: ");
    __sb.Append(Vfc_spell_need_unlock_point);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Gives a shallow copy through MemberwiseClone. The ints, the bool, the string references and
  /// the Isset struct are copied. The lists and nested records are shared, so changing an element
  /// or adding to a list through the clone also changes the original. Assigning a new list through
  /// the clone's setter affects only the clone.
  /// </summary>
  public object Clone() {
    return MemberwiseClone();
  }

}
