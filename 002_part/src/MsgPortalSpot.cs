/*
 * Holds the state of one portal spot as 34 optional fields and converts it between objects and two
 * encodings: a Thrift protocol stream and a LitJson tree. Every property setter raises a matching
 * flag in the __isset struct. Both Read methods fill fields through those setters, and Write
 * checks the flags so that only assigned fields are written. Each field has a fixed ID from 1 to
 * 34, used as the Thrift field ID and, in schema mode, as the JSON key, so the two readers and the
 * writer must stay in step. Neither reader clears earlier values, so reading into an instance that
 * already holds data merges the two.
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
/// Serializable lets runtime serializers copy the whole object, __isset flags included. TBase ties
/// the type to Thrift's read and write contract, which Read(TProtocol) and Write fulfil.
/// </summary>
[Serializable]
public class MsgPortalSpot : TBase
{
  /// <summary>
  /// Backing store for the properties below. The defaults (false, 0, null) look the same as real
  /// data, so whether a field is present is tracked in __isset rather than inferred from its value.
  /// </summary>
  private bool _can_harvest;
  /// <summary>
  /// String fields start as null, and Write omits a null string even when its flag is set.
  /// </summary>
  private string _conqueror;
  private int _conqueror_level;
  private int _conquested_at;
  private string _desc;
  private string _effect;
  private int _food;
  private int _gold;
  private string _id;
  private bool _is_defeated;
  private bool _is_deployed;
  private bool _is_empty_neutral;
  private bool _is_friendly;
  private bool _is_negotiated;
  private bool _is_passable;
  private bool _is_peace;
  private bool _is_productive;
  private bool _is_traded;
  private string _legion_id;
  private string _legion_name;
  private int _level;
  private string _lord_id;
  private int _medal;
  private string _name;
  private int _need_morale;
  private int _negotiate_ends_in;
  private string _occupied_hero_card_id;
  private int _peace_ends_in;
  private int _production_time;
  private int _trap_level;
  private string _type_spot;
  private int _wall_durability;
  private int _wall_durability_max;
  private int _wall_level;

  public MsgPortalSpot() {
  }

  /// <summary>
  /// Each setter stores the value and raises the matching __isset flag, so any assignment, even of
  /// false, 0 or null, counts as present. Example: Can_harvest = false makes Write emit field 1 as
  /// Bool false instead of leaving it out.
  /// </summary>
  public bool Can_harvest
  {
    get
    {
      return _can_harvest;
    }
    set
    {
      __isset.can_harvest = true;
      this._can_harvest = value;
    }
  }

  /// <summary>
  /// Wire field 2, String. Setting it to null still raises the flag, but Write tests for null first
  /// and omits the field, so a null conqueror is never sent.
  /// </summary>
  public string Conqueror
  {
    get
    {
      return _conqueror;
    }
    set
    {
      __isset.conqueror = true;
      this._conqueror = value;
    }
  }

  /// <summary>
  /// Wire field 3, I32. It is read from JSON key "3" in schema mode or "conqueror_level" otherwise.
  /// </summary>
  public int Conqueror_level
  {
    get
    {
      return _conqueror_level;
    }
    set
    {
      __isset.conqueror_level = true;
      this._conqueror_level = value;
    }
  }

  /// <summary>
  /// Wire field 4, I32. The code gives the number no unit and only passes it through unchanged.
  /// </summary>
  public int Conquested_at
  {
    get
    {
      return _conquested_at;
    }
    set
    {
      __isset.conquested_at = true;
      this._conquested_at = value;
    }
  }

  /// <summary>
  /// Wire field 5, String; omitted by Write when null.
  /// </summary>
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
  /// Wire field 6, String; same null rule as the other strings.
  /// </summary>
  public string Effect
  {
    get
    {
      return _effect;
    }
    set
    {
      __isset.effect = true;
      this._effect = value;
    }
  }

  /// <summary>
  /// Food and Gold are fields 7 and 8, both I32. No range check is made, so a negative number
  /// round-trips unchanged.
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

  /// <summary>
  /// Id is field 9. Like every string field, it must be non-null as well as flagged for Write to
  /// send it.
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
  /// The Is_ properties take the consecutive IDs 10 to 18, all Bool on the wire. A bool can only be
  /// absent through its __isset flag, because false is a real value.
  /// </summary>
  public bool Is_defeated
  {
    get
    {
      return _is_defeated;
    }
    set
    {
      __isset.is_defeated = true;
      this._is_defeated = value;
    }
  }

  public bool Is_deployed
  {
    get
    {
      return _is_deployed;
    }
    set
    {
      __isset.is_deployed = true;
      this._is_deployed = value;
    }
  }

  /// <summary>
  /// Field 12, Bool; the flag, not the value, decides whether it is written.
  /// </summary>
  public bool Is_empty_neutral
  {
    get
    {
      return _is_empty_neutral;
    }
    set
    {
      __isset.is_empty_neutral = true;
      this._is_empty_neutral = value;
    }
  }

  public bool Is_friendly
  {
    get
    {
      return _is_friendly;
    }
    set
    {
      __isset.is_friendly = true;
      this._is_friendly = value;
    }
  }

  /// <summary>
  /// Field 14, Bool.
  /// </summary>
  public bool Is_negotiated
  {
    get
    {
      return _is_negotiated;
    }
    set
    {
      __isset.is_negotiated = true;
      this._is_negotiated = value;
    }
  }

  public bool Is_passable
  {
    get
    {
      return _is_passable;
    }
    set
    {
      __isset.is_passable = true;
      this._is_passable = value;
    }
  }

  /// <summary>
  /// Field 16, Bool.
  /// </summary>
  public bool Is_peace
  {
    get
    {
      return _is_peace;
    }
    set
    {
      __isset.is_peace = true;
      this._is_peace = value;
    }
  }

  public bool Is_productive
  {
    get
    {
      return _is_productive;
    }
    set
    {
      __isset.is_productive = true;
      this._is_productive = value;
    }
  }

  /// <summary>
  /// Field 18, the last of the Bool run.
  /// </summary>
  public bool Is_traded
  {
    get
    {
      return _is_traded;
    }
    set
    {
      __isset.is_traded = true;
      this._is_traded = value;
    }
  }

  /// <summary>
  /// Legion_id and Legion_name, fields 19 and 20, are set independently; nothing here requires both
  /// to be present together.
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

  public string Legion_name
  {
    get
    {
      return _legion_name;
    }
    set
    {
      __isset.legion_name = true;
      this._legion_name = value;
    }
  }

  /// <summary>
  /// Level is field 21, I32, and is separate from Conqueror_level, Trap_level and Wall_level.
  /// </summary>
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
  /// Lord_id is field 22, String.
  /// </summary>
  public string Lord_id
  {
    get
    {
      return _lord_id;
    }
    set
    {
      __isset.lord_id = true;
      this._lord_id = value;
    }
  }

  /// <summary>
  /// Medal is field 23, I32.
  /// </summary>
  public int Medal
  {
    get
    {
      return _medal;
    }
    set
    {
      __isset.medal = true;
      this._medal = value;
    }
  }

  /// <summary>
  /// Name is field 24, String; ToString prints it empty when null.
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
  /// Need_morale is field 25, I32, stored with no bounds check.
  /// </summary>
  public int Need_morale
  {
    get
    {
      return _need_morale;
    }
    set
    {
      __isset.need_morale = true;
      this._need_morale = value;
    }
  }

  /// <summary>
  /// Field 26, I32; the value is kept as received and does not count down on its own.
  /// </summary>
  public int Negotiate_ends_in
  {
    get
    {
      return _negotiate_ends_in;
    }
    set
    {
      __isset.negotiate_ends_in = true;
      this._negotiate_ends_in = value;
    }
  }

  /// <summary>
  /// Field 27, String; omitted by Write when null.
  /// </summary>
  public string Occupied_hero_card_id
  {
    get
    {
      return _occupied_hero_card_id;
    }
    set
    {
      __isset.occupied_hero_card_id = true;
      this._occupied_hero_card_id = value;
    }
  }

  /// <summary>
  /// Field 28, I32; like field 26, it is a plain stored number.
  /// </summary>
  public int Peace_ends_in
  {
    get
    {
      return _peace_ends_in;
    }
    set
    {
      __isset.peace_ends_in = true;
      this._peace_ends_in = value;
    }
  }

  /// <summary>
  /// Field 29, I32.
  /// </summary>
  public int Production_time
  {
    get
    {
      return _production_time;
    }
    set
    {
      __isset.production_time = true;
      this._production_time = value;
    }
  }

  /// <summary>
  /// Field 30, I32.
  /// </summary>
  public int Trap_level
  {
    get
    {
      return _trap_level;
    }
    set
    {
      __isset.trap_level = true;
      this._trap_level = value;
    }
  }

  /// <summary>
  /// Field 31, String; the text is stored as given and not checked against any fixed set.
  /// </summary>
  public string Type_spot
  {
    get
    {
      return _type_spot;
    }
    set
    {
      __isset.type_spot = true;
      this._type_spot = value;
    }
  }

  /// <summary>
  /// Wall_durability and Wall_durability_max, fields 32 and 33, are stored independently; nothing
  /// here keeps the first at or below the second.
  /// </summary>
  public int Wall_durability
  {
    get
    {
      return _wall_durability;
    }
    set
    {
      __isset.wall_durability = true;
      this._wall_durability = value;
    }
  }

  public int Wall_durability_max
  {
    get
    {
      return _wall_durability_max;
    }
    set
    {
      __isset.wall_durability_max = true;
      this._wall_durability_max = value;
    }
  }

  /// <summary>
  /// Field 34, the highest ID, written last by Write.
  /// </summary>
  public int Wall_level
  {
    get
    {
      return _wall_level;
    }
    set
    {
      __isset.wall_level = true;
      this._wall_level = value;
    }
  }

  /// <summary>
  /// Records which fields have been assigned. It is a public mutable struct field, so clearing a
  /// flag directly (spot.__isset.gold = false) makes Write omit that field while its value stays in
  /// place.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool can_harvest;
    public bool conqueror;
    public bool conqueror_level;
    public bool conquested_at;
    public bool desc;
    public bool effect;
    public bool food;
    public bool gold;
    public bool id;
    public bool is_defeated;
    public bool is_deployed;
    public bool is_empty_neutral;
    public bool is_friendly;
    public bool is_negotiated;
    public bool is_passable;
    public bool is_peace;
    public bool is_productive;
    public bool is_traded;
    public bool legion_id;
    public bool legion_name;
    public bool level;
    public bool lord_id;
    public bool medal;
    public bool name;
    public bool need_morale;
    public bool negotiate_ends_in;
    public bool occupied_hero_card_id;
    public bool peace_ends_in;
    public bool production_time;
    public bool trap_level;
    public bool type_spot;
    public bool wall_durability;
    public bool wall_durability_max;
    public bool wall_level;
  }

  /// <summary>
  /// Fills fields from a LitJson object. use_schema chooses the key style: true looks up each field
  /// under its numeric ID as a string, false under its snake_case name. Example: with use_schema
  /// true, gold is read from key "8"; with false, from "gold". Only lookups that return a non-null
  /// value are applied, so fields missing from the JSON keep their earlier values.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    // The key is chosen field by field. Both choices must match the ID and name that Write and
    // Read(TProtocol) use for the same field.
    string key_can_harvest = null;
    if (use_schema) {
      key_can_harvest = "1";
    }else {
      key_can_harvest = "can_harvest";
    }
    // A null lookup leaves both the value and the flag untouched. The explicit cast uses
    // JsonData's conversion operators, so the node must already hold the matching kind, here a
    // boolean.
    if (_value[key_can_harvest] != null) {
      this.__isset.can_harvest = true;
      Can_harvest = (bool)_value[key_can_harvest];
    }
    string key_conqueror = null;
    if (use_schema) {
      key_conqueror = "2";
    }else {
      key_conqueror = "conqueror";
    }
    if (_value[key_conqueror] != null) {
      this.__isset.conqueror = true;
      // String fields are cast straight from the node, and the setter then raises the flag again.
      Conqueror = (string)_value[key_conqueror];
    }
    string key_conqueror_level = null;
    if (use_schema) {
      key_conqueror_level = "3";
    }else {
      key_conqueror_level = "conqueror_level";
    }
    if (_value[key_conqueror_level] != null) {
      this.__isset.conqueror_level = true;
      // The int cast yields a 32-bit value, matching the I32 type Write uses for this field.
      Conqueror_level = (int)_value[key_conqueror_level];
    }
    string key_conquested_at = null;
    if (use_schema) {
      key_conquested_at = "4";
    }else {
      key_conquested_at = "conquested_at";
    }
    if (_value[key_conquested_at] != null) {
      this.__isset.conquested_at = true;
      Conquested_at = (int)_value[key_conquested_at];
    }
    string key_desc = null;
    if (use_schema) {
      key_desc = "5";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_effect = null;
    if (use_schema) {
      key_effect = "6";
    }else {
      key_effect = "effect";
    }
    if (_value[key_effect] != null) {
      this.__isset.effect = true;
      Effect = (string)_value[key_effect];
    }
    string key_food = null;
    if (use_schema) {
      key_food = "7";
    }else {
      key_food = "food";
    }
    if (_value[key_food] != null) {
      this.__isset.food = true;
      Food = (int)_value[key_food];
    }
    string key_gold = null;
    if (use_schema) {
      key_gold = "8";
    }else {
      key_gold = "gold";
    }
    if (_value[key_gold] != null) {
      this.__isset.gold = true;
      Gold = (int)_value[key_gold];
    }
    // Id uses key "9" or "id".
    string key_id = null;
    if (use_schema) {
      key_id = "9";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    // From here to key "18", the Is_ booleans follow in ID order, the same order as
    // Read(TProtocol) and Write.
    string key_is_defeated = null;
    if (use_schema) {
      key_is_defeated = "10";
    }else {
      key_is_defeated = "is_defeated";
    }
    if (_value[key_is_defeated] != null) {
      this.__isset.is_defeated = true;
      Is_defeated = (bool)_value[key_is_defeated];
    }
    string key_is_deployed = null;
    if (use_schema) {
      key_is_deployed = "11";
    }else {
      key_is_deployed = "is_deployed";
    }
    if (_value[key_is_deployed] != null) {
      this.__isset.is_deployed = true;
      Is_deployed = (bool)_value[key_is_deployed];
    }
    string key_is_empty_neutral = null;
    if (use_schema) {
      key_is_empty_neutral = "12";
    }else {
      key_is_empty_neutral = "is_empty_neutral";
    }
    if (_value[key_is_empty_neutral] != null) {
      this.__isset.is_empty_neutral = true;
      Is_empty_neutral = (bool)_value[key_is_empty_neutral];
    }
    string key_is_friendly = null;
    if (use_schema) {
      key_is_friendly = "13";
    }else {
      key_is_friendly = "is_friendly";
    }
    if (_value[key_is_friendly] != null) {
      this.__isset.is_friendly = true;
      Is_friendly = (bool)_value[key_is_friendly];
    }
    string key_is_negotiated = null;
    if (use_schema) {
      key_is_negotiated = "14";
    }else {
      key_is_negotiated = "is_negotiated";
    }
    if (_value[key_is_negotiated] != null) {
      this.__isset.is_negotiated = true;
      Is_negotiated = (bool)_value[key_is_negotiated];
    }
    string key_is_passable = null;
    if (use_schema) {
      key_is_passable = "15";
    }else {
      key_is_passable = "is_passable";
    }
    if (_value[key_is_passable] != null) {
      this.__isset.is_passable = true;
      Is_passable = (bool)_value[key_is_passable];
    }
    string key_is_peace = null;
    if (use_schema) {
      key_is_peace = "16";
    }else {
      key_is_peace = "is_peace";
    }
    if (_value[key_is_peace] != null) {
      this.__isset.is_peace = true;
      Is_peace = (bool)_value[key_is_peace];
    }
    string key_is_productive = null;
    if (use_schema) {
      key_is_productive = "17";
    }else {
      key_is_productive = "is_productive";
    }
    if (_value[key_is_productive] != null) {
      this.__isset.is_productive = true;
      Is_productive = (bool)_value[key_is_productive];
    }
    string key_is_traded = null;
    if (use_schema) {
      key_is_traded = "18";
    }else {
      key_is_traded = "is_traded";
    }
    if (_value[key_is_traded] != null) {
      this.__isset.is_traded = true;
      Is_traded = (bool)_value[key_is_traded];
    }
    string key_legion_id = null;
    if (use_schema) {
      key_legion_id = "19";
    }else {
      key_legion_id = "legion_id";
    }
    if (_value[key_legion_id] != null) {
      this.__isset.legion_id = true;
      Legion_id = (string)_value[key_legion_id];
    }
    string key_legion_name = null;
    if (use_schema) {
      key_legion_name = "20";
    }else {
      key_legion_name = "legion_name";
    }
    if (_value[key_legion_name] != null) {
      this.__isset.legion_name = true;
      Legion_name = (string)_value[key_legion_name];
    }
    // Key "21" or "level".
    string key_level = null;
    if (use_schema) {
      key_level = "21";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_lord_id = null;
    if (use_schema) {
      key_lord_id = "22";
    }else {
      key_lord_id = "lord_id";
    }
    if (_value[key_lord_id] != null) {
      this.__isset.lord_id = true;
      Lord_id = (string)_value[key_lord_id];
    }
    string key_medal = null;
    if (use_schema) {
      key_medal = "23";
    }else {
      key_medal = "medal";
    }
    if (_value[key_medal] != null) {
      this.__isset.medal = true;
      Medal = (int)_value[key_medal];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "24";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_need_morale = null;
    if (use_schema) {
      key_need_morale = "25";
    }else {
      key_need_morale = "need_morale";
    }
    if (_value[key_need_morale] != null) {
      this.__isset.need_morale = true;
      Need_morale = (int)_value[key_need_morale];
    }
    string key_negotiate_ends_in = null;
    if (use_schema) {
      key_negotiate_ends_in = "26";
    }else {
      key_negotiate_ends_in = "negotiate_ends_in";
    }
    if (_value[key_negotiate_ends_in] != null) {
      this.__isset.negotiate_ends_in = true;
      Negotiate_ends_in = (int)_value[key_negotiate_ends_in];
    }
    // Key "27" or "occupied_hero_card_id"; a string, so a null JSON value leaves it unset.
    string key_occupied_hero_card_id = null;
    if (use_schema) {
      key_occupied_hero_card_id = "27";
    }else {
      key_occupied_hero_card_id = "occupied_hero_card_id";
    }
    if (_value[key_occupied_hero_card_id] != null) {
      this.__isset.occupied_hero_card_id = true;
      Occupied_hero_card_id = (string)_value[key_occupied_hero_card_id];
    }
    string key_peace_ends_in = null;
    if (use_schema) {
      key_peace_ends_in = "28";
    }else {
      key_peace_ends_in = "peace_ends_in";
    }
    if (_value[key_peace_ends_in] != null) {
      this.__isset.peace_ends_in = true;
      Peace_ends_in = (int)_value[key_peace_ends_in];
    }
    string key_production_time = null;
    if (use_schema) {
      key_production_time = "29";
    }else {
      key_production_time = "production_time";
    }
    if (_value[key_production_time] != null) {
      this.__isset.production_time = true;
      Production_time = (int)_value[key_production_time];
    }
    string key_trap_level = null;
    if (use_schema) {
      key_trap_level = "30";
    }else {
      key_trap_level = "trap_level";
    }
    if (_value[key_trap_level] != null) {
      this.__isset.trap_level = true;
      Trap_level = (int)_value[key_trap_level];
    }
    string key_type_spot = null;
    if (use_schema) {
      key_type_spot = "31";
    }else {
      key_type_spot = "type_spot";
    }
    if (_value[key_type_spot] != null) {
      this.__isset.type_spot = true;
      Type_spot = (string)_value[key_type_spot];
    }
    string key_wall_durability = null;
    if (use_schema) {
      key_wall_durability = "32";
    }else {
      key_wall_durability = "wall_durability";
    }
    if (_value[key_wall_durability] != null) {
      this.__isset.wall_durability = true;
      Wall_durability = (int)_value[key_wall_durability];
    }
    // Key "33"; wall_durability_max is read separately from wall_durability, so either can be
    // present alone.
    string key_wall_durability_max = null;
    if (use_schema) {
      key_wall_durability_max = "33";
    }else {
      key_wall_durability_max = "wall_durability_max";
    }
    if (_value[key_wall_durability_max] != null) {
      this.__isset.wall_durability_max = true;
      Wall_durability_max = (int)_value[key_wall_durability_max];
    }
    // Last lookup, key "34" or "wall_level".
    string key_wall_level = null;
    if (use_schema) {
      key_wall_level = "34";
    }else {
      key_wall_level = "wall_level";
    }
    if (_value[key_wall_level] != null) {
      this.__isset.wall_level = true;
      Wall_level = (int)_value[key_wall_level];
    }
  }

  /// <summary>
  /// Decodes a struct from a Thrift protocol. It begins the struct, then reads fields one at a time
  /// until a Stop marker, dispatching on field ID. A known ID is accepted only with its expected
  /// wire type. A mismatched type or an unknown ID is passed to TProtocolUtil.Skip, which consumes
  /// the value so the stream stays aligned for the next field. Values go through the property
  /// setters, so each decoded field also gets its __isset flag.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // The loop ends only on TType.Stop. Fields may arrive in any order, and a repeated ID
    // overwrites the earlier value.
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Stop has no matching ReadFieldEnd, so the break comes before the switch and before the
      // loop's ReadFieldEnd.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        // Example: ID 1 with type Bool sets Can_harvest. ID 1 arriving as I32 is skipped, leaving
        // Can_harvest and its flag as they were.
        case 1:
          if (field.Type == TType.Bool) {
            Can_harvest = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // String IDs accept only TType.String; the value read here may be an empty string, and
          // Write will send it.
          if (field.Type == TType.String) {
            Conqueror = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // I32 IDs accept only TType.I32, so an I64 or Double sent under this ID is skipped, not
          // narrowed.
          if (field.Type == TType.I32) {
            Conqueror_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Conquested_at = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Effect = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.Bool) {
            Is_defeated = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.Bool) {
            Is_deployed = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.Bool) {
            Is_empty_neutral = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.Bool) {
            Is_friendly = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.Bool) {
            Is_negotiated = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.Bool) {
            Is_passable = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.Bool) {
            Is_peace = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.Bool) {
            Is_productive = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.Bool) {
            Is_traded = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.String) {
            Legion_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.String) {
            Lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.I32) {
            Medal = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.I32) {
            Need_morale = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          if (field.Type == TType.I32) {
            Negotiate_ends_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 27:
          if (field.Type == TType.String) {
            Occupied_hero_card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 28:
          if (field.Type == TType.I32) {
            Peace_ends_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 29:
          if (field.Type == TType.I32) {
            Production_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 30:
          if (field.Type == TType.I32) {
            Trap_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 31:
          if (field.Type == TType.String) {
            Type_spot = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 32:
          if (field.Type == TType.I32) {
            Wall_durability = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 33:
          if (field.Type == TType.I32) {
            Wall_durability_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 34:
          if (field.Type == TType.I32) {
            Wall_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 34 are skipped rather than rejected, so data from a peer that sends
        // extra fields can still be read.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every field except the stop marker, whether it was read or skipped, so begin
      // and end calls stay paired.
      iprot.ReadFieldEnd();
    }
    // Closes the struct opened at the start; fields not seen in the stream keep their previous
    // values and flags.
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Encodes the assigned fields in ascending ID order. Bool and I32 fields are written when their
  /// __isset flag is true; string fields also need a non-null value. A new instance with nothing
  /// assigned therefore writes only the struct begin, a field stop and the struct end.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalSpot");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field. Name, Type and ID are overwritten before each
    // WriteFieldBegin, so all three must be set in every block.
    TField field = new TField();
    // Field 1 is a Bool and needs only its flag; a flagged false is written as false.
    if (__isset.can_harvest) {
      field.Name = "can_harvest";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Can_harvest);
      oprot.WriteFieldEnd();
    }
    // String guard: the value must be non-null and flagged. A Conqueror set to null through its
    // setter has its flag raised but is still left out here.
    if (Conqueror != null && __isset.conqueror) {
      field.Name = "conqueror";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Conqueror);
      oprot.WriteFieldEnd();
    }
    // I32 fields need only their flag, so a flagged 0 is written as 0, not omitted.
    if (__isset.conqueror_level) {
      field.Name = "conqueror_level";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Conqueror_level);
      oprot.WriteFieldEnd();
    }
    if (__isset.conquested_at) {
      field.Name = "conquested_at";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Conquested_at);
      oprot.WriteFieldEnd();
    }
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Effect != null && __isset.effect) {
      field.Name = "effect";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Effect);
      oprot.WriteFieldEnd();
    }
    if (__isset.food) {
      field.Name = "food";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Food);
      oprot.WriteFieldEnd();
    }
    if (__isset.gold) {
      field.Name = "gold";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Gold);
      oprot.WriteFieldEnd();
    }
    // Id is optional on the wire like every other field; an unassigned Id simply produces no field
    // 9.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_defeated) {
      field.Name = "is_defeated";
      field.Type = TType.Bool;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_defeated);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_deployed) {
      field.Name = "is_deployed";
      field.Type = TType.Bool;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_deployed);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_empty_neutral) {
      field.Name = "is_empty_neutral";
      field.Type = TType.Bool;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_empty_neutral);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_friendly) {
      field.Name = "is_friendly";
      field.Type = TType.Bool;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_friendly);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_negotiated) {
      field.Name = "is_negotiated";
      field.Type = TType.Bool;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_negotiated);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_passable) {
      field.Name = "is_passable";
      field.Type = TType.Bool;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_passable);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_peace) {
      field.Name = "is_peace";
      field.Type = TType.Bool;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_peace);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_productive) {
      field.Name = "is_productive";
      field.Type = TType.Bool;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_productive);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_traded) {
      field.Name = "is_traded";
      field.Type = TType.Bool;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_traded);
      oprot.WriteFieldEnd();
    }
    // Legion_id and Legion_name are tested separately, so either can be sent without the other.
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    if (Legion_name != null && __isset.legion_name) {
      field.Name = "legion_name";
      field.Type = TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_name);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (Lord_id != null && __isset.lord_id) {
      field.Name = "lord_id";
      field.Type = TType.String;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.medal) {
      field.Name = "medal";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Medal);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_morale) {
      field.Name = "need_morale";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_morale);
      oprot.WriteFieldEnd();
    }
    if (__isset.negotiate_ends_in) {
      field.Name = "negotiate_ends_in";
      field.Type = TType.I32;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Negotiate_ends_in);
      oprot.WriteFieldEnd();
    }
    if (Occupied_hero_card_id != null && __isset.occupied_hero_card_id) {
      field.Name = "occupied_hero_card_id";
      field.Type = TType.String;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Occupied_hero_card_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.peace_ends_in) {
      field.Name = "peace_ends_in";
      field.Type = TType.I32;
      field.ID = 28;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Peace_ends_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.production_time) {
      field.Name = "production_time";
      field.Type = TType.I32;
      field.ID = 29;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Production_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.trap_level) {
      field.Name = "trap_level";
      field.Type = TType.I32;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Trap_level);
      oprot.WriteFieldEnd();
    }
    // Type_spot follows the same non-null-and-flagged rule as the other strings.
    if (Type_spot != null && __isset.type_spot) {
      field.Name = "type_spot";
      field.Type = TType.String;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_spot);
      oprot.WriteFieldEnd();
    }
    if (__isset.wall_durability) {
      field.Name = "wall_durability";
      field.Type = TType.I32;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Wall_durability);
      oprot.WriteFieldEnd();
    }
    if (__isset.wall_durability_max) {
      field.Name = "wall_durability_max";
      field.Type = TType.I32;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Wall_durability_max);
      oprot.WriteFieldEnd();
    }
    // Field 34 is the last field block; any new field must get its own block and a matching case
    // in Read(TProtocol).
    if (__isset.wall_level) {
      field.Name = "wall_level";
      field.Type = TType.I32;
      field.ID = 34;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Wall_level);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends Read(TProtocol)'s loop on the receiving side; without it the reader
    // would run past the struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line dump of all 34 fields in ID order, ignoring __isset, so unset fields print
  /// their defaults. A null string appends nothing, and bools print as True or False. Example: a
  /// new instance starts "MsgPortalSpot(Can_harvest: False,Conqueror: ,Conqueror_level: 0,".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalSpot(");
    __sb.Append("Can_harvest: ");
    __sb.Append(Can_harvest);
    // Every label after the first begins with a comma and has no space before it, which gives the
    // compact "a: 1,b: 2" layout.
    __sb.Append(",Conqueror: ");
    __sb.Append(Conqueror);
    __sb.Append(",Conqueror_level: ");
    __sb.Append(Conqueror_level);
    __sb.Append(",Conquested_at: ");
    __sb.Append(Conquested_at);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Effect: ");
    __sb.Append(Effect);
    __sb.Append(",Food: ");
    __sb.Append(Food);
    __sb.Append(",Gold: ");
    __sb.Append(Gold);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Is_defeated: ");
    __sb.Append(Is_defeated);
    __sb.Append(",Is_deployed: ");
    __sb.Append(Is_deployed);
    __sb.Append(",Is_empty_neutral: ");
    __sb.Append(Is_empty_neutral);
    __sb.Append(",Is_friendly: ");
    __sb.Append(Is_friendly);
    __sb.Append(",Is_negotiated: ");
    __sb.Append(Is_negotiated);
    __sb.Append(",Is_passable: ");
    __sb.Append(Is_passable);
    __sb.Append(",Is_peace: ");
    __sb.Append(Is_peace);
    __sb.Append(",Is_productive: ");
    __sb.Append(Is_productive);
    __sb.Append(",Is_traded: ");
    __sb.Append(Is_traded);
    __sb.Append(",Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Legion_name: ");
    __sb.Append(Legion_name);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Lord_id: ");
    __sb.Append(Lord_id);
    __sb.Append(",Medal: ");
    __sb.Append(Medal);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Need_morale: ");
    __sb.Append(Need_morale);
    __sb.Append(",Negotiate_ends_in: ");
    __sb.Append(Negotiate_ends_in);
    __sb.Append(",Occupied_hero_card_id: ");
    __sb.Append(Occupied_hero_card_id);
    __sb.Append(",Peace_ends_in: ");
    __sb.Append(Peace_ends_in);
    __sb.Append(",Production_time: ");
    __sb.Append(Production_time);
    __sb.Append(",Trap_level: ");
    __sb.Append(Trap_level);
    __sb.Append(",Type_spot: ");
    __sb.Append(Type_spot);
    __sb.Append(",Wall_durability: ");
    __sb.Append(Wall_durability);
    __sb.Append(",Wall_durability_max: ");
    __sb.Append(Wall_durability_max);
    __sb.Append(",Wall_level: ");
    __sb.Append(Wall_level);
    // Closes the parenthesis opened in the builder's initial text.
    __sb.Append(")");
    return __sb.ToString();
  }

}
