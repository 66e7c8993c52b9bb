/*
 * Holds one hero record of fifty values and converts it between three forms: LitJson data, a
 * Thrift protocol stream, and a readable string. Each property setter raises a matching flag in
 * the __isset struct. Write emits only fields whose flag is raised, and strings, lists and nested
 * messages must also be non-null. The JSON Read looks values up by numeric key or by field name,
 * depending on use_schema, and the numbers match the Thrift field IDs used by the protocol Read
 * and Write. Both Read methods fill only the fields they find and leave every other value and flag
 * as it was. Equip slots, traits, the time bonus and the unit are read and written by their own
 * types' Read and Write.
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
/// Serializable, so the object and its __isset flags can go through .NET serialization.
/// Implementing TBase lets Thrift code read and write it as a struct through the two protocol
/// methods below.
/// </summary>
[Serializable]
public class MsgHero : TBase
{
  /// <summary>
  /// Backing fields start at the CLR defaults of zero, false or null until a setter or a Read
  /// method assigns them. Nothing records that a field was given a value except the matching
  /// __isset flag.
  /// </summary>
  private int _atk;
  private int _atk_max;
  private string _card_id;
  /// <summary>
  /// Colosseum_hp, Hp and Hp_max are held as long and travel as I64, while the other numeric fields
  /// are int and travel as I32. Changing a type here means changing the matching case in both Read
  /// methods and in Write.
  /// </summary>
  private long _colosseum_hp;
  private int _created_at;
  /// <summary>
  /// The Read methods replace list fields with fresh lists rather than clearing them. A list passed
  /// to the setter is stored by reference, so later changes made through the caller's reference
  /// show up in the next Write.
  /// </summary>
  private List<MsgEquipSlot> _equip_slots;
  private int _exp;
  private int _exp_max;
  private string _grade;
  private bool _has_I;
  private bool _has_L;
  private bool _has_P;
  private long _hp;
  private long _hp_max;
  private string _id;
  private int _intel;
  private int _intel_bonus;
  private bool _is_colosseum_party;
  private bool _is_ctf_party;
  private bool _is_in_den;
  private bool _is_locked;
  private bool _is_new;
  private bool _is_pioneering;
  private bool _is_protected;
  private int _lds;
  private int _lds_bonus;
  private int _level;
  private int _level_max;
  private int _levelup_event_count;
  private string _locked_neutral;
  private string _lord_name;
  private string _name;
  private string _nick;
  private int _pow;
  private int _pow_bonus;
  private int _prey_min_level;
  private int _recovery_at;
  private int _recovery_remain_time;
  private int _slot_id;
  private string _status_hero;
  /// <summary>
  /// Nested message objects are read and written through their own Read and Write methods. Write
  /// skips them when they are null, even if their flag is set.
  /// </summary>
  private MsgTimeBonus _time_bonus;
  private List<MsgTrait> _traits;
  private string _type_growing;
  private string _type_growth_policy;
  private MsgUnitSimple _unit;
  private int _unit_count;
  private int _unit_max;
  private int _villain_fame;
  private int _villain_grade;
  private string _type_unit;

  /// <summary>
  /// Every __isset flag starts false, so an object written straight after construction produces a
  /// struct with no fields, only the stop marker.
  /// </summary>
  public MsgHero() {
  }

  /// <summary>
  /// Every property has this shape: the getter returns the backing field, and the setter stores the
  /// value and marks the field present. No property can clear the flag.
  /// </summary>
  public int Atk
  {
    get
    {
      return _atk;
    }
    set
    {
      // The flag is raised on any assignment, so setting Atk to 0 marks it present. Write then
      // sends an explicit 0 instead of leaving the field out.
      __isset.atk = true;
      this._atk = value;
    }
  }

  public int Atk_max
  {
    get
    {
      return _atk_max;
    }
    set
    {
      __isset.atk_max = true;
      this._atk_max = value;
    }
  }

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

  public long Colosseum_hp
  {
    get
    {
      return _colosseum_hp;
    }
    set
    {
      __isset.colosseum_hp = true;
      this._colosseum_hp = value;
    }
  }

  public int Created_at
  {
    get
    {
      return _created_at;
    }
    set
    {
      __isset.created_at = true;
      this._created_at = value;
    }
  }

  /// <summary>
  /// Assigning null still raises the equip_slots flag, but Write checks for null first and leaves
  /// the list field out in that case.
  /// </summary>
  public List<MsgEquipSlot> Equip_slots
  {
    get
    {
      return _equip_slots;
    }
    set
    {
      __isset.equip_slots = true;
      this._equip_slots = value;
    }
  }

  public int Exp
  {
    get
    {
      return _exp;
    }
    set
    {
      __isset.exp = true;
      this._exp = value;
    }
  }

  public int Exp_max
  {
    get
    {
      return _exp_max;
    }
    set
    {
      __isset.exp_max = true;
      this._exp_max = value;
    }
  }

  public string Grade
  {
    get
    {
      return _grade;
    }
    set
    {
      __isset.grade = true;
      this._grade = value;
    }
  }

  public bool Has_I
  {
    get
    {
      return _has_I;
    }
    set
    {
      __isset.has_I = true;
      this._has_I = value;
    }
  }

  public bool Has_L
  {
    get
    {
      return _has_L;
    }
    set
    {
      __isset.has_L = true;
      this._has_L = value;
    }
  }

  public bool Has_P
  {
    get
    {
      return _has_P;
    }
    set
    {
      __isset.has_P = true;
      this._has_P = value;
    }
  }

  public long Hp
  {
    get
    {
      return _hp;
    }
    set
    {
      __isset.hp = true;
      this._hp = value;
    }
  }

  public long Hp_max
  {
    get
    {
      return _hp_max;
    }
    set
    {
      __isset.hp_max = true;
      this._hp_max = value;
    }
  }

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

  public int Intel
  {
    get
    {
      return _intel;
    }
    set
    {
      __isset.intel = true;
      this._intel = value;
    }
  }

  public int Intel_bonus
  {
    get
    {
      return _intel_bonus;
    }
    set
    {
      __isset.intel_bonus = true;
      this._intel_bonus = value;
    }
  }

  public bool Is_colosseum_party
  {
    get
    {
      return _is_colosseum_party;
    }
    set
    {
      __isset.is_colosseum_party = true;
      this._is_colosseum_party = value;
    }
  }

  public bool Is_ctf_party
  {
    get
    {
      return _is_ctf_party;
    }
    set
    {
      __isset.is_ctf_party = true;
      this._is_ctf_party = value;
    }
  }

  public bool Is_in_den
  {
    get
    {
      return _is_in_den;
    }
    set
    {
      __isset.is_in_den = true;
      this._is_in_den = value;
    }
  }

  public bool Is_locked
  {
    get
    {
      return _is_locked;
    }
    set
    {
      __isset.is_locked = true;
      this._is_locked = value;
    }
  }

  public bool Is_new
  {
    get
    {
      return _is_new;
    }
    set
    {
      __isset.is_new = true;
      this._is_new = value;
    }
  }

  public bool Is_pioneering
  {
    get
    {
      return _is_pioneering;
    }
    set
    {
      __isset.is_pioneering = true;
      this._is_pioneering = value;
    }
  }

  public bool Is_protected
  {
    get
    {
      return _is_protected;
    }
    set
    {
      __isset.is_protected = true;
      this._is_protected = value;
    }
  }

  public int Lds
  {
    get
    {
      return _lds;
    }
    set
    {
      __isset.lds = true;
      this._lds = value;
    }
  }

  public int Lds_bonus
  {
    get
    {
      return _lds_bonus;
    }
    set
    {
      __isset.lds_bonus = true;
      this._lds_bonus = value;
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

  public int Level_max
  {
    get
    {
      return _level_max;
    }
    set
    {
      __isset.level_max = true;
      this._level_max = value;
    }
  }

  public int Levelup_event_count
  {
    get
    {
      return _levelup_event_count;
    }
    set
    {
      __isset.levelup_event_count = true;
      this._levelup_event_count = value;
    }
  }

  public string Locked_neutral
  {
    get
    {
      return _locked_neutral;
    }
    set
    {
      __isset.locked_neutral = true;
      this._locked_neutral = value;
    }
  }

  public string Lord_name
  {
    get
    {
      return _lord_name;
    }
    set
    {
      __isset.lord_name = true;
      this._lord_name = value;
    }
  }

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

  public string Nick
  {
    get
    {
      return _nick;
    }
    set
    {
      __isset.nick = true;
      this._nick = value;
    }
  }

  public int Pow
  {
    get
    {
      return _pow;
    }
    set
    {
      __isset.pow = true;
      this._pow = value;
    }
  }

  public int Pow_bonus
  {
    get
    {
      return _pow_bonus;
    }
    set
    {
      __isset.pow_bonus = true;
      this._pow_bonus = value;
    }
  }

  public int Prey_min_level
  {
    get
    {
      return _prey_min_level;
    }
    set
    {
      __isset.prey_min_level = true;
      this._prey_min_level = value;
    }
  }

  public int Recovery_at
  {
    get
    {
      return _recovery_at;
    }
    set
    {
      __isset.recovery_at = true;
      this._recovery_at = value;
    }
  }

  public int Recovery_remain_time
  {
    get
    {
      return _recovery_remain_time;
    }
    set
    {
      __isset.recovery_remain_time = true;
      this._recovery_remain_time = value;
    }
  }

  public int Slot_id
  {
    get
    {
      return _slot_id;
    }
    set
    {
      __isset.slot_id = true;
      this._slot_id = value;
    }
  }

  public string Status_hero
  {
    get
    {
      return _status_hero;
    }
    set
    {
      __isset.status_hero = true;
      this._status_hero = value;
    }
  }

  public MsgTimeBonus Time_bonus
  {
    get
    {
      return _time_bonus;
    }
    set
    {
      __isset.time_bonus = true;
      this._time_bonus = value;
    }
  }

  public List<MsgTrait> Traits
  {
    get
    {
      return _traits;
    }
    set
    {
      __isset.traits = true;
      this._traits = value;
    }
  }

  public string Type_growing
  {
    get
    {
      return _type_growing;
    }
    set
    {
      __isset.type_growing = true;
      this._type_growing = value;
    }
  }

  public string Type_growth_policy
  {
    get
    {
      return _type_growth_policy;
    }
    set
    {
      __isset.type_growth_policy = true;
      this._type_growth_policy = value;
    }
  }

  /// <summary>
  /// A read of field 45 replaces Unit with a new MsgUnitSimple. Any reference a caller held to the
  /// earlier object no longer reflects this hero.
  /// </summary>
  public MsgUnitSimple Unit
  {
    get
    {
      return _unit;
    }
    set
    {
      __isset.unit = true;
      this._unit = value;
    }
  }

  public int Unit_count
  {
    get
    {
      return _unit_count;
    }
    set
    {
      __isset.unit_count = true;
      this._unit_count = value;
    }
  }

  public int Unit_max
  {
    get
    {
      return _unit_max;
    }
    set
    {
      __isset.unit_max = true;
      this._unit_max = value;
    }
  }

  public int Villain_fame
  {
    get
    {
      return _villain_fame;
    }
    set
    {
      __isset.villain_fame = true;
      this._villain_fame = value;
    }
  }

  public int Villain_grade
  {
    get
    {
      return _villain_grade;
    }
    set
    {
      __isset.villain_grade = true;
      this._villain_grade = value;
    }
  }

  public string Type_unit
  {
    get
    {
      return _type_unit;
    }
    set
    {
      __isset.type_unit = true;
      this._type_unit = value;
    }
  }

  /// <summary>
  /// Presence flags, one per field, named after the wire field names. Write checks them to decide
  /// what to emit. The field is public, so a caller can set a flag back to false to drop a value
  /// from the next Write without changing the value itself.
  /// </summary>
  public Isset __isset;
  /// <summary>
  /// Because Isset is a struct, it is stored inline in each MsgHero, and all its flags default to
  /// false when the hero is constructed.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool atk;
    public bool atk_max;
    public bool card_id;
    public bool colosseum_hp;
    public bool created_at;
    public bool equip_slots;
    public bool exp;
    public bool exp_max;
    public bool grade;
    public bool has_I;
    public bool has_L;
    public bool has_P;
    public bool hp;
    public bool hp_max;
    public bool id;
    public bool intel;
    public bool intel_bonus;
    public bool is_colosseum_party;
    public bool is_ctf_party;
    public bool is_in_den;
    public bool is_locked;
    public bool is_new;
    public bool is_pioneering;
    public bool is_protected;
    public bool lds;
    public bool lds_bonus;
    public bool level;
    public bool level_max;
    public bool levelup_event_count;
    public bool locked_neutral;
    public bool lord_name;
    public bool name;
    public bool nick;
    public bool pow;
    public bool pow_bonus;
    public bool prey_min_level;
    public bool recovery_at;
    public bool recovery_remain_time;
    public bool slot_id;
    public bool status_hero;
    public bool time_bonus;
    public bool traits;
    public bool type_growing;
    public bool type_growth_policy;
    public bool unit;
    public bool unit_count;
    public bool unit_max;
    public bool villain_fame;
    public bool villain_grade;
    public bool type_unit;
  }

  /// <summary>
  /// Fills the object from LitJson data. When use_schema is true, each value is looked up under its
  /// Thrift field ID written as a string; otherwise it is looked up under its field name. For
  /// example, Atk is read from key "1" in schema mode and from "atk" otherwise. The same flag is
  /// passed to nested Read calls, so one key style is used through the whole tree.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    // Every field repeats this pattern. The key is chosen first, and the value is assigned only
    // when the lookup yields a non-null JsonData. An absent or JSON-null entry leaves the current
    // value and flag untouched.
    string key_atk = null;
    if (use_schema) {
      key_atk = "1";
    }else {
      key_atk = "atk";
    }
    if (_value[key_atk] != null) {
      // The flag is raised here and again by the Atk setter on the next line, so it ends true once
      // a value is read.
      this.__isset.atk = true;
      // The explicit cast uses LitJson's conversion from JsonData, so the JSON value here is
      // expected to hold an integer.
      Atk = (int)_value[key_atk];
    }
    string key_atk_max = null;
    if (use_schema) {
      key_atk_max = "2";
    }else {
      key_atk_max = "atk_max";
    }
    if (_value[key_atk_max] != null) {
      this.__isset.atk_max = true;
      Atk_max = (int)_value[key_atk_max];
    }
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "3";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_colosseum_hp = null;
    if (use_schema) {
      key_colosseum_hp = "4";
    }else {
      key_colosseum_hp = "colosseum_hp";
    }
    if (_value[key_colosseum_hp] != null) {
      this.__isset.colosseum_hp = true;
      // Colosseum_hp is a long, so this cast is to long rather than int. Hp and Hp_max below are
      // handled the same way.
      Colosseum_hp = (long)_value[key_colosseum_hp];
    }
    string key_created_at = null;
    if (use_schema) {
      key_created_at = "5";
    }else {
      key_created_at = "created_at";
    }
    if (_value[key_created_at] != null) {
      this.__isset.created_at = true;
      Created_at = (int)_value[key_created_at];
    }
    string key_equip_slots = null;
    if (use_schema) {
      key_equip_slots = "6";
    }else {
      key_equip_slots = "equip_slots";
    }
    // A present equip_slots entry replaces any existing list, even when the JSON array is empty.
    // An empty array leaves an empty list with its flag set.
    if (_value[key_equip_slots] != null) {
      this.__isset.equip_slots = true;
      Equip_slots = new List<MsgEquipSlot>();
      JsonData _list1 = _value[key_equip_slots];
      // Elements are read in array order, each into a new MsgEquipSlot, so the list keeps the JSON
      // order. For a three-entry array, indexes 0, 1 and 2 become list items 0, 1 and 2.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgEquipSlot _elem3;
        _elem3 = new MsgEquipSlot();
        // The element is read with the same use_schema value, so keys inside each slot follow the
        // same numeric-or-name choice as this object.
        _elem3.Read(_list1[_i2], use_schema);
        Equip_slots.Add(_elem3);
      }
    }
    string key_exp = null;
    if (use_schema) {
      key_exp = "7";
    }else {
      key_exp = "exp";
    }
    if (_value[key_exp] != null) {
      this.__isset.exp = true;
      Exp = (int)_value[key_exp];
    }
    string key_exp_max = null;
    if (use_schema) {
      key_exp_max = "8";
    }else {
      key_exp_max = "exp_max";
    }
    if (_value[key_exp_max] != null) {
      this.__isset.exp_max = true;
      Exp_max = (int)_value[key_exp_max];
    }
    string key_grade = null;
    if (use_schema) {
      key_grade = "9";
    }else {
      key_grade = "grade";
    }
    if (_value[key_grade] != null) {
      this.__isset.grade = true;
      Grade = (string)_value[key_grade];
    }
    string key_has_I = null;
    if (use_schema) {
      key_has_I = "10";
    }else {
      key_has_I = "has_I";
    }
    if (_value[key_has_I] != null) {
      this.__isset.has_I = true;
      // A JSON true or false literal is expected here, because the cast is a plain
      // JsonData-to-bool conversion and not a parse of text or numbers.
      Has_I = (bool)_value[key_has_I];
    }
    string key_has_L = null;
    if (use_schema) {
      key_has_L = "11";
    }else {
      key_has_L = "has_L";
    }
    if (_value[key_has_L] != null) {
      this.__isset.has_L = true;
      Has_L = (bool)_value[key_has_L];
    }
    string key_has_P = null;
    if (use_schema) {
      key_has_P = "12";
    }else {
      key_has_P = "has_P";
    }
    if (_value[key_has_P] != null) {
      this.__isset.has_P = true;
      Has_P = (bool)_value[key_has_P];
    }
    string key_hp = null;
    if (use_schema) {
      key_hp = "13";
    }else {
      key_hp = "hp";
    }
    if (_value[key_hp] != null) {
      this.__isset.hp = true;
      Hp = (long)_value[key_hp];
    }
    string key_hp_max = null;
    if (use_schema) {
      key_hp_max = "14";
    }else {
      key_hp_max = "hp_max";
    }
    if (_value[key_hp_max] != null) {
      this.__isset.hp_max = true;
      Hp_max = (long)_value[key_hp_max];
    }
    string key_id = null;
    if (use_schema) {
      key_id = "15";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_intel = null;
    if (use_schema) {
      key_intel = "16";
    }else {
      key_intel = "intel";
    }
    if (_value[key_intel] != null) {
      this.__isset.intel = true;
      Intel = (int)_value[key_intel];
    }
    string key_intel_bonus = null;
    if (use_schema) {
      key_intel_bonus = "17";
    }else {
      key_intel_bonus = "intel_bonus";
    }
    if (_value[key_intel_bonus] != null) {
      this.__isset.intel_bonus = true;
      Intel_bonus = (int)_value[key_intel_bonus];
    }
    string key_is_colosseum_party = null;
    if (use_schema) {
      key_is_colosseum_party = "18";
    }else {
      key_is_colosseum_party = "is_colosseum_party";
    }
    if (_value[key_is_colosseum_party] != null) {
      this.__isset.is_colosseum_party = true;
      Is_colosseum_party = (bool)_value[key_is_colosseum_party];
    }
    string key_is_ctf_party = null;
    if (use_schema) {
      key_is_ctf_party = "19";
    }else {
      key_is_ctf_party = "is_ctf_party";
    }
    if (_value[key_is_ctf_party] != null) {
      this.__isset.is_ctf_party = true;
      Is_ctf_party = (bool)_value[key_is_ctf_party];
    }
    string key_is_in_den = null;
    if (use_schema) {
      key_is_in_den = "20";
    }else {
      key_is_in_den = "is_in_den";
    }
    if (_value[key_is_in_den] != null) {
      this.__isset.is_in_den = true;
      Is_in_den = (bool)_value[key_is_in_den];
    }
    string key_is_locked = null;
    if (use_schema) {
      key_is_locked = "21";
    }else {
      key_is_locked = "is_locked";
    }
    if (_value[key_is_locked] != null) {
      this.__isset.is_locked = true;
      Is_locked = (bool)_value[key_is_locked];
    }
    string key_is_new = null;
    if (use_schema) {
      key_is_new = "22";
    }else {
      key_is_new = "is_new";
    }
    if (_value[key_is_new] != null) {
      this.__isset.is_new = true;
      Is_new = (bool)_value[key_is_new];
    }
    string key_is_pioneering = null;
    if (use_schema) {
      key_is_pioneering = "23";
    }else {
      key_is_pioneering = "is_pioneering";
    }
    if (_value[key_is_pioneering] != null) {
      this.__isset.is_pioneering = true;
      Is_pioneering = (bool)_value[key_is_pioneering];
    }
    string key_is_protected = null;
    if (use_schema) {
      key_is_protected = "24";
    }else {
      key_is_protected = "is_protected";
    }
    if (_value[key_is_protected] != null) {
      this.__isset.is_protected = true;
      Is_protected = (bool)_value[key_is_protected];
    }
    string key_lds = null;
    if (use_schema) {
      key_lds = "25";
    }else {
      key_lds = "lds";
    }
    if (_value[key_lds] != null) {
      this.__isset.lds = true;
      Lds = (int)_value[key_lds];
    }
    string key_lds_bonus = null;
    if (use_schema) {
      key_lds_bonus = "26";
    }else {
      key_lds_bonus = "lds_bonus";
    }
    if (_value[key_lds_bonus] != null) {
      this.__isset.lds_bonus = true;
      Lds_bonus = (int)_value[key_lds_bonus];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "27";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_level_max = null;
    if (use_schema) {
      key_level_max = "28";
    }else {
      key_level_max = "level_max";
    }
    if (_value[key_level_max] != null) {
      this.__isset.level_max = true;
      Level_max = (int)_value[key_level_max];
    }
    string key_levelup_event_count = null;
    if (use_schema) {
      key_levelup_event_count = "29";
    }else {
      key_levelup_event_count = "levelup_event_count";
    }
    if (_value[key_levelup_event_count] != null) {
      this.__isset.levelup_event_count = true;
      Levelup_event_count = (int)_value[key_levelup_event_count];
    }
    string key_locked_neutral = null;
    if (use_schema) {
      key_locked_neutral = "30";
    }else {
      key_locked_neutral = "locked_neutral";
    }
    if (_value[key_locked_neutral] != null) {
      this.__isset.locked_neutral = true;
      // String fields take the JsonData's string content. An empty string is still a non-null
      // value, so it is stored and flagged like any other.
      Locked_neutral = (string)_value[key_locked_neutral];
    }
    string key_lord_name = null;
    if (use_schema) {
      key_lord_name = "31";
    }else {
      key_lord_name = "lord_name";
    }
    if (_value[key_lord_name] != null) {
      this.__isset.lord_name = true;
      Lord_name = (string)_value[key_lord_name];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "32";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_nick = null;
    if (use_schema) {
      key_nick = "33";
    }else {
      key_nick = "nick";
    }
    if (_value[key_nick] != null) {
      this.__isset.nick = true;
      Nick = (string)_value[key_nick];
    }
    string key_pow = null;
    if (use_schema) {
      key_pow = "34";
    }else {
      key_pow = "pow";
    }
    if (_value[key_pow] != null) {
      this.__isset.pow = true;
      Pow = (int)_value[key_pow];
    }
    string key_pow_bonus = null;
    if (use_schema) {
      key_pow_bonus = "35";
    }else {
      key_pow_bonus = "pow_bonus";
    }
    if (_value[key_pow_bonus] != null) {
      this.__isset.pow_bonus = true;
      Pow_bonus = (int)_value[key_pow_bonus];
    }
    string key_prey_min_level = null;
    if (use_schema) {
      key_prey_min_level = "36";
    }else {
      key_prey_min_level = "prey_min_level";
    }
    if (_value[key_prey_min_level] != null) {
      this.__isset.prey_min_level = true;
      Prey_min_level = (int)_value[key_prey_min_level];
    }
    string key_recovery_at = null;
    if (use_schema) {
      key_recovery_at = "37";
    }else {
      key_recovery_at = "recovery_at";
    }
    if (_value[key_recovery_at] != null) {
      this.__isset.recovery_at = true;
      Recovery_at = (int)_value[key_recovery_at];
    }
    string key_recovery_remain_time = null;
    if (use_schema) {
      key_recovery_remain_time = "38";
    }else {
      key_recovery_remain_time = "recovery_remain_time";
    }
    if (_value[key_recovery_remain_time] != null) {
      this.__isset.recovery_remain_time = true;
      Recovery_remain_time = (int)_value[key_recovery_remain_time];
    }
    string key_slot_id = null;
    if (use_schema) {
      key_slot_id = "39";
    }else {
      key_slot_id = "slot_id";
    }
    if (_value[key_slot_id] != null) {
      this.__isset.slot_id = true;
      Slot_id = (int)_value[key_slot_id];
    }
    string key_status_hero = null;
    if (use_schema) {
      key_status_hero = "40";
    }else {
      key_status_hero = "status_hero";
    }
    if (_value[key_status_hero] != null) {
      this.__isset.status_hero = true;
      Status_hero = (string)_value[key_status_hero];
    }
    string key_time_bonus = null;
    if (use_schema) {
      key_time_bonus = "41";
    }else {
      key_time_bonus = "time_bonus";
    }
    // Time_bonus is rebuilt as a new object when present rather than updated in place. Fields of
    // the earlier MsgTimeBonus that are missing from the new JSON do not carry over.
    if (_value[key_time_bonus] != null) {
      this.__isset.time_bonus = true;
      Time_bonus = new MsgTimeBonus();
      Time_bonus.Read(_value[key_time_bonus], use_schema);
    }
    string key_traits = null;
    if (use_schema) {
      key_traits = "42";
    }else {
      key_traits = "traits";
    }
    // The traits list follows the same replacement rule as equip_slots: it is rebuilt in JSON
    // order from its own elements.
    if (_value[key_traits] != null) {
      this.__isset.traits = true;
      Traits = new List<MsgTrait>();
      JsonData _list4 = _value[key_traits];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgTrait _elem6;
        _elem6 = new MsgTrait();
        _elem6.Read(_list4[_i5], use_schema);
        Traits.Add(_elem6);
      }
    }
    string key_type_growing = null;
    if (use_schema) {
      key_type_growing = "43";
    }else {
      key_type_growing = "type_growing";
    }
    if (_value[key_type_growing] != null) {
      this.__isset.type_growing = true;
      Type_growing = (string)_value[key_type_growing];
    }
    string key_type_growth_policy = null;
    if (use_schema) {
      key_type_growth_policy = "44";
    }else {
      key_type_growth_policy = "type_growth_policy";
    }
    if (_value[key_type_growth_policy] != null) {
      this.__isset.type_growth_policy = true;
      Type_growth_policy = (string)_value[key_type_growth_policy];
    }
    string key_unit = null;
    if (use_schema) {
      key_unit = "45";
    }else {
      key_unit = "unit";
    }
    // The unit object is read with the same key style as the hero, and the new object replaces any
    // earlier one.
    if (_value[key_unit] != null) {
      this.__isset.unit = true;
      Unit = new MsgUnitSimple();
      Unit.Read(_value[key_unit], use_schema);
    }
    string key_unit_count = null;
    if (use_schema) {
      key_unit_count = "46";
    }else {
      key_unit_count = "unit_count";
    }
    if (_value[key_unit_count] != null) {
      this.__isset.unit_count = true;
      Unit_count = (int)_value[key_unit_count];
    }
    string key_unit_max = null;
    if (use_schema) {
      key_unit_max = "47";
    }else {
      key_unit_max = "unit_max";
    }
    if (_value[key_unit_max] != null) {
      this.__isset.unit_max = true;
      Unit_max = (int)_value[key_unit_max];
    }
    string key_villain_fame = null;
    if (use_schema) {
      key_villain_fame = "48";
    }else {
      key_villain_fame = "villain_fame";
    }
    if (_value[key_villain_fame] != null) {
      this.__isset.villain_fame = true;
      Villain_fame = (int)_value[key_villain_fame];
    }
    string key_villain_grade = null;
    if (use_schema) {
      key_villain_grade = "49";
    }else {
      key_villain_grade = "villain_grade";
    }
    if (_value[key_villain_grade] != null) {
      this.__isset.villain_grade = true;
      Villain_grade = (int)_value[key_villain_grade];
    }
    string key_type_unit = null;
    if (use_schema) {
      key_type_unit = "50";
    }else {
      key_type_unit = "type_unit";
    }
    // Field 50 is the last key checked. No other keys are looked at, so extra JSON entries are
    // ignored.
    if (_value[key_type_unit] != null) {
      this.__isset.type_unit = true;
      Type_unit = (string)_value[key_type_unit];
    }
  }

  /// <summary>
  /// Fills the object from a Thrift protocol stream by reading field headers until the stop marker.
  /// A known field ID is assigned through its setter only when the wire type matches the type Write
  /// uses for it. Any other type, and any unknown ID, is skipped, which keeps the stream aligned
  /// and leaves the field's previous value in place.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    // ReadStructBegin and the ReadStructEnd after the loop bracket the struct for protocols that
    // need framing. They must stay paired with WriteStructBegin and WriteStructEnd in Write.
    iprot.ReadStructBegin();
    // The loop ends only at the stop field, with no limit on how many fields it processes. A
    // repeated ID simply overwrites the value read earlier.
    while (true)
    {
      // Each iteration consumes one field header. Its ID selects the case, and its Type decides
      // whether the value can be read directly.
      TField field = iprot.ReadFieldBegin();
      // Stop is the marker that Write emits through WriteFieldStop, so reading ends exactly where
      // a written hero ends.
      if (field.Type == TType.Stop) { 
        break;
      }
      // The field IDs here must match those in Write and the numeric keys used by the JSON Read.
      // For example, ID 3 is card_id in all three places.
      switch (field.ID)
      {
        case 1:
          // Assigning through the property also raises __isset.atk. This is how a protocol read
          // marks fields present, since this method never touches the flags directly.
          if (field.Type == TType.I32) {
            Atk = iprot.ReadI32();
          } else { 
            // Skip consumes a value of the mismatched type without storing it. For instance, if ID
            // 1 arrives as a String, the string is passed over and Atk keeps its old value.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Atk_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // String fields accept only TType.String. The text from ReadString replaces Card_id even
        // when it is empty.
        case 3:
          if (field.Type == TType.String) {
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I64) {
            Colosseum_hp = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Created_at = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          // Field 6 is read as equip slots only when its type is List. The element type in the
          // list header is not checked, and every element is read as a MsgEquipSlot struct.
          if (field.Type == TType.List) {
            {
              Equip_slots = new List<MsgEquipSlot>();
              // ReadListBegin returns the element count, which bounds the loop. A count of zero
              // leaves an empty list that is still marked present.
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgEquipSlot _elem9;
                _elem9 = new MsgEquipSlot();
                // Each element reads its own fields from the same protocol, advancing the stream
                // past that element before the next one begins.
                _elem9.Read(iprot);
                Equip_slots.Add(_elem9);
              }
              // ReadListEnd pairs with ReadListBegin and must follow the last element, so the
              // protocol state matches what WriteListEnd produced.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Exp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Exp_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Grade = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Bool fields accept only TType.Bool. A 0 or 1 sent as an integer does not count and is
        // skipped.
        case 10:
          if (field.Type == TType.Bool) {
            Has_I = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.Bool) {
            Has_L = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.Bool) {
            Has_P = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Hp accepts only I64, like Colosseum_hp. An I32 value sent for this ID is skipped rather
        // than widened, so Hp keeps its old value.
        case 13:
          if (field.Type == TType.I64) {
            Hp = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I64) {
            Hp_max = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            Intel = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            Intel_bonus = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.Bool) {
            Is_colosseum_party = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.Bool) {
            Is_ctf_party = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.Bool) {
            Is_in_den = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.Bool) {
            Is_locked = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.Bool) {
            Is_new = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.Bool) {
            Is_pioneering = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.Bool) {
            Is_protected = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.I32) {
            Lds = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          if (field.Type == TType.I32) {
            Lds_bonus = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 27:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 28:
          if (field.Type == TType.I32) {
            Level_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 29:
          if (field.Type == TType.I32) {
            Levelup_event_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 30:
          if (field.Type == TType.String) {
            Locked_neutral = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 31:
          if (field.Type == TType.String) {
            Lord_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 32:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 33:
          if (field.Type == TType.String) {
            Nick = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 34:
          if (field.Type == TType.I32) {
            Pow = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 35:
          if (field.Type == TType.I32) {
            Pow_bonus = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 36:
          if (field.Type == TType.I32) {
            Prey_min_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 37:
          if (field.Type == TType.I32) {
            Recovery_at = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 38:
          if (field.Type == TType.I32) {
            Recovery_remain_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 39:
          if (field.Type == TType.I32) {
            Slot_id = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 40:
          if (field.Type == TType.String) {
            Status_hero = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 41:
          // A Struct-typed field 41 replaces Time_bonus with a new object read from the stream.
          // The earlier content is not merged.
          if (field.Type == TType.Struct) {
            Time_bonus = new MsgTimeBonus();
            Time_bonus.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 42 uses the same list handling as field 6, but builds MsgTrait elements.
        case 42:
          if (field.Type == TType.List) {
            {
              Traits = new List<MsgTrait>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgTrait _elem12;
                _elem12 = new MsgTrait();
                _elem12.Read(iprot);
                Traits.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 43:
          if (field.Type == TType.String) {
            Type_growing = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 44:
          if (field.Type == TType.String) {
            Type_growth_policy = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 45:
          // Field 45 follows the same rule as field 41: a new MsgUnitSimple is read and replaces
          // any earlier Unit.
          if (field.Type == TType.Struct) {
            Unit = new MsgUnitSimple();
            Unit.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 46:
          if (field.Type == TType.I32) {
            Unit_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 47:
          if (field.Type == TType.I32) {
            Unit_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 48:
          if (field.Type == TType.I32) {
            Villain_fame = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 49:
          if (field.Type == TType.I32) {
            Villain_grade = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Case 50 is the highest known ID. Any larger ID falls through to the default case.
        case 50:
          if (field.Type == TType.String) {
            Type_unit = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs with no case are skipped by their type, so the fields that follow can still be read.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd closes every field header, including skipped ones, which keeps begin and end
      // calls balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the object as a Thrift struct named MsgHero, emitting fields in ascending ID order. A
  /// field is written only when its __isset flag is true. Strings, lists and nested messages must
  /// also be non-null, so a reference that is flagged but null is left out.
  /// </summary>
  public void Write(TProtocol oprot) {
    // The Read method above ignores the result of ReadStructBegin, so this name is never checked
    // when reading.
    TStruct struc = new TStruct("MsgHero");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field. Name, Type and ID are overwritten before each
    // WriteFieldBegin, so all three must be assigned in every block.
    TField field = new TField();
    // Value-typed fields depend on the flag alone. A hero read from a stream without field 1
    // writes no atk, while one whose Atk was set to 0 writes an explicit 0.
    if (__isset.atk) {
      field.Name = "atk";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Atk);
      oprot.WriteFieldEnd();
    }
    if (__isset.atk_max) {
      field.Name = "atk_max";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Atk_max);
      oprot.WriteFieldEnd();
    }
    // Both conditions must hold. A flagged null string is skipped, and so is a non-null string
    // whose flag a caller has cleared.
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    // Colosseum_hp is written as I64 to match case 4 in Read. If it were written as I32, that case
    // would skip it.
    if (__isset.colosseum_hp) {
      field.Name = "colosseum_hp";
      field.Type = TType.I64;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Colosseum_hp);
      oprot.WriteFieldEnd();
    }
    if (__isset.created_at) {
      field.Name = "created_at";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Created_at);
      oprot.WriteFieldEnd();
    }
    // The list is written as a List field. Its header carries element type Struct and the current
    // count, followed by each slot's own Write output.
    if (Equip_slots != null && __isset.equip_slots) {
      field.Name = "equip_slots";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // The count is written before any element, and readers loop exactly that many times, so it
        // must equal the number of elements that follow.
        oprot.WriteListBegin(new TList(TType.Struct, Equip_slots.Count));
        foreach (MsgEquipSlot _iter13 in Equip_slots)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      // WriteFieldEnd comes after WriteListEnd, so the list is closed before the field.
      oprot.WriteFieldEnd();
    }
    if (__isset.exp) {
      field.Name = "exp";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exp);
      oprot.WriteFieldEnd();
    }
    if (__isset.exp_max) {
      field.Name = "exp_max";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exp_max);
      oprot.WriteFieldEnd();
    }
    if (Grade != null && __isset.grade) {
      field.Name = "grade";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Grade);
      oprot.WriteFieldEnd();
    }
    // Bools are sent as TType.Bool whatever their value. A flagged false is still written, and
    // reading it back gives false with its flag set.
    if (__isset.has_I) {
      field.Name = "has_I";
      field.Type = TType.Bool;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_I);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_L) {
      field.Name = "has_L";
      field.Type = TType.Bool;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_L);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_P) {
      field.Name = "has_P";
      field.Type = TType.Bool;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_P);
      oprot.WriteFieldEnd();
    }
    if (__isset.hp) {
      field.Name = "hp";
      field.Type = TType.I64;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Hp);
      oprot.WriteFieldEnd();
    }
    if (__isset.hp_max) {
      field.Name = "hp_max";
      field.Type = TType.I64;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Hp_max);
      oprot.WriteFieldEnd();
    }
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (__isset.intel) {
      field.Name = "intel";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Intel);
      oprot.WriteFieldEnd();
    }
    if (__isset.intel_bonus) {
      field.Name = "intel_bonus";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Intel_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_colosseum_party) {
      field.Name = "is_colosseum_party";
      field.Type = TType.Bool;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_colosseum_party);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_ctf_party) {
      field.Name = "is_ctf_party";
      field.Type = TType.Bool;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_ctf_party);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_in_den) {
      field.Name = "is_in_den";
      field.Type = TType.Bool;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_in_den);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_locked) {
      field.Name = "is_locked";
      field.Type = TType.Bool;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_locked);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_new) {
      field.Name = "is_new";
      field.Type = TType.Bool;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_new);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_pioneering) {
      field.Name = "is_pioneering";
      field.Type = TType.Bool;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_pioneering);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_protected) {
      field.Name = "is_protected";
      field.Type = TType.Bool;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_protected);
      oprot.WriteFieldEnd();
    }
    if (__isset.lds) {
      field.Name = "lds";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lds);
      oprot.WriteFieldEnd();
    }
    if (__isset.lds_bonus) {
      field.Name = "lds_bonus";
      field.Type = TType.I32;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lds_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.level_max) {
      field.Name = "level_max";
      field.Type = TType.I32;
      field.ID = 28;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.levelup_event_count) {
      field.Name = "levelup_event_count";
      field.Type = TType.I32;
      field.ID = 29;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Levelup_event_count);
      oprot.WriteFieldEnd();
    }
    if (Locked_neutral != null && __isset.locked_neutral) {
      field.Name = "locked_neutral";
      field.Type = TType.String;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Locked_neutral);
      oprot.WriteFieldEnd();
    }
    if (Lord_name != null && __isset.lord_name) {
      field.Name = "lord_name";
      field.Type = TType.String;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_name);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Nick != null && __isset.nick) {
      field.Name = "nick";
      field.Type = TType.String;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Nick);
      oprot.WriteFieldEnd();
    }
    if (__isset.pow) {
      field.Name = "pow";
      field.Type = TType.I32;
      field.ID = 34;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pow);
      oprot.WriteFieldEnd();
    }
    if (__isset.pow_bonus) {
      field.Name = "pow_bonus";
      field.Type = TType.I32;
      field.ID = 35;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pow_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.prey_min_level) {
      field.Name = "prey_min_level";
      field.Type = TType.I32;
      field.ID = 36;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Prey_min_level);
      oprot.WriteFieldEnd();
    }
    if (__isset.recovery_at) {
      field.Name = "recovery_at";
      field.Type = TType.I32;
      field.ID = 37;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Recovery_at);
      oprot.WriteFieldEnd();
    }
    if (__isset.recovery_remain_time) {
      field.Name = "recovery_remain_time";
      field.Type = TType.I32;
      field.ID = 38;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Recovery_remain_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.I32;
      field.ID = 39;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Slot_id);
      oprot.WriteFieldEnd();
    }
    if (Status_hero != null && __isset.status_hero) {
      field.Name = "status_hero";
      field.Type = TType.String;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_hero);
      oprot.WriteFieldEnd();
    }
    // Nested messages are written inline between the field header and WriteFieldEnd. The reader's
    // Struct case reads them back with their own Read.
    if (Time_bonus != null && __isset.time_bonus) {
      field.Name = "time_bonus";
      field.Type = TType.Struct;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      Time_bonus.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Traits use the same list layout as equip slots, and the protocol Read reads field 42 back
    // with the same loop shape.
    if (Traits != null && __isset.traits) {
      field.Name = "traits";
      field.Type = TType.List;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Traits.Count));
        foreach (MsgTrait _iter14 in Traits)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Type_growing != null && __isset.type_growing) {
      field.Name = "type_growing";
      field.Type = TType.String;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_growing);
      oprot.WriteFieldEnd();
    }
    if (Type_growth_policy != null && __isset.type_growth_policy) {
      field.Name = "type_growth_policy";
      field.Type = TType.String;
      field.ID = 44;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_growth_policy);
      oprot.WriteFieldEnd();
    }
    if (Unit != null && __isset.unit) {
      field.Name = "unit";
      field.Type = TType.Struct;
      field.ID = 45;
      oprot.WriteFieldBegin(field);
      Unit.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.unit_count) {
      field.Name = "unit_count";
      field.Type = TType.I32;
      field.ID = 46;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Unit_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.unit_max) {
      field.Name = "unit_max";
      field.Type = TType.I32;
      field.ID = 47;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Unit_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.villain_fame) {
      field.Name = "villain_fame";
      field.Type = TType.I32;
      field.ID = 48;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Villain_fame);
      oprot.WriteFieldEnd();
    }
    if (__isset.villain_grade) {
      field.Name = "villain_grade";
      field.Type = TType.I32;
      field.ID = 49;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Villain_grade);
      oprot.WriteFieldEnd();
    }
    // type_unit is the last field, with ID 50. Adding a field needs a block here, a case in the
    // protocol Read, a key in the JSON Read and a flag in Isset.
    if (Type_unit != null && __isset.type_unit) {
      field.Name = "type_unit";
      field.Type = TType.String;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_unit);
      oprot.WriteFieldEnd();
    }
    // WriteFieldStop emits the stop marker that the Read loop breaks on. WriteStructEnd then
    // closes the struct opened by WriteStructBegin, matching ReadStructEnd in Read.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line description of every property in declaration order, regardless of its
  /// __isset flag. Fields that were never set show their defaults, such as 0 or False.
  /// </summary>
  public override string ToString() {
    // The text starts with the type name and an opening parenthesis, and each later label begins
    // with a comma. The result looks like MsgHero(Atk: 5,Atk_max: 0,...).
    StringBuilder __sb = new StringBuilder("MsgHero(");
    __sb.Append("Atk: ");
    __sb.Append(Atk);
    __sb.Append(",Atk_max: ");
    __sb.Append(Atk_max);
    __sb.Append(",Card_id: ");
    // A null string appends nothing, so an unset Card_id shows as "Card_id: " followed directly by
    // the next label's comma.
    __sb.Append(Card_id);
    __sb.Append(",Colosseum_hp: ");
    __sb.Append(Colosseum_hp);
    __sb.Append(",Created_at: ");
    __sb.Append(Created_at);
    __sb.Append(",Equip_slots: ");
    // Lists go through Append(object), which calls the list's ToString. For List<T> that gives the
    // type name, not the elements.
    __sb.Append(Equip_slots);
    __sb.Append(",Exp: ");
    __sb.Append(Exp);
    __sb.Append(",Exp_max: ");
    __sb.Append(Exp_max);
    __sb.Append(",Grade: ");
    __sb.Append(Grade);
    __sb.Append(",Has_I: ");
    __sb.Append(Has_I);
    __sb.Append(",Has_L: ");
    __sb.Append(Has_L);
    __sb.Append(",Has_P: ");
    __sb.Append(Has_P);
    __sb.Append(",Hp: ");
    __sb.Append(Hp);
    __sb.Append(",Hp_max: ");
    __sb.Append(Hp_max);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Intel: ");
    __sb.Append(Intel);
    __sb.Append(",Intel_bonus: ");
    __sb.Append(Intel_bonus);
    __sb.Append(",Is_colosseum_party: ");
    __sb.Append(Is_colosseum_party);
    __sb.Append(",Is_ctf_party: ");
    __sb.Append(Is_ctf_party);
    __sb.Append(",Is_in_den: ");
    __sb.Append(Is_in_den);
    __sb.Append(",Is_locked: ");
    __sb.Append(Is_locked);
    __sb.Append(",Is_new: ");
    __sb.Append(Is_new);
    __sb.Append(",Is_pioneering: ");
    __sb.Append(Is_pioneering);
    __sb.Append(",Is_protected: ");
    __sb.Append(Is_protected);
    __sb.Append(",Lds: ");
    __sb.Append(Lds);
    __sb.Append(",Lds_bonus: ");
    __sb.Append(Lds_bonus);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Level_max: ");
    __sb.Append(Level_max);
    __sb.Append(",Levelup_event_count: ");
    __sb.Append(Levelup_event_count);
    __sb.Append(",Locked_neutral: ");
    __sb.Append(Locked_neutral);
    __sb.Append(",Lord_name: ");
    __sb.Append(Lord_name);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Nick: ");
    __sb.Append(Nick);
    __sb.Append(",Pow: ");
    __sb.Append(Pow);
    __sb.Append(",Pow_bonus: ");
    __sb.Append(Pow_bonus);
    __sb.Append(",Prey_min_level: ");
    __sb.Append(Prey_min_level);
    __sb.Append(",Recovery_at: ");
    __sb.Append(Recovery_at);
    __sb.Append(",Recovery_remain_time: ");
    __sb.Append(Recovery_remain_time);
    __sb.Append(",Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(",Status_hero: ");
    __sb.Append(Status_hero);
    __sb.Append(",Time_bonus: ");
    // Nested messages are appended through their own ToString. A null Time_bonus appends nothing.
    __sb.Append(Time_bonus);
    __sb.Append(",Traits: ");
    __sb.Append(Traits);
    __sb.Append(",Type_growing: ");
    __sb.Append(Type_growing);
    __sb.Append(",Type_growth_policy: ");
    __sb.Append(Type_growth_policy);
    __sb.Append(",Unit: ");
    __sb.Append(Unit);
    __sb.Append(",Unit_count: ");
    __sb.Append(Unit_count);
    __sb.Append(",Unit_max: ");
    __sb.Append(Unit_max);
    __sb.Append(",Villain_fame: ");
    __sb.Append(Villain_fame);
    __sb.Append(",Villain_grade: ");
    __sb.Append(Villain_grade);
    __sb.Append(",Type_unit: ");
    __sb.Append(Type_unit);
    // This closing parenthesis pairs with the one in the opening text.
    __sb.Append(")");
    return __sb.ToString();
  }

}
