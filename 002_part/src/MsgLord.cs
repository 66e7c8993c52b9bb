/*
 * Represents a lord's state as 61 optional fields and converts it to and from a LitJson tree and a
 * Thrift protocol stream. Each field has a private backing value, a property whose setter raises
 * the matching flag in __isset, and one number. That number serves as the JSON key in schema mode
 * and as the binary field ID, running from action_point at 1 to villains_fame_best at 61. Both
 * Read methods only assign what they find and never reset, so a reused instance merges. Write
 * sends only flagged fields, so the flags, not the values, decide what goes on the wire.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// The class holds no static or shared state, so each instance keeps its own values and flags and
/// two instances never affect each other.
/// </summary>
[Serializable]
public class MsgLord : TBase
{
  /// <summary>
  /// Backing values for the properties below. Until assigned they hold the type defaults (0, false
  /// or null) and their __isset flags stay false, which is how Write tells an unsent 0 from a sent
  /// one.
  /// </summary>
  private int _action_point;
  private int _action_point_max;
  private int _action_point_recovers_in;
  /// <summary>
  /// Struct-valued fields such as _alert and _vip_prices are read and written through their own
  /// Read and Write methods, nested inside one field of this struct.
  /// </summary>
  private MsgAlert _alert;
  private int _arena_win_count;
  /// <summary>
  /// The three list fields (_boosters, _tactics and _unlocked_buttons) are replaced wholesale by
  /// each reader, never appended to.
  /// </summary>
  private List<MsgBooster> _boosters;
  private bool _can_disarm_with_lp;
  private string _card_id;
  private string _desc;
  private int _equip_count;
  private int _equip_count_max;
  private int _fame;
  private int _fame_max;
  private string _family_name;
  private int _food;
  private int _food_max;
  private int _gold;
  private int _gold_max;
  private bool _has_recommender;
  private string _head_hero_id;
  private int _hero_rented_count;
  private int _heroes_count_max;
  private string _id;
  private bool _is_leader;
  private bool _is_peace_mode;
  private string _league;
  private int _league_rewarded;
  private string _legion_id;
  private int _legion_move_cool;
  private int _legionz_point;
  private int _level;
  private int _medal_coin;
  private int _medal_pvp;
  private int _medal_raid;
  private int _medal_remains;
  private int _morale;
  private int _morale_cool;
  private int _morale_max;
  private string _name;
  private int _next_legion_matching_starts_in;
  private int _next_ranking_starts_in;
  private int _next_season_starts_in;
  private int _next_turn_in;
  private int _peace_expires_in;
  private int _prison_cell_base_count;
  private int _rank;
  private int _rank_delta;
  private int _recommend_get_count;
  private int _rune;
  private int _season_seq;
  /// <summary>
  /// _supply_max and _supply_remains are the only 64-bit fields; they travel as I64 and are cast to
  /// long when read from JSON.
  /// </summary>
  private long _supply_max;
  private long _supply_remains;
  private List<MsgTacticBooster> _tactics;
  private int _villains_fame;
  private int _villains_fame_max;
  private int _villains_level;
  private string _vip_id;
  private int _vip_point;
  private MsgVipPrices _vip_prices;
  /// <summary>
  /// _unlocked_buttons holds plain strings, so it is read and written element by element without
  /// any nested struct.
  /// </summary>
  private List<string> _unlocked_buttons;
  private int _villains_fame_best;

  /// <summary>
  /// Leaves every value at its default and every flag false, so a fresh instance writes an empty
  /// struct: just the stop marker.
  /// </summary>
  public MsgLord() {
  }

  /// <summary>
  /// Each setter raises its flag and then stores the value, and no member of the class lowers the
  /// flag again. Assigning 0 still counts, so after Action_point = 0, Write emits field 1 with the
  /// value 0.
  /// </summary>
  public int Action_point
  {
    get
    {
      return _action_point;
    }
    set
    {
      __isset.action_point = true;
      this._action_point = value;
    }
  }

  /// <summary>
  /// Nothing ties Action_point to Action_point_max: Action_point = 120 with Action_point_max = 100
  /// is stored and written exactly as given.
  /// </summary>
  public int Action_point_max
  {
    get
    {
      return _action_point_max;
    }
    set
    {
      __isset.action_point_max = true;
      this._action_point_max = value;
    }
  }

  public int Action_point_recovers_in
  {
    get
    {
      return _action_point_recovers_in;
    }
    set
    {
      __isset.action_point_recovers_in = true;
      this._action_point_recovers_in = value;
    }
  }

  /// <summary>
  /// For reference-typed properties like Alert, assigning null still raises the flag, but Write
  /// checks for null and leaves the field out.
  /// </summary>
  public MsgAlert Alert
  {
    get
    {
      return _alert;
    }
    set
    {
      __isset.alert = true;
      this._alert = value;
    }
  }

  /// <summary>
  /// Arena_win_count is field 5, between the struct field 4 and the list field 6. Field numbers
  /// follow declaration order, not grouping by type.
  /// </summary>
  public int Arena_win_count
  {
    get
    {
      return _arena_win_count;
    }
    set
    {
      __isset.arena_win_count = true;
      this._arena_win_count = value;
    }
  }

  /// <summary>
  /// The setter keeps the caller's list instance, so items added to it later are included by the
  /// next Write, and Boosters.Count at write time sets the list header.
  /// </summary>
  public List<MsgBooster> Boosters
  {
    get
    {
      return _boosters;
    }
    set
    {
      __isset.boosters = true;
      this._boosters = value;
    }
  }

  /// <summary>
  /// A bool property flagged as set is written even when false, so Can_disarm_with_lp = false still
  /// reaches the wire as field 7.
  /// </summary>
  public bool Can_disarm_with_lp
  {
    get
    {
      return _can_disarm_with_lp;
    }
    set
    {
      __isset.can_disarm_with_lp = true;
      this._can_disarm_with_lp = value;
    }
  }

  /// <summary>
  /// String properties follow the reference rule: Card_id must be both flagged and non-null to be
  /// written as field 8.
  /// </summary>
  public string Card_id
  {
    get
    {
      return _card_id;
    }
    set
    {
      __isset.card_id = true;
      this._card_id = value;
    }
  }

  public string Desc
  {
    get
    {
      return _desc;
    }
    set
    {
      __isset.desc = true;
      this._desc = value;
    }
  }

  /// <summary>
  /// Paired counters such as Equip_count and Equip_count_max are independent fields; nothing here
  /// checks that one stays at or below the other.
  /// </summary>
  public int Equip_count
  {
    get
    {
      return _equip_count;
    }
    set
    {
      __isset.equip_count = true;
      this._equip_count = value;
    }
  }

  public int Equip_count_max
  {
    get
    {
      return _equip_count_max;
    }
    set
    {
      __isset.equip_count_max = true;
      this._equip_count_max = value;
    }
  }

  /// <summary>
  /// Fame (field 12) and Fame_max (field 13) are stored and sent as separate I32 values, with no
  /// range check between them.
  /// </summary>
  public int Fame
  {
    get
    {
      return _fame;
    }
    set
    {
      __isset.fame = true;
      this._fame = value;
    }
  }

  public int Fame_max
  {
    get
    {
      return _fame_max;
    }
    set
    {
      __isset.fame_max = true;
      this._fame_max = value;
    }
  }

  /// <summary>
  /// Family_name is field 14. An empty string is non-null and therefore written when flagged; only
  /// null is left out.
  /// </summary>
  public string Family_name
  {
    get
    {
      return _family_name;
    }
    set
    {
      __isset.family_name = true;
      this._family_name = value;
    }
  }

  /// <summary>
  /// Food and Food_max, like the other int pairs, accept any 32-bit value, negatives included.
  /// </summary>
  public int Food
  {
    get
    {
      return _food;
    }
    set
    {
      __isset.food = true;
      this._food = value;
    }
  }

  public int Food_max
  {
    get
    {
      return _food_max;
    }
    set
    {
      __isset.food_max = true;
      this._food_max = value;
    }
  }

  /// <summary>
  /// Gold is field 17 and Gold_max is field 18, each written only when its own flag is raised.
  /// </summary>
  public int Gold
  {
    get
    {
      return _gold;
    }
    set
    {
      __isset.gold = true;
      this._gold = value;
    }
  }

  public int Gold_max
  {
    get
    {
      return _gold_max;
    }
    set
    {
      __isset.gold_max = true;
      this._gold_max = value;
    }
  }

  public bool Has_recommender
  {
    get
    {
      return _has_recommender;
    }
    set
    {
      __isset.has_recommender = true;
      this._has_recommender = value;
    }
  }

  /// <summary>
  /// Head_hero_id is a plain string field 20; nothing in this class looks up what it refers to.
  /// </summary>
  public string Head_hero_id
  {
    get
    {
      return _head_hero_id;
    }
    set
    {
      __isset.head_hero_id = true;
      this._head_hero_id = value;
    }
  }

  /// <summary>
  /// Hero_rented_count (21) and Heroes_count_max (22) are independent ints, with no check that one
  /// stays within the other.
  /// </summary>
  public int Hero_rented_count
  {
    get
    {
      return _hero_rented_count;
    }
    set
    {
      __isset.hero_rented_count = true;
      this._hero_rented_count = value;
    }
  }

  public int Heroes_count_max
  {
    get
    {
      return _heroes_count_max;
    }
    set
    {
      __isset.heroes_count_max = true;
      this._heroes_count_max = value;
    }
  }

  /// <summary>
  /// Id is field 23, a string, so a null Id is never written even when its flag is raised.
  /// </summary>
  public string Id
  {
    get
    {
      return _id;
    }
    set
    {
      __isset.id = true;
      this._id = value;
    }
  }

  /// <summary>
  /// Is_leader (field 24) and Is_peace_mode (field 25) are bools, read with ReadBool and written
  /// with WriteBool.
  /// </summary>
  public bool Is_leader
  {
    get
    {
      return _is_leader;
    }
    set
    {
      __isset.is_leader = true;
      this._is_leader = value;
    }
  }

  public bool Is_peace_mode
  {
    get
    {
      return _is_peace_mode;
    }
    set
    {
      __isset.is_peace_mode = true;
      this._is_peace_mode = value;
    }
  }

  /// <summary>
  /// League is a string in field 26, while League_rewarded is a separate int in field 27; setting
  /// one leaves the other's flag alone.
  /// </summary>
  public string League
  {
    get
    {
      return _league;
    }
    set
    {
      __isset.league = true;
      this._league = value;
    }
  }

  public int League_rewarded
  {
    get
    {
      return _league_rewarded;
    }
    set
    {
      __isset.league_rewarded = true;
      this._league_rewarded = value;
    }
  }

  /// <summary>
  /// Legion_id is field 28 and, like the other strings, is copied from JSON with an explicit string
  /// cast.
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

  /// <summary>
  /// Legion_move_cool (29) and Legionz_point (30) are both plain ints, each with its own flag.
  /// </summary>
  public int Legion_move_cool
  {
    get
    {
      return _legion_move_cool;
    }
    set
    {
      __isset.legion_move_cool = true;
      this._legion_move_cool = value;
    }
  }

  public int Legionz_point
  {
    get
    {
      return _legionz_point;
    }
    set
    {
      __isset.legionz_point = true;
      this._legionz_point = value;
    }
  }

  public int Level
  {
    get
    {
      return _level;
    }
    set
    {
      __isset.level = true;
      this._level = value;
    }
  }

  /// <summary>
  /// The four medal counters occupy the consecutive field numbers 32 to 35.
  /// </summary>
  public int Medal_coin
  {
    get
    {
      return _medal_coin;
    }
    set
    {
      __isset.medal_coin = true;
      this._medal_coin = value;
    }
  }

  public int Medal_pvp
  {
    get
    {
      return _medal_pvp;
    }
    set
    {
      __isset.medal_pvp = true;
      this._medal_pvp = value;
    }
  }

  public int Medal_raid
  {
    get
    {
      return _medal_raid;
    }
    set
    {
      __isset.medal_raid = true;
      this._medal_raid = value;
    }
  }

  public int Medal_remains
  {
    get
    {
      return _medal_remains;
    }
    set
    {
      __isset.medal_remains = true;
      this._medal_remains = value;
    }
  }

  /// <summary>
  /// Morale, Morale_cool and Morale_max are fields 36, 37 and 38, each flagged and written
  /// separately.
  /// </summary>
  public int Morale
  {
    get
    {
      return _morale;
    }
    set
    {
      __isset.morale = true;
      this._morale = value;
    }
  }

  public int Morale_cool
  {
    get
    {
      return _morale_cool;
    }
    set
    {
      __isset.morale_cool = true;
      this._morale_cool = value;
    }
  }

  public int Morale_max
  {
    get
    {
      return _morale_max;
    }
    set
    {
      __isset.morale_max = true;
      this._morale_max = value;
    }
  }

  /// <summary>
  /// Name is field 39, a string handled under the same null-plus-flag rule as Card_id.
  /// </summary>
  public string Name
  {
    get
    {
      return _name;
    }
    set
    {
      __isset.name = true;
      this._name = value;
    }
  }

  /// <summary>
  /// The next_*_in values and Peace_expires_in (fields 40 to 44) are plain ints that this class
  /// only stores; nothing here counts them down.
  /// </summary>
  public int Next_legion_matching_starts_in
  {
    get
    {
      return _next_legion_matching_starts_in;
    }
    set
    {
      __isset.next_legion_matching_starts_in = true;
      this._next_legion_matching_starts_in = value;
    }
  }

  public int Next_ranking_starts_in
  {
    get
    {
      return _next_ranking_starts_in;
    }
    set
    {
      __isset.next_ranking_starts_in = true;
      this._next_ranking_starts_in = value;
    }
  }

  public int Next_season_starts_in
  {
    get
    {
      return _next_season_starts_in;
    }
    set
    {
      __isset.next_season_starts_in = true;
      this._next_season_starts_in = value;
    }
  }

  public int Next_turn_in
  {
    get
    {
      return _next_turn_in;
    }
    set
    {
      __isset.next_turn_in = true;
      this._next_turn_in = value;
    }
  }

  public int Peace_expires_in
  {
    get
    {
      return _peace_expires_in;
    }
    set
    {
      __isset.peace_expires_in = true;
      this._peace_expires_in = value;
    }
  }

  /// <summary>
  /// Prison_cell_base_count is field 45, an I32 with no bounds applied here.
  /// </summary>
  public int Prison_cell_base_count
  {
    get
    {
      return _prison_cell_base_count;
    }
    set
    {
      __isset.prison_cell_base_count = true;
      this._prison_cell_base_count = value;
    }
  }

  /// <summary>
  /// Rank (46) and Rank_delta (47) are stored independently; Rank_delta is not derived from Rank
  /// anywhere in this class.
  /// </summary>
  public int Rank
  {
    get
    {
      return _rank;
    }
    set
    {
      __isset.rank = true;
      this._rank = value;
    }
  }

  public int Rank_delta
  {
    get
    {
      return _rank_delta;
    }
    set
    {
      __isset.rank_delta = true;
      this._rank_delta = value;
    }
  }

  /// <summary>
  /// Recommend_get_count (48), Rune (49) and Season_seq (50) are the last I32 fields before the two
  /// long fields.
  /// </summary>
  public int Recommend_get_count
  {
    get
    {
      return _recommend_get_count;
    }
    set
    {
      __isset.recommend_get_count = true;
      this._recommend_get_count = value;
    }
  }

  public int Rune
  {
    get
    {
      return _rune;
    }
    set
    {
      __isset.rune = true;
      this._rune = value;
    }
  }

  public int Season_seq
  {
    get
    {
      return _season_seq;
    }
    set
    {
      __isset.season_seq = true;
      this._season_seq = value;
    }
  }

  /// <summary>
  /// Supply_max is a long, so the JSON reader casts with (long) and the binary reader accepts only
  /// an I64 header for field 51.
  /// </summary>
  public long Supply_max
  {
    get
    {
      return _supply_max;
    }
    set
    {
      __isset.supply_max = true;
      this._supply_max = value;
    }
  }

  /// <summary>
  /// Supply_remains is field 52, also a long; nothing compares it with Supply_max.
  /// </summary>
  public long Supply_remains
  {
    get
    {
      return _supply_remains;
    }
    set
    {
      __isset.supply_remains = true;
      this._supply_remains = value;
    }
  }

  /// <summary>
  /// Tactics (field 53) behaves like Boosters: a list of nested structs, stored by reference and
  /// replaced on each read.
  /// </summary>
  public List<MsgTacticBooster> Tactics
  {
    get
    {
      return _tactics;
    }
    set
    {
      __isset.tactics = true;
      this._tactics = value;
    }
  }

  /// <summary>
  /// Villains_fame, Villains_fame_max and Villains_level are fields 54, 55 and 56;
  /// Villains_fame_best comes separately as field 61.
  /// </summary>
  public int Villains_fame
  {
    get
    {
      return _villains_fame;
    }
    set
    {
      __isset.villains_fame = true;
      this._villains_fame = value;
    }
  }

  public int Villains_fame_max
  {
    get
    {
      return _villains_fame_max;
    }
    set
    {
      __isset.villains_fame_max = true;
      this._villains_fame_max = value;
    }
  }

  public int Villains_level
  {
    get
    {
      return _villains_level;
    }
    set
    {
      __isset.villains_level = true;
      this._villains_level = value;
    }
  }

  /// <summary>
  /// Vip_id (57), Vip_point (58) and Vip_prices (59) are separate fields; setting one does not flag
  /// the others.
  /// </summary>
  public string Vip_id
  {
    get
    {
      return _vip_id;
    }
    set
    {
      __isset.vip_id = true;
      this._vip_id = value;
    }
  }

  public int Vip_point
  {
    get
    {
      return _vip_point;
    }
    set
    {
      __isset.vip_point = true;
      this._vip_point = value;
    }
  }

  public MsgVipPrices Vip_prices
  {
    get
    {
      return _vip_prices;
    }
    set
    {
      __isset.vip_prices = true;
      this._vip_prices = value;
    }
  }

  /// <summary>
  /// Unlocked_buttons is field 60, the only list whose elements are strings rather than structs.
  /// </summary>
  public List<string> Unlocked_buttons
  {
    get
    {
      return _unlocked_buttons;
    }
    set
    {
      __isset.unlocked_buttons = true;
      this._unlocked_buttons = value;
    }
  }

  /// <summary>
  /// Villains_fame_best is field 61, the highest number, and is written last because Write walks
  /// the fields in ascending ID order.
  /// </summary>
  public int Villains_fame_best
  {
    get
    {
      return _villains_fame_best;
    }
    set
    {
      __isset.villains_fame_best = true;
      this._villains_fame_best = value;
    }
  }

  /// <summary>
  /// __isset is a public struct field, so a caller can clear a single flag in place, for example
  /// lord.__isset.gold = false. That keeps Gold out of the next Write without changing its value.
  /// Copying __isset into a variable yields a separate snapshot.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool action_point;
    public bool action_point_max;
    public bool action_point_recovers_in;
    public bool alert;
    public bool arena_win_count;
    public bool boosters;
    public bool can_disarm_with_lp;
    public bool card_id;
    public bool desc;
    public bool equip_count;
    public bool equip_count_max;
    public bool fame;
    public bool fame_max;
    public bool family_name;
    public bool food;
    public bool food_max;
    public bool gold;
    public bool gold_max;
    public bool has_recommender;
    public bool head_hero_id;
    public bool hero_rented_count;
    public bool heroes_count_max;
    public bool id;
    public bool is_leader;
    public bool is_peace_mode;
    public bool league;
    public bool league_rewarded;
    public bool legion_id;
    public bool legion_move_cool;
    public bool legionz_point;
    public bool level;
    public bool medal_coin;
    public bool medal_pvp;
    public bool medal_raid;
    public bool medal_remains;
    public bool morale;
    public bool morale_cool;
    public bool morale_max;
    public bool name;
    public bool next_legion_matching_starts_in;
    public bool next_ranking_starts_in;
    public bool next_season_starts_in;
    public bool next_turn_in;
    public bool peace_expires_in;
    public bool prison_cell_base_count;
    public bool rank;
    public bool rank_delta;
    public bool recommend_get_count;
    public bool rune;
    public bool season_seq;
    public bool supply_max;
    public bool supply_remains;
    public bool tactics;
    public bool villains_fame;
    public bool villains_fame_max;
    public bool villains_level;
    public bool vip_id;
    public bool vip_point;
    public bool vip_prices;
    public bool unlocked_buttons;
    public bool villains_fame_best;
  }

  /// <summary>
  /// Fills the instance from a LitJson object. For each field it picks the key: the decimal field
  /// number when use_schema is true, the snake_case name otherwise. A field whose lookup yields
  /// null is left alone, so values and flags from earlier assignments survive and no field is
  /// required. Nested structs and list elements are read with the same use_schema, so the whole
  /// tree must use one key style.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_action_point = null;
    // Example: use_schema true with input {"1": 5} gives key "1" and sets Action_point to 5 with
    // its flag raised. The same input with use_schema false looks up "action_point" instead and
    // finds nothing.
    if (use_schema) {
      key_action_point = "1";
    }else {
      key_action_point = "action_point";
    }
    if (_value[key_action_point] != null) {
      // The flag is raised here and again by the property setter on the next line; either alone
      // would give the same state.
      this.__isset.action_point = true;
      // The value goes through JsonData's explicit int conversion, so it has to hold a JSON
      // integer for the cast to succeed.
      Action_point = (int)_value[key_action_point];
    }
    string key_action_point_max = null;
    if (use_schema) {
      key_action_point_max = "2";
    }else {
      key_action_point_max = "action_point_max";
    }
    if (_value[key_action_point_max] != null) {
      this.__isset.action_point_max = true;
      // Key "2" or "action_point_max"; a present value overwrites the int and raises its flag, and
      // an absent one changes nothing.
      Action_point_max = (int)_value[key_action_point_max];
    }
    string key_action_point_recovers_in = null;
    if (use_schema) {
      key_action_point_recovers_in = "3";
    }else {
      key_action_point_recovers_in = "action_point_recovers_in";
    }
    if (_value[key_action_point_recovers_in] != null) {
      this.__isset.action_point_recovers_in = true;
      Action_point_recovers_in = (int)_value[key_action_point_recovers_in];
    }
    string key_alert = null;
    if (use_schema) {
      key_alert = "4";
    }else {
      key_alert = "alert";
    }
    if (_value[key_alert] != null) {
      this.__isset.alert = true;
      // A fresh MsgAlert replaces any earlier one before reading, so fields absent from this JSON
      // object are not carried over from the old Alert.
      Alert = new MsgAlert();
      Alert.Read(_value[key_alert], use_schema);
    }
    string key_arena_win_count = null;
    if (use_schema) {
      key_arena_win_count = "5";
    }else {
      key_arena_win_count = "arena_win_count";
    }
    if (_value[key_arena_win_count] != null) {
      this.__isset.arena_win_count = true;
      Arena_win_count = (int)_value[key_arena_win_count];
    }
    string key_boosters = null;
    if (use_schema) {
      key_boosters = "6";
    }else {
      key_boosters = "boosters";
    }
    if (_value[key_boosters] != null) {
      this.__isset.boosters = true;
      // Boosters becomes a new list on every read. An empty array leaves it empty but flagged, and
      // Write then sends a zero-length list.
      Boosters = new List<MsgBooster>();
      JsonData _list1 = _value[key_boosters];
      // Iterates by index up to the array's Count, reading each element as a MsgBooster in array
      // order.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgBooster _elem3;
        _elem3 = new MsgBooster();
        _elem3.Read(_list1[_i2], use_schema);
        Boosters.Add(_elem3);
      }
    }
    string key_can_disarm_with_lp = null;
    if (use_schema) {
      key_can_disarm_with_lp = "7";
    }else {
      key_can_disarm_with_lp = "can_disarm_with_lp";
    }
    if (_value[key_can_disarm_with_lp] != null) {
      this.__isset.can_disarm_with_lp = true;
      // Boolean fields use the explicit bool conversion, so the JSON value needs to be true or
      // false.
      Can_disarm_with_lp = (bool)_value[key_can_disarm_with_lp];
    }
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "8";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      // String fields take the value through JsonData's explicit string conversion under key "8"
      // or "card_id".
      Card_id = (string)_value[key_card_id];
    }
    string key_desc = null;
    if (use_schema) {
      key_desc = "9";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_equip_count = null;
    if (use_schema) {
      // From here the keys have two digits: equip_count is "10" in schema mode and also field ID
      // 10 in the binary reader. The same match holds for every field up to "61".
      key_equip_count = "10";
    }else {
      key_equip_count = "equip_count";
    }
    if (_value[key_equip_count] != null) {
      this.__isset.equip_count = true;
      Equip_count = (int)_value[key_equip_count];
    }
    string key_equip_count_max = null;
    if (use_schema) {
      key_equip_count_max = "11";
    }else {
      key_equip_count_max = "equip_count_max";
    }
    if (_value[key_equip_count_max] != null) {
      this.__isset.equip_count_max = true;
      Equip_count_max = (int)_value[key_equip_count_max];
    }
    string key_fame = null;
    if (use_schema) {
      key_fame = "12";
    }else {
      key_fame = "fame";
    }
    if (_value[key_fame] != null) {
      this.__isset.fame = true;
      Fame = (int)_value[key_fame];
    }
    string key_fame_max = null;
    if (use_schema) {
      key_fame_max = "13";
    }else {
      key_fame_max = "fame_max";
    }
    if (_value[key_fame_max] != null) {
      this.__isset.fame_max = true;
      Fame_max = (int)_value[key_fame_max];
    }
    string key_family_name = null;
    if (use_schema) {
      key_family_name = "14";
    }else {
      key_family_name = "family_name";
    }
    if (_value[key_family_name] != null) {
      this.__isset.family_name = true;
      // Family_name reads under "14" or "family_name"; a missing key leaves any earlier name and
      // its flag in place.
      Family_name = (string)_value[key_family_name];
    }
    string key_food = null;
    if (use_schema) {
      key_food = "15";
    }else {
      key_food = "food";
    }
    if (_value[key_food] != null) {
      this.__isset.food = true;
      Food = (int)_value[key_food];
    }
    string key_food_max = null;
    if (use_schema) {
      key_food_max = "16";
    }else {
      key_food_max = "food_max";
    }
    if (_value[key_food_max] != null) {
      this.__isset.food_max = true;
      Food_max = (int)_value[key_food_max];
    }
    string key_gold = null;
    if (use_schema) {
      key_gold = "17";
    }else {
      key_gold = "gold";
    }
    if (_value[key_gold] != null) {
      this.__isset.gold = true;
      Gold = (int)_value[key_gold];
    }
    string key_gold_max = null;
    if (use_schema) {
      key_gold_max = "18";
    }else {
      key_gold_max = "gold_max";
    }
    if (_value[key_gold_max] != null) {
      this.__isset.gold_max = true;
      // Example: with use_schema false and {"gold": 300, "gold_max": 500}, Gold becomes 300 and
      // Gold_max becomes 500, both flagged. Fields not in the object keep their prior values.
      Gold_max = (int)_value[key_gold_max];
    }
    string key_has_recommender = null;
    if (use_schema) {
      key_has_recommender = "19";
    }else {
      key_has_recommender = "has_recommender";
    }
    if (_value[key_has_recommender] != null) {
      this.__isset.has_recommender = true;
      // Has_recommender reads under "19" or "has_recommender" through the bool conversion.
      Has_recommender = (bool)_value[key_has_recommender];
    }
    string key_head_hero_id = null;
    if (use_schema) {
      key_head_hero_id = "20";
    }else {
      key_head_hero_id = "head_hero_id";
    }
    if (_value[key_head_hero_id] != null) {
      this.__isset.head_hero_id = true;
      Head_hero_id = (string)_value[key_head_hero_id];
    }
    string key_hero_rented_count = null;
    if (use_schema) {
      key_hero_rented_count = "21";
    }else {
      key_hero_rented_count = "hero_rented_count";
    }
    if (_value[key_hero_rented_count] != null) {
      this.__isset.hero_rented_count = true;
      Hero_rented_count = (int)_value[key_hero_rented_count];
    }
    string key_heroes_count_max = null;
    if (use_schema) {
      key_heroes_count_max = "22";
    }else {
      key_heroes_count_max = "heroes_count_max";
    }
    if (_value[key_heroes_count_max] != null) {
      this.__isset.heroes_count_max = true;
      Heroes_count_max = (int)_value[key_heroes_count_max];
    }
    string key_id = null;
    if (use_schema) {
      key_id = "23";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_is_leader = null;
    if (use_schema) {
      key_is_leader = "24";
    }else {
      key_is_leader = "is_leader";
    }
    if (_value[key_is_leader] != null) {
      this.__isset.is_leader = true;
      Is_leader = (bool)_value[key_is_leader];
    }
    string key_is_peace_mode = null;
    if (use_schema) {
      key_is_peace_mode = "25";
    }else {
      key_is_peace_mode = "is_peace_mode";
    }
    if (_value[key_is_peace_mode] != null) {
      this.__isset.is_peace_mode = true;
      Is_peace_mode = (bool)_value[key_is_peace_mode];
    }
    string key_league = null;
    if (use_schema) {
      key_league = "26";
    }else {
      key_league = "league";
    }
    if (_value[key_league] != null) {
      this.__isset.league = true;
      League = (string)_value[key_league];
    }
    string key_league_rewarded = null;
    if (use_schema) {
      key_league_rewarded = "27";
    }else {
      key_league_rewarded = "league_rewarded";
    }
    if (_value[key_league_rewarded] != null) {
      this.__isset.league_rewarded = true;
      // League_rewarded is an int under "27", even though the neighbouring League key "26" holds a
      // string.
      League_rewarded = (int)_value[key_league_rewarded];
    }
    string key_legion_id = null;
    if (use_schema) {
      key_legion_id = "28";
    }else {
      key_legion_id = "legion_id";
    }
    if (_value[key_legion_id] != null) {
      this.__isset.legion_id = true;
      Legion_id = (string)_value[key_legion_id];
    }
    string key_legion_move_cool = null;
    if (use_schema) {
      key_legion_move_cool = "29";
    }else {
      key_legion_move_cool = "legion_move_cool";
    }
    if (_value[key_legion_move_cool] != null) {
      this.__isset.legion_move_cool = true;
      Legion_move_cool = (int)_value[key_legion_move_cool];
    }
    string key_legionz_point = null;
    if (use_schema) {
      key_legionz_point = "30";
    }else {
      key_legionz_point = "legionz_point";
    }
    if (_value[key_legionz_point] != null) {
      this.__isset.legionz_point = true;
      Legionz_point = (int)_value[key_legionz_point];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "31";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_medal_coin = null;
    if (use_schema) {
      key_medal_coin = "32";
    }else {
      key_medal_coin = "medal_coin";
    }
    if (_value[key_medal_coin] != null) {
      this.__isset.medal_coin = true;
      Medal_coin = (int)_value[key_medal_coin];
    }
    string key_medal_pvp = null;
    if (use_schema) {
      key_medal_pvp = "33";
    }else {
      key_medal_pvp = "medal_pvp";
    }
    if (_value[key_medal_pvp] != null) {
      this.__isset.medal_pvp = true;
      Medal_pvp = (int)_value[key_medal_pvp];
    }
    string key_medal_raid = null;
    if (use_schema) {
      key_medal_raid = "34";
    }else {
      key_medal_raid = "medal_raid";
    }
    if (_value[key_medal_raid] != null) {
      this.__isset.medal_raid = true;
      Medal_raid = (int)_value[key_medal_raid];
    }
    string key_medal_remains = null;
    if (use_schema) {
      key_medal_remains = "35";
    }else {
      key_medal_remains = "medal_remains";
    }
    if (_value[key_medal_remains] != null) {
      this.__isset.medal_remains = true;
      Medal_remains = (int)_value[key_medal_remains];
    }
    string key_morale = null;
    if (use_schema) {
      key_morale = "36";
    }else {
      key_morale = "morale";
    }
    if (_value[key_morale] != null) {
      this.__isset.morale = true;
      Morale = (int)_value[key_morale];
    }
    string key_morale_cool = null;
    if (use_schema) {
      key_morale_cool = "37";
    }else {
      key_morale_cool = "morale_cool";
    }
    if (_value[key_morale_cool] != null) {
      this.__isset.morale_cool = true;
      Morale_cool = (int)_value[key_morale_cool];
    }
    string key_morale_max = null;
    if (use_schema) {
      key_morale_max = "38";
    }else {
      key_morale_max = "morale_max";
    }
    if (_value[key_morale_max] != null) {
      this.__isset.morale_max = true;
      Morale_max = (int)_value[key_morale_max];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "39";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      // Name (key "39") follows the same string path; a missing name leaves any earlier Name in
      // place.
      Name = (string)_value[key_name];
    }
    string key_next_legion_matching_starts_in = null;
    if (use_schema) {
      key_next_legion_matching_starts_in = "40";
    }else {
      key_next_legion_matching_starts_in = "next_legion_matching_starts_in";
    }
    if (_value[key_next_legion_matching_starts_in] != null) {
      this.__isset.next_legion_matching_starts_in = true;
      Next_legion_matching_starts_in = (int)_value[key_next_legion_matching_starts_in];
    }
    string key_next_ranking_starts_in = null;
    if (use_schema) {
      key_next_ranking_starts_in = "41";
    }else {
      key_next_ranking_starts_in = "next_ranking_starts_in";
    }
    if (_value[key_next_ranking_starts_in] != null) {
      this.__isset.next_ranking_starts_in = true;
      Next_ranking_starts_in = (int)_value[key_next_ranking_starts_in];
    }
    string key_next_season_starts_in = null;
    if (use_schema) {
      key_next_season_starts_in = "42";
    }else {
      key_next_season_starts_in = "next_season_starts_in";
    }
    if (_value[key_next_season_starts_in] != null) {
      this.__isset.next_season_starts_in = true;
      Next_season_starts_in = (int)_value[key_next_season_starts_in];
    }
    string key_next_turn_in = null;
    if (use_schema) {
      key_next_turn_in = "43";
    }else {
      key_next_turn_in = "next_turn_in";
    }
    if (_value[key_next_turn_in] != null) {
      this.__isset.next_turn_in = true;
      Next_turn_in = (int)_value[key_next_turn_in];
    }
    string key_peace_expires_in = null;
    if (use_schema) {
      key_peace_expires_in = "44";
    }else {
      key_peace_expires_in = "peace_expires_in";
    }
    if (_value[key_peace_expires_in] != null) {
      this.__isset.peace_expires_in = true;
      Peace_expires_in = (int)_value[key_peace_expires_in];
    }
    string key_prison_cell_base_count = null;
    if (use_schema) {
      key_prison_cell_base_count = "45";
    }else {
      key_prison_cell_base_count = "prison_cell_base_count";
    }
    if (_value[key_prison_cell_base_count] != null) {
      this.__isset.prison_cell_base_count = true;
      Prison_cell_base_count = (int)_value[key_prison_cell_base_count];
    }
    string key_rank = null;
    if (use_schema) {
      key_rank = "46";
    }else {
      key_rank = "rank";
    }
    if (_value[key_rank] != null) {
      this.__isset.rank = true;
      Rank = (int)_value[key_rank];
    }
    string key_rank_delta = null;
    if (use_schema) {
      key_rank_delta = "47";
    }else {
      key_rank_delta = "rank_delta";
    }
    if (_value[key_rank_delta] != null) {
      this.__isset.rank_delta = true;
      // Example: {"47": -3} with use_schema true sets Rank_delta to -3; negative values pass the
      // int cast unchanged.
      Rank_delta = (int)_value[key_rank_delta];
    }
    string key_recommend_get_count = null;
    if (use_schema) {
      key_recommend_get_count = "48";
    }else {
      key_recommend_get_count = "recommend_get_count";
    }
    if (_value[key_recommend_get_count] != null) {
      this.__isset.recommend_get_count = true;
      Recommend_get_count = (int)_value[key_recommend_get_count];
    }
    string key_rune = null;
    if (use_schema) {
      key_rune = "49";
    }else {
      key_rune = "rune";
    }
    if (_value[key_rune] != null) {
      this.__isset.rune = true;
      Rune = (int)_value[key_rune];
    }
    string key_season_seq = null;
    if (use_schema) {
      key_season_seq = "50";
    }else {
      key_season_seq = "season_seq";
    }
    if (_value[key_season_seq] != null) {
      this.__isset.season_seq = true;
      Season_seq = (int)_value[key_season_seq];
    }
    string key_supply_max = null;
    if (use_schema) {
      key_supply_max = "51";
    }else {
      key_supply_max = "supply_max";
    }
    if (_value[key_supply_max] != null) {
      this.__isset.supply_max = true;
      // The long cast mirrors the I64 wire type used for supply_max in Read(TProtocol) and Write.
      Supply_max = (long)_value[key_supply_max];
    }
    string key_supply_remains = null;
    if (use_schema) {
      key_supply_remains = "52";
    }else {
      key_supply_remains = "supply_remains";
    }
    if (_value[key_supply_remains] != null) {
      this.__isset.supply_remains = true;
      // Supply_remains, key "52", takes the same long conversion as Supply_max.
      Supply_remains = (long)_value[key_supply_remains];
    }
    string key_tactics = null;
    if (use_schema) {
      key_tactics = "53";
    }else {
      key_tactics = "tactics";
    }
    if (_value[key_tactics] != null) {
      this.__isset.tactics = true;
      // Tactics is rebuilt from the array the same way as Boosters, with each entry read as a
      // MsgTacticBooster.
      Tactics = new List<MsgTacticBooster>();
      JsonData _list4 = _value[key_tactics];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgTacticBooster _elem6;
        _elem6 = new MsgTacticBooster();
        _elem6.Read(_list4[_i5], use_schema);
        Tactics.Add(_elem6);
      }
    }
    string key_villains_fame = null;
    if (use_schema) {
      key_villains_fame = "54";
    }else {
      key_villains_fame = "villains_fame";
    }
    if (_value[key_villains_fame] != null) {
      this.__isset.villains_fame = true;
      Villains_fame = (int)_value[key_villains_fame];
    }
    string key_villains_fame_max = null;
    if (use_schema) {
      key_villains_fame_max = "55";
    }else {
      key_villains_fame_max = "villains_fame_max";
    }
    if (_value[key_villains_fame_max] != null) {
      this.__isset.villains_fame_max = true;
      Villains_fame_max = (int)_value[key_villains_fame_max];
    }
    string key_villains_level = null;
    if (use_schema) {
      key_villains_level = "56";
    }else {
      key_villains_level = "villains_level";
    }
    if (_value[key_villains_level] != null) {
      this.__isset.villains_level = true;
      Villains_level = (int)_value[key_villains_level];
    }
    string key_vip_id = null;
    if (use_schema) {
      key_vip_id = "57";
    }else {
      key_vip_id = "vip_id";
    }
    if (_value[key_vip_id] != null) {
      this.__isset.vip_id = true;
      Vip_id = (string)_value[key_vip_id];
    }
    string key_vip_point = null;
    if (use_schema) {
      key_vip_point = "58";
    }else {
      key_vip_point = "vip_point";
    }
    if (_value[key_vip_point] != null) {
      this.__isset.vip_point = true;
      Vip_point = (int)_value[key_vip_point];
    }
    string key_vip_prices = null;
    if (use_schema) {
      key_vip_prices = "59";
    }else {
      key_vip_prices = "vip_prices";
    }
    if (_value[key_vip_prices] != null) {
      this.__isset.vip_prices = true;
      // A fresh MsgVipPrices replaces the old one and is read from the nested object with the same
      // key style.
      Vip_prices = new MsgVipPrices();
      Vip_prices.Read(_value[key_vip_prices], use_schema);
    }
    string key_unlocked_buttons = null;
    if (use_schema) {
      key_unlocked_buttons = "60";
    }else {
      key_unlocked_buttons = "unlocked_buttons";
    }
    if (_value[key_unlocked_buttons] != null) {
      this.__isset.unlocked_buttons = true;
      Unlocked_buttons = new List<string>();
      JsonData _list7 = _value[key_unlocked_buttons];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        string _elem9;
        // Each array entry is cast straight to string; no nested Read is involved for this list.
        _elem9 = (string)_list7[_i8];
        Unlocked_buttons.Add(_elem9);
      }
    }
    string key_villains_fame_best = null;
    if (use_schema) {
      key_villains_fame_best = "61";
    }else {
      key_villains_fame_best = "villains_fame_best";
    }
    if (_value[key_villains_fame_best] != null) {
      this.__isset.villains_fame_best = true;
      // Last field; the method returns without checking that any particular field arrived.
      Villains_fame_best = (int)_value[key_villains_fame_best];
    }
  }

  /// <summary>
  /// Fills the instance from a Thrift stream. Field headers are read until the stop marker, and
  /// each header's ID picks the property. The value is read only when the header's type matches the
  /// one expected for that ID. Mismatched types and unknown IDs are skipped. Fields that never
  /// appear keep their previous values and flags, so a reused instance merges rather than resets.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    // Pairs with ReadStructEnd after the loop, bracketing this struct's fields on the protocol.
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // The stop marker ends the struct. Breaking here skips ReadFieldEnd, since the marker opens
      // no field.
      if (field.Type == TType.Stop) { 
        break;
      }
      // Dispatch is by numeric ID only; the field name in the header is not consulted.
      switch (field.ID)
      {
        case 1:
          // Example: a header (ID 1, I32) sets Action_point through its setter, raising the flag;
          // a header (ID 1, String) goes to Skip instead.
          if (field.Type == TType.I32) {
            Action_point = iprot.ReadI32();
          } else { 
            // Skip consumes the whole mismatched value, so the next ReadFieldBegin starts at the
            // right place; the property and its flag stay as they were.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Action_point_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            // Field 3 is an I32 like most fields here; any other type for ID 3 is skipped.
            Action_point_recovers_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            // A new MsgAlert reads its own nested fields up to its stop marker before control
            // returns here.
            Alert = new MsgAlert();
            Alert.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            // Arena_win_count is read only from an I32 header with ID 5.
            Arena_win_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              // Boosters is replaced before the elements are read, so an earlier list is dropped
              // even if this one turns out empty.
              Boosters = new List<MsgBooster>();
              TList _list10 = iprot.ReadListBegin();
              // The loop runs TList.Count times. The element type in the list header is not
              // checked; every entry is read as a MsgBooster.
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgBooster _elem12;
                _elem12 = new MsgBooster();
                _elem12.Read(iprot);
                Boosters.Add(_elem12);
              }
              // ReadListEnd closes the list before ReadFieldEnd closes the field below.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Bool) {
            // Only four fields are Bool-typed: 7, 19, 24 and 25, each read with ReadBool.
            Can_disarm_with_lp = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            // String fields (8, 9, 14, 20, 23, 26, 28, 39 and 57) are read with ReadString.
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Equip_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Equip_count_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Fame = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Fame_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.String) {
            Family_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            // Food, field 15, takes its value through the setter, so reading it also raises
            // __isset.food.
            Food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            Food_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            Gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            Gold_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.Bool) {
            Has_recommender = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.String) {
            Head_hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            Hero_rented_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.I32) {
            Heroes_count_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.Bool) {
            Is_leader = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.Bool) {
            Is_peace_mode = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          if (field.Type == TType.String) {
            // League expects a String header for ID 26; an I32 sent under 26 is skipped rather
            // than converted.
            League = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 27:
          if (field.Type == TType.I32) {
            League_rewarded = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 28:
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 29:
          if (field.Type == TType.I32) {
            Legion_move_cool = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 30:
          if (field.Type == TType.I32) {
            Legionz_point = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 31:
          if (field.Type == TType.I32) {
            // Example: a stream with (ID 31, I32, 12) followed by the stop marker sets only Level
            // to 12; every other property and flag keeps its previous state.
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 32:
          if (field.Type == TType.I32) {
            Medal_coin = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 33:
          if (field.Type == TType.I32) {
            Medal_pvp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 34:
          if (field.Type == TType.I32) {
            Medal_raid = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 35:
          if (field.Type == TType.I32) {
            Medal_remains = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 36:
          if (field.Type == TType.I32) {
            Morale = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 37:
          if (field.Type == TType.I32) {
            Morale_cool = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 38:
          if (field.Type == TType.I32) {
            Morale_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 39:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 40:
          if (field.Type == TType.I32) {
            // Field 40 is read as a plain I32; no unit or conversion is applied on reading.
            Next_legion_matching_starts_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 41:
          if (field.Type == TType.I32) {
            Next_ranking_starts_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 42:
          if (field.Type == TType.I32) {
            Next_season_starts_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 43:
          if (field.Type == TType.I32) {
            Next_turn_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 44:
          if (field.Type == TType.I32) {
            Peace_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 45:
          if (field.Type == TType.I32) {
            Prison_cell_base_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 46:
          if (field.Type == TType.I32) {
            Rank = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 47:
          if (field.Type == TType.I32) {
            Rank_delta = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 48:
          if (field.Type == TType.I32) {
            Recommend_get_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 49:
          if (field.Type == TType.I32) {
            Rune = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 50:
          if (field.Type == TType.I32) {
            Season_seq = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 51:
          if (field.Type == TType.I64) {
            // Fields 51 and 52 expect I64. An I32 header for them is skipped, not widened, leaving
            // the long untouched.
            Supply_max = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 52:
          if (field.Type == TType.I64) {
            Supply_remains = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 53:
          if (field.Type == TType.List) {
            {
              // Tactics is replaced and refilled exactly like Boosters, with each entry read as a
              // MsgTacticBooster.
              Tactics = new List<MsgTacticBooster>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgTacticBooster _elem15;
                _elem15 = new MsgTacticBooster();
                _elem15.Read(iprot);
                Tactics.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 54:
          if (field.Type == TType.I32) {
            Villains_fame = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 55:
          if (field.Type == TType.I32) {
            Villains_fame_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 56:
          if (field.Type == TType.I32) {
            // Villains_level, ID 56, is read only from an I32 header.
            Villains_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 57:
          if (field.Type == TType.String) {
            Vip_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 58:
          if (field.Type == TType.I32) {
            Vip_point = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 59:
          if (field.Type == TType.Struct) {
            // A new MsgVipPrices is created for each field 59 seen, so a repeated field 59 in one
            // stream replaces the first one read.
            Vip_prices = new MsgVipPrices();
            Vip_prices.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 60:
          if (field.Type == TType.List) {
            {
              // Each list entry is read with ReadString; no nested struct reads occur for field
              // 60.
              Unlocked_buttons = new List<string>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                string _elem18;
                _elem18 = iprot.ReadString();
                Unlocked_buttons.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 61:
          if (field.Type == TType.I32) {
            // Field 61 is the highest ID this reader knows.
            Villains_fame_best = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // IDs outside 1 to 61 are skipped, so a stream carrying extra fields still reads through
          // to its stop marker.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called for every field that reached the switch, whether its value was read or skipped.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the struct to a Thrift stream in ascending field ID order. Int, long and bool fields
  /// are written whenever their flag is raised; string, struct and list fields also need a non-null
  /// value. The output always ends with a stop marker, which is what ends the loop in
  /// Read(TProtocol).
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLord");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field. Name, Type and ID are all overwritten before each
    // WriteFieldBegin, so none of them carries over.
    TField field = new TField();
    // Value-type fields check only the flag, so a flagged 0 is written, while a cleared flag
    // suppresses any value.
    if (__isset.action_point) {
      field.Name = "action_point";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Action_point);
      oprot.WriteFieldEnd();
    }
    // Example: after Action_point_max = 100 only, this block emits ID 2, I32, value 100, and the
    // blocks for IDs 1 and 3 emit nothing.
    if (__isset.action_point_max) {
      field.Name = "action_point_max";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Action_point_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.action_point_recovers_in) {
      field.Name = "action_point_recovers_in";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Action_point_recovers_in);
      oprot.WriteFieldEnd();
    }
    // Reference fields need both a raised flag and a non-null value, so a flagged null Alert is
    // left out without any error.
    if (Alert != null && __isset.alert) {
      field.Name = "alert";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Alert.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Arena_win_count is field 5, written as I32 whenever flagged.
    if (__isset.arena_win_count) {
      field.Name = "arena_win_count";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Arena_win_count);
      oprot.WriteFieldEnd();
    }
    if (Boosters != null && __isset.boosters) {
      field.Name = "boosters";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // The list header takes Boosters.Count and the Struct element type; exactly that many
        // elements follow.
        oprot.WriteListBegin(new TList(TType.Struct, Boosters.Count));
        foreach (MsgBooster _iter19 in Boosters)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // A flagged false is written as Bool field 7 with the value false.
    if (__isset.can_disarm_with_lp) {
      field.Name = "can_disarm_with_lp";
      field.Type = TType.Bool;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Can_disarm_with_lp);
      oprot.WriteFieldEnd();
    }
    // Strings pass the same two checks as structs before WriteString.
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (__isset.equip_count) {
      field.Name = "equip_count";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Equip_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.equip_count_max) {
      field.Name = "equip_count_max";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Equip_count_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.fame) {
      field.Name = "fame";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Fame);
      oprot.WriteFieldEnd();
    }
    if (__isset.fame_max) {
      field.Name = "fame_max";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Fame_max);
      oprot.WriteFieldEnd();
    }
    // An empty Family_name passes the null check and is written as a zero-length string.
    if (Family_name != null && __isset.family_name) {
      field.Name = "family_name";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Family_name);
      oprot.WriteFieldEnd();
    }
    if (__isset.food) {
      field.Name = "food";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Food);
      oprot.WriteFieldEnd();
    }
    if (__isset.food_max) {
      field.Name = "food_max";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Food_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.gold) {
      field.Name = "gold";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.gold_max) {
      field.Name = "gold_max";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Gold_max);
      oprot.WriteFieldEnd();
    }
    // Has_recommender, field 19, is sent whenever flagged, true or false.
    if (__isset.has_recommender) {
      field.Name = "has_recommender";
      field.Type = TType.Bool;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_recommender);
      oprot.WriteFieldEnd();
    }
    if (Head_hero_id != null && __isset.head_hero_id) {
      field.Name = "head_hero_id";
      field.Type = TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Head_hero_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.hero_rented_count) {
      field.Name = "hero_rented_count";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hero_rented_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.heroes_count_max) {
      field.Name = "heroes_count_max";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Heroes_count_max);
      oprot.WriteFieldEnd();
    }
    // Id, field 23, needs both checks like every other string field.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_leader) {
      field.Name = "is_leader";
      field.Type = TType.Bool;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_leader);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_peace_mode) {
      field.Name = "is_peace_mode";
      field.Type = TType.Bool;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_peace_mode);
      oprot.WriteFieldEnd();
    }
    if (League != null && __isset.league) {
      field.Name = "league";
      field.Type = TType.String;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(League);
      oprot.WriteFieldEnd();
    }
    if (__isset.league_rewarded) {
      field.Name = "league_rewarded";
      field.Type = TType.I32;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(League_rewarded);
      oprot.WriteFieldEnd();
    }
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 28;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.legion_move_cool) {
      field.Name = "legion_move_cool";
      field.Type = TType.I32;
      field.ID = 29;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Legion_move_cool);
      oprot.WriteFieldEnd();
    }
    if (__isset.legionz_point) {
      field.Name = "legionz_point";
      field.Type = TType.I32;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Legionz_point);
      oprot.WriteFieldEnd();
    }
    // Level goes out as I32 field 31 whenever flagged, including a level of 0.
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.medal_coin) {
      field.Name = "medal_coin";
      field.Type = TType.I32;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Medal_coin);
      oprot.WriteFieldEnd();
    }
    if (__isset.medal_pvp) {
      field.Name = "medal_pvp";
      field.Type = TType.I32;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Medal_pvp);
      oprot.WriteFieldEnd();
    }
    if (__isset.medal_raid) {
      field.Name = "medal_raid";
      field.Type = TType.I32;
      field.ID = 34;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Medal_raid);
      oprot.WriteFieldEnd();
    }
    if (__isset.medal_remains) {
      field.Name = "medal_remains";
      field.Type = TType.I32;
      field.ID = 35;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Medal_remains);
      oprot.WriteFieldEnd();
    }
    if (__isset.morale) {
      field.Name = "morale";
      field.Type = TType.I32;
      field.ID = 36;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Morale);
      oprot.WriteFieldEnd();
    }
    if (__isset.morale_cool) {
      field.Name = "morale_cool";
      field.Type = TType.I32;
      field.ID = 37;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Morale_cool);
      oprot.WriteFieldEnd();
    }
    if (__isset.morale_max) {
      field.Name = "morale_max";
      field.Type = TType.I32;
      field.ID = 38;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Morale_max);
      oprot.WriteFieldEnd();
    }
    // Name, field 39, is omitted when null even if its flag is raised.
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 39;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.next_legion_matching_starts_in) {
      field.Name = "next_legion_matching_starts_in";
      field.Type = TType.I32;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Next_legion_matching_starts_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.next_ranking_starts_in) {
      field.Name = "next_ranking_starts_in";
      field.Type = TType.I32;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Next_ranking_starts_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.next_season_starts_in) {
      field.Name = "next_season_starts_in";
      field.Type = TType.I32;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Next_season_starts_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.next_turn_in) {
      field.Name = "next_turn_in";
      field.Type = TType.I32;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Next_turn_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.peace_expires_in) {
      field.Name = "peace_expires_in";
      field.Type = TType.I32;
      field.ID = 44;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Peace_expires_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.prison_cell_base_count) {
      field.Name = "prison_cell_base_count";
      field.Type = TType.I32;
      field.ID = 45;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Prison_cell_base_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.rank) {
      field.Name = "rank";
      field.Type = TType.I32;
      field.ID = 46;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank);
      oprot.WriteFieldEnd();
    }
    if (__isset.rank_delta) {
      field.Name = "rank_delta";
      field.Type = TType.I32;
      field.ID = 47;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank_delta);
      oprot.WriteFieldEnd();
    }
    if (__isset.recommend_get_count) {
      field.Name = "recommend_get_count";
      field.Type = TType.I32;
      field.ID = 48;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Recommend_get_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.rune) {
      field.Name = "rune";
      field.Type = TType.I32;
      field.ID = 49;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rune);
      oprot.WriteFieldEnd();
    }
    if (__isset.season_seq) {
      field.Name = "season_seq";
      field.Type = TType.I32;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Season_seq);
      oprot.WriteFieldEnd();
    }
    // The two long fields go out with WriteI64 under type I64, matching what the reader checks for
    // IDs 51 and 52.
    if (__isset.supply_max) {
      field.Name = "supply_max";
      field.Type = TType.I64;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Supply_max);
      oprot.WriteFieldEnd();
    }
    // Supply_remains, field 52, follows the same I64 path as Supply_max.
    if (__isset.supply_remains) {
      field.Name = "supply_remains";
      field.Type = TType.I64;
      field.ID = 52;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Supply_remains);
      oprot.WriteFieldEnd();
    }
    // Same list framing as Boosters, here with MsgTacticBooster elements.
    if (Tactics != null && __isset.tactics) {
      field.Name = "tactics";
      field.Type = TType.List;
      field.ID = 53;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Tactics.Count));
        foreach (MsgTacticBooster _iter20 in Tactics)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.villains_fame) {
      field.Name = "villains_fame";
      field.Type = TType.I32;
      field.ID = 54;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Villains_fame);
      oprot.WriteFieldEnd();
    }
    if (__isset.villains_fame_max) {
      field.Name = "villains_fame_max";
      field.Type = TType.I32;
      field.ID = 55;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Villains_fame_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.villains_level) {
      field.Name = "villains_level";
      field.Type = TType.I32;
      field.ID = 56;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Villains_level);
      oprot.WriteFieldEnd();
    }
    // Vip_id, field 57, is the last string field written.
    if (Vip_id != null && __isset.vip_id) {
      field.Name = "vip_id";
      field.Type = TType.String;
      field.ID = 57;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Vip_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.vip_point) {
      field.Name = "vip_point";
      field.Type = TType.I32;
      field.ID = 58;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Vip_point);
      oprot.WriteFieldEnd();
    }
    // Vip_prices writes its own nested fields and stop marker inside field 59.
    if (Vip_prices != null && __isset.vip_prices) {
      field.Name = "vip_prices";
      field.Type = TType.Struct;
      field.ID = 59;
      oprot.WriteFieldBegin(field);
      Vip_prices.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Unlocked_buttons != null && __isset.unlocked_buttons) {
      field.Name = "unlocked_buttons";
      field.Type = TType.List;
      field.ID = 60;
      oprot.WriteFieldBegin(field);
      {
        // This header uses String as the element type, and each entry is written with WriteString.
        oprot.WriteListBegin(new TList(TType.String, Unlocked_buttons.Count));
        foreach (string _iter21 in Unlocked_buttons)
        {
          oprot.WriteString(_iter21);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Field 61 is written last, just before the stop marker.
    if (__isset.villains_fame_best) {
      field.Name = "villains_fame_best";
      field.Type = TType.I32;
      field.ID = 61;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Villains_fame_best);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what Read(TProtocol) waits for; without it the reader would keep reading
    // field headers.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line debug string listing every property in declaration order regardless of
  /// flags, so unset ints show as 0 and unset strings and structs show nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLord(");
    __sb.Append("Action_point: ");
    // Example: a lord with only Action_point = 5 and Level = 3 set starts "MsgLord(Action_point:
    // 5,Action_point_max: 0," and still lists all the other fields.
    __sb.Append(Action_point);
    __sb.Append(",Action_point_max: ");
    __sb.Append(Action_point_max);
    __sb.Append(",Action_point_recovers_in: ");
    __sb.Append(Action_point_recovers_in);
    __sb.Append(",Alert: ");
    // Alert goes through the nested struct's own ToString; a null Alert leaves the text between
    // "Alert: " and the next comma empty.
    __sb.Append(Alert);
    __sb.Append(",Arena_win_count: ");
    __sb.Append(Arena_win_count);
    __sb.Append(",Boosters: ");
    // List<T> keeps the default ToString, so Boosters, Tactics and Unlocked_buttons print a type
    // name instead of their contents.
    __sb.Append(Boosters);
    __sb.Append(",Can_disarm_with_lp: ");
    // Bool values print as True or False.
    __sb.Append(Can_disarm_with_lp);
    __sb.Append(",Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Equip_count: ");
    __sb.Append(Equip_count);
    __sb.Append(",Equip_count_max: ");
    __sb.Append(Equip_count_max);
    __sb.Append(",Fame: ");
    __sb.Append(Fame);
    __sb.Append(",Fame_max: ");
    __sb.Append(Fame_max);
    __sb.Append(",Family_name: ");
    __sb.Append(Family_name);
    __sb.Append(",Food: ");
    __sb.Append(Food);
    __sb.Append(",Food_max: ");
    __sb.Append(Food_max);
    __sb.Append(",Gold: ");
    __sb.Append(Gold);
    __sb.Append(",Gold_max: ");
    __sb.Append(Gold_max);
    __sb.Append(",Has_recommender: ");
    __sb.Append(Has_recommender);
    __sb.Append(",Head_hero_id: ");
    __sb.Append(Head_hero_id);
    __sb.Append(",Hero_rented_count: ");
    __sb.Append(Hero_rented_count);
    __sb.Append(",Heroes_count_max: ");
    __sb.Append(Heroes_count_max);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Is_leader: ");
    __sb.Append(Is_leader);
    __sb.Append(",Is_peace_mode: ");
    __sb.Append(Is_peace_mode);
    __sb.Append(",League: ");
    __sb.Append(League);
    __sb.Append(",League_rewarded: ");
    __sb.Append(League_rewarded);
    __sb.Append(",Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Legion_move_cool: ");
    __sb.Append(Legion_move_cool);
    __sb.Append(",Legionz_point: ");
    __sb.Append(Legionz_point);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Medal_coin: ");
    __sb.Append(Medal_coin);
    __sb.Append(",Medal_pvp: ");
    __sb.Append(Medal_pvp);
    __sb.Append(",Medal_raid: ");
    __sb.Append(Medal_raid);
    __sb.Append(",Medal_remains: ");
    __sb.Append(Medal_remains);
    __sb.Append(",Morale: ");
    __sb.Append(Morale);
    __sb.Append(",Morale_cool: ");
    __sb.Append(Morale_cool);
    __sb.Append(",Morale_max: ");
    __sb.Append(Morale_max);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Next_legion_matching_starts_in: ");
    __sb.Append(Next_legion_matching_starts_in);
    __sb.Append(",Next_ranking_starts_in: ");
    __sb.Append(Next_ranking_starts_in);
    __sb.Append(",Next_season_starts_in: ");
    __sb.Append(Next_season_starts_in);
    __sb.Append(",Next_turn_in: ");
    __sb.Append(Next_turn_in);
    __sb.Append(",Peace_expires_in: ");
    __sb.Append(Peace_expires_in);
    __sb.Append(",Prison_cell_base_count: ");
    __sb.Append(Prison_cell_base_count);
    __sb.Append(",Rank: ");
    __sb.Append(Rank);
    __sb.Append(",Rank_delta: ");
    __sb.Append(Rank_delta);
    __sb.Append(",Recommend_get_count: ");
    __sb.Append(Recommend_get_count);
    __sb.Append(",Rune: ");
    __sb.Append(Rune);
    __sb.Append(",Season_seq: ");
    __sb.Append(Season_seq);
    __sb.Append(",Supply_max: ");
    // Supply_max and Supply_remains print as plain longs with no formatting.
    __sb.Append(Supply_max);
    __sb.Append(",Supply_remains: ");
    __sb.Append(Supply_remains);
    __sb.Append(",Tactics: ");
    __sb.Append(Tactics);
    __sb.Append(",Villains_fame: ");
    __sb.Append(Villains_fame);
    __sb.Append(",Villains_fame_max: ");
    __sb.Append(Villains_fame_max);
    __sb.Append(",Villains_level: ");
    __sb.Append(Villains_level);
    __sb.Append(",Vip_id: ");
    __sb.Append(Vip_id);
    __sb.Append(",Vip_point: ");
    __sb.Append(Vip_point);
    __sb.Append(",Vip_prices: ");
    __sb.Append(Vip_prices);
    __sb.Append(",Unlocked_buttons: ");
    __sb.Append(Unlocked_buttons);
    __sb.Append(",Villains_fame_best: ");
    __sb.Append(Villains_fame_best);
    // Closes the parenthesis opened by the StringBuilder's initial text.
    __sb.Append(")");
    return __sb.ToString();
  }

}
