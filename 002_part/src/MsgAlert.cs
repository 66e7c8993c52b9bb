/*
 * Carries one message of about two dozen yes/no alert flags, plus a list of MsgFever entries, a
 * list of strings, two strings and a nested MsgDenSlotLordInfo, and moves it to and from Thrift
 * protocols and LitJson trees. Every property setter also raises the matching flag in the public
 * __isset struct, and both readers store values through those setters, so any field that is read
 * becomes marked as present. Write checks __isset, and for reference values also checks for null,
 * to decide which fields to emit. Both readers use the same numbering from 1 to 26: the Thrift
 * reader switches on field IDs, and the JSON reader looks fields up either by those numbers
 * written as strings or by their names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Implements TBase so Thrift code can call Read and Write on it without knowing its fields, and
/// ICloneable through the shallow Clone at the end of the class.
/// </summary>
[Serializable]
public class MsgAlert : TBase, ICloneable
{
  /// <summary>
  /// Backing stores for the public properties. They are kept apart from the presence flags in
  /// __isset, so a value of false, or a null reference, is still a different state from never
  /// having been set.
  /// </summary>
  private bool _has_completed_quest;
  private bool _has_new_report;
  private bool _has_new_deposit;
  private bool _has_raid;
  private bool _has_raid_reward;
  private bool _has_new_prisoner;
  private bool _has_event_quest;
  private bool _has_new_attack;
  private bool _has_completed_event_quest;
  private bool _has_new_exchange;
  /// <summary>
  /// Filled only by a reader or by the Fevers setter. It stays null until one of them runs, so code
  /// that reads Fevers must allow for null.
  /// </summary>
  private List<MsgFever> _fevers;
  private bool _is_ctf_setup_phase;
  private bool _has_world_boss;
  private bool _has_world_boss_reward;
  private bool _has_new_notice;
  private bool _has_completed_daily_fixed_quest;
  private bool _has_legion_fortress;
  private bool _has_new_hero_master_wiki;
  private bool _has_completed_master_wiki;
  private bool _is_head_hero_promote_available;
  /// <summary>
  /// Like _fevers, this list is created only when field 21 is read, or when it is assigned through
  /// the property.
  /// </summary>
  private List<string> _broken_buildings;
  private string _legion_id;
  private string _type_legion;
  private bool _has_completed_daily_colosseum_fixed_quest;
  private bool _has_completed_wiki_collection;
  /// <summary>
  /// Nested message that Read fills by delegating to MsgDenSlotLordInfo's own Read with the same
  /// protocol or the same use_schema mode.
  /// </summary>
  private MsgDenSlotLordInfo _bob_lord;

  /// <summary>
  /// Each setter in this class writes the value and marks it present in __isset. For example,
  /// setting Has_raid = false still makes Write emit field 4 with the value false. The getter
  /// ignores the flag and returns the backing default, false, if nothing was set.
  /// </summary>
  public bool Has_completed_quest
  {
    get
    {
      return _has_completed_quest;
    }
    set
    {
      __isset.has_completed_quest = true;
      this._has_completed_quest = value;
    }
  }

  public bool Has_new_report
  {
    get
    {
      return _has_new_report;
    }
    set
    {
      __isset.has_new_report = true;
      this._has_new_report = value;
    }
  }

  public bool Has_new_deposit
  {
    get
    {
      return _has_new_deposit;
    }
    set
    {
      __isset.has_new_deposit = true;
      this._has_new_deposit = value;
    }
  }

  public bool Has_raid
  {
    get
    {
      return _has_raid;
    }
    set
    {
      __isset.has_raid = true;
      this._has_raid = value;
    }
  }

  public bool Has_raid_reward
  {
    get
    {
      return _has_raid_reward;
    }
    set
    {
      __isset.has_raid_reward = true;
      this._has_raid_reward = value;
    }
  }

  public bool Has_new_prisoner
  {
    get
    {
      return _has_new_prisoner;
    }
    set
    {
      __isset.has_new_prisoner = true;
      this._has_new_prisoner = value;
    }
  }

  public bool Has_event_quest
  {
    get
    {
      return _has_event_quest;
    }
    set
    {
      __isset.has_event_quest = true;
      this._has_event_quest = value;
    }
  }

  public bool Has_new_attack
  {
    get
    {
      return _has_new_attack;
    }
    set
    {
      __isset.has_new_attack = true;
      this._has_new_attack = value;
    }
  }

  public bool Has_completed_event_quest
  {
    get
    {
      return _has_completed_event_quest;
    }
    set
    {
      __isset.has_completed_event_quest = true;
      this._has_completed_event_quest = value;
    }
  }

  public bool Has_new_exchange
  {
    get
    {
      return _has_new_exchange;
    }
    set
    {
      __isset.has_new_exchange = true;
      this._has_new_exchange = value;
    }
  }

  /// <summary>
  /// Setting this to null still raises __isset.fevers, but Write also needs a non-null list, so a
  /// null list is never written.
  /// </summary>
  public List<MsgFever> Fevers
  {
    get
    {
      return _fevers;
    }
    set
    {
      __isset.fevers = true;
      this._fevers = value;
    }
  }

  public bool Is_ctf_setup_phase
  {
    get
    {
      return _is_ctf_setup_phase;
    }
    set
    {
      __isset.is_ctf_setup_phase = true;
      this._is_ctf_setup_phase = value;
    }
  }

  public bool Has_world_boss
  {
    get
    {
      return _has_world_boss;
    }
    set
    {
      __isset.has_world_boss = true;
      this._has_world_boss = value;
    }
  }

  public bool Has_world_boss_reward
  {
    get
    {
      return _has_world_boss_reward;
    }
    set
    {
      __isset.has_world_boss_reward = true;
      this._has_world_boss_reward = value;
    }
  }

  public bool Has_new_notice
  {
    get
    {
      return _has_new_notice;
    }
    set
    {
      __isset.has_new_notice = true;
      this._has_new_notice = value;
    }
  }

  public bool Has_completed_daily_fixed_quest
  {
    get
    {
      return _has_completed_daily_fixed_quest;
    }
    set
    {
      __isset.has_completed_daily_fixed_quest = true;
      this._has_completed_daily_fixed_quest = value;
    }
  }

  public bool Has_legion_fortress
  {
    get
    {
      return _has_legion_fortress;
    }
    set
    {
      __isset.has_legion_fortress = true;
      this._has_legion_fortress = value;
    }
  }

  public bool Has_new_hero_master_wiki
  {
    get
    {
      return _has_new_hero_master_wiki;
    }
    set
    {
      __isset.has_new_hero_master_wiki = true;
      this._has_new_hero_master_wiki = value;
    }
  }

  public bool Has_completed_master_wiki
  {
    get
    {
      return _has_completed_master_wiki;
    }
    set
    {
      __isset.has_completed_master_wiki = true;
      this._has_completed_master_wiki = value;
    }
  }

  public bool Is_head_hero_promote_available
  {
    get
    {
      return _is_head_hero_promote_available;
    }
    set
    {
      __isset.is_head_hero_promote_available = true;
      this._is_head_hero_promote_available = value;
    }
  }

  /// <summary>
  /// The getter hands out the stored list itself, so adding to it changes this message without
  /// going through the setter. The presence flag only changes when the whole list is assigned.
  /// </summary>
  public List<string> Broken_buildings
  {
    get
    {
      return _broken_buildings;
    }
    set
    {
      __isset.broken_buildings = true;
      this._broken_buildings = value;
    }
  }

  /// <summary>
  /// Like the other reference properties, a null assignment marks the field set, but Write leaves
  /// it out because of its null check.
  /// </summary>
  public string Legion_id
  {
    get
    {
      return _legion_id;
    }
    set
    {
      __isset.legion_id = true;
      this._legion_id = value;
    }
  }

  public string Type_legion
  {
    get
    {
      return _type_legion;
    }
    set
    {
      __isset.type_legion = true;
      this._type_legion = value;
    }
  }

  public bool Has_completed_daily_colosseum_fixed_quest
  {
    get
    {
      return _has_completed_daily_colosseum_fixed_quest;
    }
    set
    {
      __isset.has_completed_daily_colosseum_fixed_quest = true;
      this._has_completed_daily_colosseum_fixed_quest = value;
    }
  }

  public bool Has_completed_wiki_collection
  {
    get
    {
      return _has_completed_wiki_collection;
    }
    set
    {
      __isset.has_completed_wiki_collection = true;
      this._has_completed_wiki_collection = value;
    }
  }

  /// <summary>
  /// Write emits this nested struct only when it is non-null and flagged. Its contents are written
  /// by its own Write method.
  /// </summary>
  public MsgDenSlotLordInfo Bob_lord
  {
    get
    {
      return _bob_lord;
    }
    set
    {
      __isset.bob_lord = true;
      this._bob_lord = value;
    }
  }


  /// <summary>
  /// Presence flags read by Write. The struct is a value type, so every flag starts false and is
  /// copied along with the object by Clone. The field is public, so a caller can clear a flag to
  /// leave that field out of the next Write without changing the stored value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool has_completed_quest;
    public bool has_new_report;
    public bool has_new_deposit;
    public bool has_raid;
    public bool has_raid_reward;
    public bool has_new_prisoner;
    public bool has_event_quest;
    public bool has_new_attack;
    public bool has_completed_event_quest;
    public bool has_new_exchange;
    public bool fevers;
    public bool is_ctf_setup_phase;
    public bool has_world_boss;
    public bool has_world_boss_reward;
    public bool has_new_notice;
    public bool has_completed_daily_fixed_quest;
    public bool has_legion_fortress;
    public bool has_new_hero_master_wiki;
    public bool has_completed_master_wiki;
    public bool is_head_hero_promote_available;
    public bool broken_buildings;
    public bool legion_id;
    public bool type_legion;
    public bool has_completed_daily_colosseum_fixed_quest;
    public bool has_completed_wiki_collection;
    public bool bob_lord;
  }

  /// <summary>
  /// Fills this message from a LitJson tree. When use_schema is true, each field is looked up under
  /// its Thrift ID as a string ("1" to "26"). Otherwise it is looked up under its snake_case name.
  /// For example, Legion_id comes from key "22" or key "legion_id". A field whose lookup gives null
  /// is left as it was, with its flag unchanged. Existing values are never cleared, so reading into
  /// a used object merges the new data into the old.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, System.Boolean use_schema) {
    String _has_completed_quest_key;
    // The numeric key matches the case label for this field in Read(TProtocol) and the ID given in
    // Write, so the three places must be changed together.
    if (use_schema) _has_completed_quest_key = "1";
    else _has_completed_quest_key = "has_completed_quest";
    // Only a non-null entry is read. The cast that follows turns the LitJson value into a bool and
    // expects a JSON boolean at that key.
    if (_v_a_l_u_e[_has_completed_quest_key] != null) {
      // The setter on the next line raises this same flag again, so the presence marking does not
      // depend on this line alone.
      __isset.has_completed_quest = true;
      Has_completed_quest = (System.Boolean) _v_a_l_u_e[_has_completed_quest_key];
    }
    String _has_new_report_key;
    if (use_schema) _has_new_report_key = "2";
    else _has_new_report_key = "has_new_report";
    if (_v_a_l_u_e[_has_new_report_key] != null) {
      __isset.has_new_report = true;
      Has_new_report = (System.Boolean) _v_a_l_u_e[_has_new_report_key];
    }
    String _has_new_deposit_key;
    if (use_schema) _has_new_deposit_key = "3";
    else _has_new_deposit_key = "has_new_deposit";
    if (_v_a_l_u_e[_has_new_deposit_key] != null) {
      __isset.has_new_deposit = true;
      Has_new_deposit = (System.Boolean) _v_a_l_u_e[_has_new_deposit_key];
    }
    String _has_raid_key;
    if (use_schema) _has_raid_key = "4";
    else _has_raid_key = "has_raid";
    if (_v_a_l_u_e[_has_raid_key] != null) {
      __isset.has_raid = true;
      Has_raid = (System.Boolean) _v_a_l_u_e[_has_raid_key];
    }
    String _has_raid_reward_key;
    if (use_schema) _has_raid_reward_key = "5";
    else _has_raid_reward_key = "has_raid_reward";
    if (_v_a_l_u_e[_has_raid_reward_key] != null) {
      __isset.has_raid_reward = true;
      Has_raid_reward = (System.Boolean) _v_a_l_u_e[_has_raid_reward_key];
    }
    String _has_new_prisoner_key;
    if (use_schema) _has_new_prisoner_key = "6";
    else _has_new_prisoner_key = "has_new_prisoner";
    if (_v_a_l_u_e[_has_new_prisoner_key] != null) {
      __isset.has_new_prisoner = true;
      Has_new_prisoner = (System.Boolean) _v_a_l_u_e[_has_new_prisoner_key];
    }
    String _has_event_quest_key;
    if (use_schema) _has_event_quest_key = "7";
    else _has_event_quest_key = "has_event_quest";
    if (_v_a_l_u_e[_has_event_quest_key] != null) {
      __isset.has_event_quest = true;
      Has_event_quest = (System.Boolean) _v_a_l_u_e[_has_event_quest_key];
    }
    String _has_new_attack_key;
    if (use_schema) _has_new_attack_key = "8";
    else _has_new_attack_key = "has_new_attack";
    if (_v_a_l_u_e[_has_new_attack_key] != null) {
      __isset.has_new_attack = true;
      Has_new_attack = (System.Boolean) _v_a_l_u_e[_has_new_attack_key];
    }
    String _has_completed_event_quest_key;
    if (use_schema) _has_completed_event_quest_key = "9";
    else _has_completed_event_quest_key = "has_completed_event_quest";
    if (_v_a_l_u_e[_has_completed_event_quest_key] != null) {
      __isset.has_completed_event_quest = true;
      Has_completed_event_quest = (System.Boolean) _v_a_l_u_e[_has_completed_event_quest_key];
    }
    String _has_new_exchange_key;
    if (use_schema) _has_new_exchange_key = "10";
    else _has_new_exchange_key = "has_new_exchange";
    if (_v_a_l_u_e[_has_new_exchange_key] != null) {
      __isset.has_new_exchange = true;
      Has_new_exchange = (System.Boolean) _v_a_l_u_e[_has_new_exchange_key];
    }
    String _fevers_key;
    if (use_schema) _fevers_key = "11";
    else _fevers_key = "fevers";
    // A new list replaces any earlier one instead of appending to it, so reading twice does not
    // duplicate entries.
    if (_v_a_l_u_e[_fevers_key] != null) {
      __isset.fevers = true;
      Fevers = new List<MsgFever>();
      LitJson.JsonData _e_l_e_m_e_n_t___f_e_v_e_r__s_ = _v_a_l_u_e[_fevers_key];
      // Walks the JSON array by index up to its Count. An empty array therefore gives an empty
      // list that is flagged present, which Write will then emit with zero elements.
      for (int _e_l_e_m_e_n_t___f_e_v_e_r__k_ = 0; _e_l_e_m_e_n_t___f_e_v_e_r__k_ < _e_l_e_m_e_n_t___f_e_v_e_r__s_.Count; ++_e_l_e_m_e_n_t___f_e_v_e_r__k_)
      {
        MsgFever _e_l_e_m_e_n_t___f_e_v_e_r__r_ = new MsgFever();
        // Passes the same use_schema down, so the nested MsgFever keys follow the same
        // numeric-or-name convention as this message.
        _e_l_e_m_e_n_t___f_e_v_e_r__r_.Read(_e_l_e_m_e_n_t___f_e_v_e_r__s_[_e_l_e_m_e_n_t___f_e_v_e_r__k_], use_schema);
        Fevers.Add(_e_l_e_m_e_n_t___f_e_v_e_r__r_);
      }
    }
    String _is_ctf_setup_phase_key;
    if (use_schema) _is_ctf_setup_phase_key = "12";
    else _is_ctf_setup_phase_key = "is_ctf_setup_phase";
    if (_v_a_l_u_e[_is_ctf_setup_phase_key] != null) {
      __isset.is_ctf_setup_phase = true;
      Is_ctf_setup_phase = (System.Boolean) _v_a_l_u_e[_is_ctf_setup_phase_key];
    }
    String _has_world_boss_key;
    if (use_schema) _has_world_boss_key = "13";
    else _has_world_boss_key = "has_world_boss";
    if (_v_a_l_u_e[_has_world_boss_key] != null) {
      __isset.has_world_boss = true;
      Has_world_boss = (System.Boolean) _v_a_l_u_e[_has_world_boss_key];
    }
    String _has_world_boss_reward_key;
    if (use_schema) _has_world_boss_reward_key = "14";
    else _has_world_boss_reward_key = "has_world_boss_reward";
    if (_v_a_l_u_e[_has_world_boss_reward_key] != null) {
      __isset.has_world_boss_reward = true;
      Has_world_boss_reward = (System.Boolean) _v_a_l_u_e[_has_world_boss_reward_key];
    }
    String _has_new_notice_key;
    if (use_schema) _has_new_notice_key = "15";
    else _has_new_notice_key = "has_new_notice";
    if (_v_a_l_u_e[_has_new_notice_key] != null) {
      __isset.has_new_notice = true;
      Has_new_notice = (System.Boolean) _v_a_l_u_e[_has_new_notice_key];
    }
    String _has_completed_daily_fixed_quest_key;
    if (use_schema) _has_completed_daily_fixed_quest_key = "16";
    else _has_completed_daily_fixed_quest_key = "has_completed_daily_fixed_quest";
    if (_v_a_l_u_e[_has_completed_daily_fixed_quest_key] != null) {
      __isset.has_completed_daily_fixed_quest = true;
      Has_completed_daily_fixed_quest = (System.Boolean) _v_a_l_u_e[_has_completed_daily_fixed_quest_key];
    }
    String _has_legion_fortress_key;
    if (use_schema) _has_legion_fortress_key = "17";
    else _has_legion_fortress_key = "has_legion_fortress";
    if (_v_a_l_u_e[_has_legion_fortress_key] != null) {
      __isset.has_legion_fortress = true;
      Has_legion_fortress = (System.Boolean) _v_a_l_u_e[_has_legion_fortress_key];
    }
    String _has_new_hero_master_wiki_key;
    if (use_schema) _has_new_hero_master_wiki_key = "18";
    else _has_new_hero_master_wiki_key = "has_new_hero_master_wiki";
    if (_v_a_l_u_e[_has_new_hero_master_wiki_key] != null) {
      __isset.has_new_hero_master_wiki = true;
      Has_new_hero_master_wiki = (System.Boolean) _v_a_l_u_e[_has_new_hero_master_wiki_key];
    }
    String _has_completed_master_wiki_key;
    if (use_schema) _has_completed_master_wiki_key = "19";
    else _has_completed_master_wiki_key = "has_completed_master_wiki";
    if (_v_a_l_u_e[_has_completed_master_wiki_key] != null) {
      __isset.has_completed_master_wiki = true;
      Has_completed_master_wiki = (System.Boolean) _v_a_l_u_e[_has_completed_master_wiki_key];
    }
    String _is_head_hero_promote_available_key;
    if (use_schema) _is_head_hero_promote_available_key = "20";
    else _is_head_hero_promote_available_key = "is_head_hero_promote_available";
    if (_v_a_l_u_e[_is_head_hero_promote_available_key] != null) {
      __isset.is_head_hero_promote_available = true;
      Is_head_hero_promote_available = (System.Boolean) _v_a_l_u_e[_is_head_hero_promote_available_key];
    }
    String _broken_buildings_key;
    if (use_schema) _broken_buildings_key = "21";
    else _broken_buildings_key = "broken_buildings";
    // Builds a fresh list of strings, casting each array element to string in order.
    if (_v_a_l_u_e[_broken_buildings_key] != null) {
      __isset.broken_buildings = true;
      Broken_buildings = new List<System.String>();
      LitJson.JsonData _e_l_e_m_e_n_t___b_r_o_k_e_n___b_u_i_l_d_i_n_g_s__s_ = _v_a_l_u_e[_broken_buildings_key];
      for (int _e_l_e_m_e_n_t___b_r_o_k_e_n___b_u_i_l_d_i_n_g_s__k_ = 0; _e_l_e_m_e_n_t___b_r_o_k_e_n___b_u_i_l_d_i_n_g_s__k_ < _e_l_e_m_e_n_t___b_r_o_k_e_n___b_u_i_l_d_i_n_g_s__s_.Count; ++_e_l_e_m_e_n_t___b_r_o_k_e_n___b_u_i_l_d_i_n_g_s__k_)
      {
        System.String _e_l_e_m_e_n_t___b_r_o_k_e_n___b_u_i_l_d_i_n_g_s__r_;
        _e_l_e_m_e_n_t___b_r_o_k_e_n___b_u_i_l_d_i_n_g_s__r_ = (System.String) _e_l_e_m_e_n_t___b_r_o_k_e_n___b_u_i_l_d_i_n_g_s__s_[_e_l_e_m_e_n_t___b_r_o_k_e_n___b_u_i_l_d_i_n_g_s__k_];
        Broken_buildings.Add(_e_l_e_m_e_n_t___b_r_o_k_e_n___b_u_i_l_d_i_n_g_s__r_);
      }
    }
    String _legion_id_key;
    if (use_schema) _legion_id_key = "22";
    else _legion_id_key = "legion_id";
    if (_v_a_l_u_e[_legion_id_key] != null) {
      __isset.legion_id = true;
      Legion_id = (System.String) _v_a_l_u_e[_legion_id_key];
    }
    String _type_legion_key;
    if (use_schema) _type_legion_key = "23";
    else _type_legion_key = "type_legion";
    if (_v_a_l_u_e[_type_legion_key] != null) {
      __isset.type_legion = true;
      Type_legion = (System.String) _v_a_l_u_e[_type_legion_key];
    }
    String _has_completed_daily_colosseum_fixed_quest_key;
    if (use_schema) _has_completed_daily_colosseum_fixed_quest_key = "24";
    else _has_completed_daily_colosseum_fixed_quest_key = "has_completed_daily_colosseum_fixed_quest";
    if (_v_a_l_u_e[_has_completed_daily_colosseum_fixed_quest_key] != null) {
      __isset.has_completed_daily_colosseum_fixed_quest = true;
      Has_completed_daily_colosseum_fixed_quest = (System.Boolean) _v_a_l_u_e[_has_completed_daily_colosseum_fixed_quest_key];
    }
    String _has_completed_wiki_collection_key;
    if (use_schema) _has_completed_wiki_collection_key = "25";
    else _has_completed_wiki_collection_key = "has_completed_wiki_collection";
    if (_v_a_l_u_e[_has_completed_wiki_collection_key] != null) {
      __isset.has_completed_wiki_collection = true;
      Has_completed_wiki_collection = (System.Boolean) _v_a_l_u_e[_has_completed_wiki_collection_key];
    }
    String _bob_lord_key;
    if (use_schema) _bob_lord_key = "26";
    else _bob_lord_key = "bob_lord";
    // Creates the nested object before reading into it, so an earlier Bob_lord instance is
    // replaced, not updated in place.
    if (_v_a_l_u_e[_bob_lord_key] != null) {
      __isset.bob_lord = true;
      Bob_lord = new MsgDenSlotLordInfo();
      Bob_lord.Read(_v_a_l_u_e[_bob_lord_key], use_schema);
    }
  }

  /// <summary>
  /// Reads fields from a Thrift protocol until the stop marker that Write ends with. Each field is
  /// dispatched by ID and accepted only if its wire type matches the expected one. Fields that are
  /// missing keep their current values and flags.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      // Each pass handles one field header. Order on the wire does not matter, because dispatch
      // goes by ID, not by position.
      field = iprot.ReadFieldBegin();
      // TType.Stop is the end-of-struct marker that Write emits through WriteFieldStop, and it is
      // the only way out of this loop.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // A field with a known ID but an unexpected wire type is skipped whole, so the stream
          // stays aligned for the next field header.
          if (field.Type == TType.Bool) {
            Has_completed_quest = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Has_new_report = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Bool) {
            Has_new_deposit = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Bool) {
            Has_raid = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Bool) {
            Has_raid_reward = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Bool) {
            Has_new_prisoner = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Bool) {
            Has_event_quest = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Bool) {
            Has_new_attack = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Bool) {
            Has_completed_event_quest = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.Bool) {
            Has_new_exchange = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          // The list header gives the element count. The loop reads exactly that many MsgFever
          // structs, and ReadListEnd closes the list before the field ends.
          if (field.Type == TType.List) {
            {
              Fevers = new List<MsgFever>();
              TList _list15 = iprot.ReadListBegin();
              for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
              {
                MsgFever _elem17;
                _elem17 = new MsgFever();
                _elem17 = new MsgFever();
                // Each element reads its own struct, including its own stop marker, from the same
                // protocol.
                _elem17.Read(iprot);
                Fevers.Add(_elem17);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.Bool) {
            Is_ctf_setup_phase = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.Bool) {
            Has_world_boss = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.Bool) {
            Has_world_boss_reward = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.Bool) {
            Has_new_notice = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.Bool) {
            Has_completed_daily_fixed_quest = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.Bool) {
            Has_legion_fortress = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.Bool) {
            Has_new_hero_master_wiki = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.Bool) {
            Has_completed_master_wiki = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.Bool) {
            Is_head_hero_promote_available = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          // Strings are read in wire order, so Broken_buildings keeps the sender's order,
          // duplicates included.
          if (field.Type == TType.List) {
            {
              Broken_buildings = new List<string>();
              TList _list18 = iprot.ReadListBegin();
              for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
              {
                string _elem20;
                _elem20 = null;
                _elem20 = iprot.ReadString();
                Broken_buildings.Add(_elem20);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.String) {
            Type_legion = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.Bool) {
            Has_completed_daily_colosseum_fixed_quest = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.Bool) {
            Has_completed_wiki_collection = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          // The nested struct is read only if the wire type is Struct. Otherwise the whole value
          // is skipped, and Bob_lord keeps whatever it held before.
          if (field.Type == TType.Struct) {
            Bob_lord = new MsgDenSlotLordInfo();
            Bob_lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped instead of rejected, so a sender that adds fields beyond 26 can
        // still be read by this class.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Every field, whether handled or skipped, is closed here before the next header is read.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the struct in ascending ID order. A field is emitted only if its __isset flag is
  /// raised, and reference fields must also be non-null. The field ends with the stop marker that
  /// Read(TProtocol) waits for. A message with no flags set produces only the struct framing and
  /// the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgAlert");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field. Name, Type and ID are all overwritten before each
    // WriteFieldBegin, so no value carries over from the previous field.
    TField field = new TField();
    // Bool fields are guarded by the flag alone, so a flagged false is written, and a value that
    // was never set is left out rather than sent as false.
    if (__isset.has_completed_quest) {
      field.Name = "has_completed_quest";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_completed_quest);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_new_report) {
      field.Name = "has_new_report";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_new_report);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_new_deposit) {
      field.Name = "has_new_deposit";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_new_deposit);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_raid) {
      field.Name = "has_raid";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_raid);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_raid_reward) {
      field.Name = "has_raid_reward";
      field.Type = TType.Bool;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_raid_reward);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_new_prisoner) {
      field.Name = "has_new_prisoner";
      field.Type = TType.Bool;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_new_prisoner);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_event_quest) {
      field.Name = "has_event_quest";
      field.Type = TType.Bool;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_event_quest);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_new_attack) {
      field.Name = "has_new_attack";
      field.Type = TType.Bool;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_new_attack);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_completed_event_quest) {
      field.Name = "has_completed_event_quest";
      field.Type = TType.Bool;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_completed_event_quest);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_new_exchange) {
      field.Name = "has_new_exchange";
      field.Type = TType.Bool;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_new_exchange);
      oprot.WriteFieldEnd();
    }
    // Checking for null first keeps a flagged null list from being written. Otherwise
    // WriteListBegin would need Fevers.Count.
    if (Fevers != null && __isset.fevers) {
      field.Name = "fevers";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        // The list header records the element type and count before the elements, which is the
        // count Read(TProtocol) loops over.
        oprot.WriteListBegin(new TList(TType.Struct, Fevers.Count));
        foreach (MsgFever _iter21 in Fevers)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.is_ctf_setup_phase) {
      field.Name = "is_ctf_setup_phase";
      field.Type = TType.Bool;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_ctf_setup_phase);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_world_boss) {
      field.Name = "has_world_boss";
      field.Type = TType.Bool;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_world_boss);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_world_boss_reward) {
      field.Name = "has_world_boss_reward";
      field.Type = TType.Bool;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_world_boss_reward);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_new_notice) {
      field.Name = "has_new_notice";
      field.Type = TType.Bool;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_new_notice);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_completed_daily_fixed_quest) {
      field.Name = "has_completed_daily_fixed_quest";
      field.Type = TType.Bool;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_completed_daily_fixed_quest);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_legion_fortress) {
      field.Name = "has_legion_fortress";
      field.Type = TType.Bool;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_legion_fortress);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_new_hero_master_wiki) {
      field.Name = "has_new_hero_master_wiki";
      field.Type = TType.Bool;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_new_hero_master_wiki);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_completed_master_wiki) {
      field.Name = "has_completed_master_wiki";
      field.Type = TType.Bool;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_completed_master_wiki);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_head_hero_promote_available) {
      field.Name = "is_head_hero_promote_available";
      field.Type = TType.Bool;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_head_hero_promote_available);
      oprot.WriteFieldEnd();
    }
    // Written only when the list exists and is flagged. An empty list is still written, with a
    // count of zero.
    if (Broken_buildings != null && __isset.broken_buildings) {
      field.Name = "broken_buildings";
      field.Type = TType.List;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Broken_buildings.Count));
        foreach (string _iter22 in Broken_buildings)
        {
          oprot.WriteString(_iter22);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The string fields need both a value and the flag. Setting Legion_id = null marks it, but
    // nothing goes out for field 22.
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    if (Type_legion != null && __isset.type_legion) {
      field.Name = "type_legion";
      field.Type = TType.String;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_legion);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_completed_daily_colosseum_fixed_quest) {
      field.Name = "has_completed_daily_colosseum_fixed_quest";
      field.Type = TType.Bool;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_completed_daily_colosseum_fixed_quest);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_completed_wiki_collection) {
      field.Name = "has_completed_wiki_collection";
      field.Type = TType.Bool;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_completed_wiki_collection);
      oprot.WriteFieldEnd();
    }
    // The nested struct writes its own fields and stop marker between this field's begin and end
    // calls.
    if (Bob_lord != null && __isset.bob_lord) {
      field.Name = "bob_lord";
      field.Type = TType.Struct;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      Bob_lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Ends the field sequence. Read(TProtocol) breaks out of its loop only when it sees this
    // marker.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists every field by property name, whatever its __isset flag, so a false or null shown here
  /// may mean either a real value or a field that was never set.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAlert(");
    __sb.Append("Has_completed_quest: ");
    __sb.Append(Has_completed_quest);
    __sb.Append(",Has_new_report: ");
    __sb.Append(Has_new_report);
    __sb.Append(",Has_new_deposit: ");
    __sb.Append(Has_new_deposit);
    __sb.Append(",Has_raid: ");
    __sb.Append(Has_raid);
    __sb.Append(",Has_raid_reward: ");
    __sb.Append(Has_raid_reward);
    __sb.Append(",Has_new_prisoner: ");
    __sb.Append(Has_new_prisoner);
    __sb.Append(",Has_event_quest: ");
    __sb.Append(Has_event_quest);
    __sb.Append(",Has_new_attack: ");
    __sb.Append(Has_new_attack);
    __sb.Append(",Has_completed_event_quest: ");
    __sb.Append(Has_completed_event_quest);
    __sb.Append(",Has_new_exchange: ");
    __sb.Append(Has_new_exchange);
    __sb.Append(",Fevers: ");
    // The list goes through Append(object), which uses List's own ToString, so the output shows
    // the list's type rather than its elements. A null list appends nothing after the label.
    __sb.Append(Fevers);
    __sb.Append(",Is_ctf_setup_phase: ");
    __sb.Append(Is_ctf_setup_phase);
    __sb.Append(",Has_world_boss: ");
    __sb.Append(Has_world_boss);
    __sb.Append(",Has_world_boss_reward: ");
    __sb.Append(Has_world_boss_reward);
    __sb.Append(",Has_new_notice: ");
    __sb.Append(Has_new_notice);
    __sb.Append(",Has_completed_daily_fixed_quest: ");
    __sb.Append(Has_completed_daily_fixed_quest);
    __sb.Append(",Has_legion_fortress: ");
    __sb.Append(Has_legion_fortress);
    __sb.Append(",Has_new_hero_master_wiki: ");
    __sb.Append(Has_new_hero_master_wiki);
    __sb.Append(",Has_completed_master_wiki: ");
    __sb.Append(Has_completed_master_wiki);
    __sb.Append(",Is_head_hero_promote_available: ");
    __sb.Append(Is_head_hero_promote_available);
    __sb.Append(",Broken_buildings: ");
    __sb.Append(Broken_buildings);
    __sb.Append(",Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Type_legion: ");
    __sb.Append(Type_legion);
    __sb.Append(",Has_completed_daily_colosseum_fixed_quest: ");
    __sb.Append(Has_completed_daily_colosseum_fixed_quest);
    __sb.Append(",Has_completed_wiki_collection: ");
    __sb.Append(Has_completed_wiki_collection);
    __sb.Append(",Bob_lord: ");
    // Bob_lord is checked for null by hand so the output shows "<null>" instead of leaving the
    // label empty.
    __sb.Append(Bob_lord== null ? "<null>" : Bob_lord.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Returns a shallow copy. The bools, the strings and the __isset struct are copied by value,
  /// while the copy and the original share the same Fevers list, Broken_buildings list and Bob_lord
  /// object.
  /// </summary>
  public object Clone()
  {
    // Changing a shared list or Bob_lord on the clone also changes the original. Assigning a new
    // list or object through a setter affects only the object it is called on.
    return MemberwiseClone();
  }

}
