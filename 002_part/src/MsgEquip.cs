/*
 * Holds one equipment record and converts it between three forms: a LitJson JsonData tree, a
 * Thrift protocol stream, and a one-line debug string. Every property setter also raises the
 * matching flag in __isset, and Write uses those flags to decide which fields go on the wire, so a
 * field counts as present only after it was assigned or read. The same numbers 1 to 28 serve as
 * Thrift field IDs and as JSON keys in schema mode. Gem slots are nested MsgGemSlot records, each
 * handled by that type's own Read and Write.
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
/// Implements TBase so a Thrift protocol can read and write the record through Read(TProtocol) and
/// Write(TProtocol).
/// </summary>
[Serializable]
public class MsgEquip : TBase
{
  /// <summary>
  /// Backing fields start at the C# defaults (0, false, null) until a setter or a Read call fills
  /// them. The matching __isset flag, not the value, tells Write whether the field is present.
  /// </summary>
  private int _created_ago;
  private int _disarm_need_lp;
  private int _disarm_need_rune;
  private int _enchant_gold;
  private int _enchant_level;
  private string _equip_id;
  private int _evolution_gold;
  private int _evolution_stone_gold;
  /// <summary>
  /// Null until assigned or read; Write skips this list while it is null even if its flag is set.
  /// </summary>
  private List<MsgGemSlot> _gem_slots;
  private string _grade;
  private bool _has_refine_result;
  private string _hero_id;
  private int _int_bonus;
  private bool _is_new;
  private bool _is_protected;
  private bool _is_unique;
  private int _lds_bonus;
  private int _level_limit;
  private string _name;
  /// <summary>
  /// List of plain strings, read and written element by element; null until assigned.
  /// </summary>
  private List<string> _option_desces;
  private int _pow_bonus;
  private string _prefix;
  private int _refine_need_gold;
  private int _refine_need_stone;
  private int _sell_price;
  private string _type_equip;
  private string _type_equip_slot;
  private string _evolution_dest;

  /// <summary>
  /// Creates an empty record with every __isset flag false, so Write on a fresh instance emits only
  /// the field stop and the struct end.
  /// </summary>
  public MsgEquip() {
  }

  /// <summary>
  /// Each setter raises its flag before storing the value, so assigning the default value (for
  /// example 0) still marks the field present and Write will emit it.
  /// </summary>
  public int Created_ago
  {
    get
    {
      return _created_ago;
    }
    set
    {
      __isset.created_ago = true;
      this._created_ago = value;
    }
  }

  public int Disarm_need_lp
  {
    get
    {
      return _disarm_need_lp;
    }
    set
    {
      __isset.disarm_need_lp = true;
      this._disarm_need_lp = value;
    }
  }

  public int Disarm_need_rune
  {
    get
    {
      return _disarm_need_rune;
    }
    set
    {
      __isset.disarm_need_rune = true;
      this._disarm_need_rune = value;
    }
  }

  public int Enchant_gold
  {
    get
    {
      return _enchant_gold;
    }
    set
    {
      __isset.enchant_gold = true;
      this._enchant_gold = value;
    }
  }

  public int Enchant_level
  {
    get
    {
      return _enchant_level;
    }
    set
    {
      __isset.enchant_level = true;
      this._enchant_level = value;
    }
  }

  /// <summary>
  /// String property. Write needs both the flag and a non-null value before it emits the field, so
  /// setting it to null raises the flag but keeps the field off the wire.
  /// </summary>
  public string Equip_id
  {
    get
    {
      return _equip_id;
    }
    set
    {
      __isset.equip_id = true;
      this._equip_id = value;
    }
  }

  public int Evolution_gold
  {
    get
    {
      return _evolution_gold;
    }
    set
    {
      __isset.evolution_gold = true;
      this._evolution_gold = value;
    }
  }

  public int Evolution_stone_gold
  {
    get
    {
      return _evolution_stone_gold;
    }
    set
    {
      __isset.evolution_stone_gold = true;
      this._evolution_stone_gold = value;
    }
  }

  /// <summary>
  /// The setter stores the caller's list reference, so later changes the caller makes to that list
  /// show up in Write and ToString.
  /// </summary>
  public List<MsgGemSlot> Gem_slots
  {
    get
    {
      return _gem_slots;
    }
    set
    {
      __isset.gem_slots = true;
      this._gem_slots = value;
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

  /// <summary>
  /// Bool property. Like the int ones, Write emits it whenever its flag is set, including when the
  /// value is false.
  /// </summary>
  public bool Has_refine_result
  {
    get
    {
      return _has_refine_result;
    }
    set
    {
      __isset.has_refine_result = true;
      this._has_refine_result = value;
    }
  }

  public string Hero_id
  {
    get
    {
      return _hero_id;
    }
    set
    {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public int Int_bonus
  {
    get
    {
      return _int_bonus;
    }
    set
    {
      __isset.int_bonus = true;
      this._int_bonus = value;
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

  public bool Is_unique
  {
    get
    {
      return _is_unique;
    }
    set
    {
      __isset.is_unique = true;
      this._is_unique = value;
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

  public int Level_limit
  {
    get
    {
      return _level_limit;
    }
    set
    {
      __isset.level_limit = true;
      this._level_limit = value;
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

  /// <summary>
  /// Stores the caller's list reference directly; the same null rule as Gem_slots applies when
  /// writing.
  /// </summary>
  public List<string> Option_desces
  {
    get
    {
      return _option_desces;
    }
    set
    {
      __isset.option_desces = true;
      this._option_desces = value;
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

  public string Prefix
  {
    get
    {
      return _prefix;
    }
    set
    {
      __isset.prefix = true;
      this._prefix = value;
    }
  }

  public int Refine_need_gold
  {
    get
    {
      return _refine_need_gold;
    }
    set
    {
      __isset.refine_need_gold = true;
      this._refine_need_gold = value;
    }
  }

  public int Refine_need_stone
  {
    get
    {
      return _refine_need_stone;
    }
    set
    {
      __isset.refine_need_stone = true;
      this._refine_need_stone = value;
    }
  }

  public int Sell_price
  {
    get
    {
      return _sell_price;
    }
    set
    {
      __isset.sell_price = true;
      this._sell_price = value;
    }
  }

  public string Type_equip
  {
    get
    {
      return _type_equip;
    }
    set
    {
      __isset.type_equip = true;
      this._type_equip = value;
    }
  }

  public string Type_equip_slot
  {
    get
    {
      return _type_equip_slot;
    }
    set
    {
      __isset.type_equip_slot = true;
      this._type_equip_slot = value;
    }
  }

  public string Evolution_dest
  {
    get
    {
      return _evolution_dest;
    }
    set
    {
      __isset.evolution_dest = true;
      this._evolution_dest = value;
    }
  }

  /// <summary>
  /// Public struct field holding the presence flags, so callers can read or clear a flag in place.
  /// Clearing one hides that field from Write without changing its stored value.
  /// </summary>
  public Isset __isset;
  /// <summary>
  /// All-false by default because it is a value type. It has one bool per data field, named exactly
  /// as the field so the Read and Write blocks line up one to one.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool created_ago;
    public bool disarm_need_lp;
    public bool disarm_need_rune;
    public bool enchant_gold;
    public bool enchant_level;
    public bool equip_id;
    public bool evolution_gold;
    public bool evolution_stone_gold;
    public bool gem_slots;
    public bool grade;
    public bool has_refine_result;
    public bool hero_id;
    public bool int_bonus;
    public bool is_new;
    public bool is_protected;
    public bool is_unique;
    public bool lds_bonus;
    public bool level_limit;
    public bool name;
    public bool option_desces;
    public bool pow_bonus;
    public bool prefix;
    public bool refine_need_gold;
    public bool refine_need_stone;
    public bool sell_price;
    public bool type_equip;
    public bool type_equip_slot;
    public bool evolution_dest;
  }

  /// <summary>
  /// Fills fields from a JSON object. The keys are the numeric strings "1" to "28" when use_schema
  /// is true, and the snake_case field names otherwise. Fields whose lookup yields null are left
  /// untouched, so reading into a used instance keeps its earlier values for those fields. No flag
  /// is ever cleared.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_created_ago = null;
    // Example: with use_schema true the created_ago value is taken from key "1"; with false it is
    // taken from key "created_ago".
    if (use_schema) {
      key_created_ago = "1";
    }else {
      key_created_ago = "created_ago";
    }
    // Only a non-null entry is applied. The explicit cast uses LitJson's conversion, so the entry
    // has to hold an int for the cast to succeed.
    if (_value[key_created_ago] != null) {
      this.__isset.created_ago = true;
      // Going through the property raises the flag a second time, so the result is the same as the
      // line above alone.
      Created_ago = (int)_value[key_created_ago];
    }
    string key_disarm_need_lp = null;
    if (use_schema) {
      key_disarm_need_lp = "2";
    }else {
      key_disarm_need_lp = "disarm_need_lp";
    }
    if (_value[key_disarm_need_lp] != null) {
      this.__isset.disarm_need_lp = true;
      Disarm_need_lp = (int)_value[key_disarm_need_lp];
    }
    string key_disarm_need_rune = null;
    if (use_schema) {
      key_disarm_need_rune = "3";
    }else {
      key_disarm_need_rune = "disarm_need_rune";
    }
    if (_value[key_disarm_need_rune] != null) {
      this.__isset.disarm_need_rune = true;
      Disarm_need_rune = (int)_value[key_disarm_need_rune];
    }
    string key_enchant_gold = null;
    if (use_schema) {
      key_enchant_gold = "4";
    }else {
      key_enchant_gold = "enchant_gold";
    }
    if (_value[key_enchant_gold] != null) {
      this.__isset.enchant_gold = true;
      Enchant_gold = (int)_value[key_enchant_gold];
    }
    string key_enchant_level = null;
    if (use_schema) {
      key_enchant_level = "5";
    }else {
      key_enchant_level = "enchant_level";
    }
    if (_value[key_enchant_level] != null) {
      this.__isset.enchant_level = true;
      Enchant_level = (int)_value[key_enchant_level];
    }
    string key_equip_id = null;
    if (use_schema) {
      key_equip_id = "6";
    }else {
      key_equip_id = "equip_id";
    }
    // String fields are cast the same way, so the entry must hold a JSON string rather than a
    // number.
    if (_value[key_equip_id] != null) {
      this.__isset.equip_id = true;
      Equip_id = (string)_value[key_equip_id];
    }
    string key_evolution_gold = null;
    if (use_schema) {
      key_evolution_gold = "7";
    }else {
      key_evolution_gold = "evolution_gold";
    }
    if (_value[key_evolution_gold] != null) {
      this.__isset.evolution_gold = true;
      Evolution_gold = (int)_value[key_evolution_gold];
    }
    string key_evolution_stone_gold = null;
    if (use_schema) {
      key_evolution_stone_gold = "8";
    }else {
      key_evolution_stone_gold = "evolution_stone_gold";
    }
    if (_value[key_evolution_stone_gold] != null) {
      this.__isset.evolution_stone_gold = true;
      Evolution_stone_gold = (int)_value[key_evolution_stone_gold];
    }
    string key_gem_slots = null;
    if (use_schema) {
      key_gem_slots = "9";
    }else {
      key_gem_slots = "gem_slots";
    }
    // Builds a fresh list that replaces any earlier one, then parses each array element as a
    // MsgGemSlot. An empty JSON array still produces an empty list with the flag set, and Write
    // will then emit a zero-length list.
    if (_value[key_gem_slots] != null) {
      this.__isset.gem_slots = true;
      Gem_slots = new List<MsgGemSlot>();
      JsonData _list1 = _value[key_gem_slots];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgGemSlot _elem3;
        _elem3 = new MsgGemSlot();
        // The same use_schema value is passed down, so nested slot keys follow the same
        // numeric-or-name mode as this object.
        _elem3.Read(_list1[_i2], use_schema);
        Gem_slots.Add(_elem3);
      }
    }
    string key_grade = null;
    if (use_schema) {
      key_grade = "10";
    }else {
      key_grade = "grade";
    }
    if (_value[key_grade] != null) {
      this.__isset.grade = true;
      Grade = (string)_value[key_grade];
    }
    string key_has_refine_result = null;
    if (use_schema) {
      key_has_refine_result = "11";
    }else {
      key_has_refine_result = "has_refine_result";
    }
    // Bool fields use LitJson's bool cast, so the entry has to hold a JSON boolean.
    if (_value[key_has_refine_result] != null) {
      this.__isset.has_refine_result = true;
      Has_refine_result = (bool)_value[key_has_refine_result];
    }
    string key_hero_id = null;
    if (use_schema) {
      key_hero_id = "12";
    }else {
      key_hero_id = "hero_id";
    }
    if (_value[key_hero_id] != null) {
      this.__isset.hero_id = true;
      Hero_id = (string)_value[key_hero_id];
    }
    string key_int_bonus = null;
    if (use_schema) {
      key_int_bonus = "13";
    }else {
      key_int_bonus = "int_bonus";
    }
    if (_value[key_int_bonus] != null) {
      this.__isset.int_bonus = true;
      Int_bonus = (int)_value[key_int_bonus];
    }
    string key_is_new = null;
    if (use_schema) {
      key_is_new = "14";
    }else {
      key_is_new = "is_new";
    }
    if (_value[key_is_new] != null) {
      this.__isset.is_new = true;
      Is_new = (bool)_value[key_is_new];
    }
    string key_is_protected = null;
    if (use_schema) {
      key_is_protected = "15";
    }else {
      key_is_protected = "is_protected";
    }
    if (_value[key_is_protected] != null) {
      this.__isset.is_protected = true;
      Is_protected = (bool)_value[key_is_protected];
    }
    string key_is_unique = null;
    if (use_schema) {
      key_is_unique = "16";
    }else {
      key_is_unique = "is_unique";
    }
    if (_value[key_is_unique] != null) {
      this.__isset.is_unique = true;
      Is_unique = (bool)_value[key_is_unique];
    }
    string key_lds_bonus = null;
    if (use_schema) {
      key_lds_bonus = "17";
    }else {
      key_lds_bonus = "lds_bonus";
    }
    if (_value[key_lds_bonus] != null) {
      this.__isset.lds_bonus = true;
      Lds_bonus = (int)_value[key_lds_bonus];
    }
    string key_level_limit = null;
    if (use_schema) {
      key_level_limit = "18";
    }else {
      key_level_limit = "level_limit";
    }
    if (_value[key_level_limit] != null) {
      this.__isset.level_limit = true;
      Level_limit = (int)_value[key_level_limit];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "19";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_option_desces = null;
    if (use_schema) {
      key_option_desces = "20";
    }else {
      key_option_desces = "option_desces";
    }
    // Same replace-then-fill pattern as gem_slots, except each element is cast straight to string
    // instead of being parsed as a nested record.
    if (_value[key_option_desces] != null) {
      this.__isset.option_desces = true;
      Option_desces = new List<string>();
      JsonData _list4 = _value[key_option_desces];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        string _elem6;
        _elem6 = (string)_list4[_i5];
        Option_desces.Add(_elem6);
      }
    }
    string key_pow_bonus = null;
    if (use_schema) {
      key_pow_bonus = "21";
    }else {
      key_pow_bonus = "pow_bonus";
    }
    if (_value[key_pow_bonus] != null) {
      this.__isset.pow_bonus = true;
      Pow_bonus = (int)_value[key_pow_bonus];
    }
    string key_prefix = null;
    if (use_schema) {
      key_prefix = "22";
    }else {
      key_prefix = "prefix";
    }
    if (_value[key_prefix] != null) {
      this.__isset.prefix = true;
      Prefix = (string)_value[key_prefix];
    }
    string key_refine_need_gold = null;
    if (use_schema) {
      key_refine_need_gold = "23";
    }else {
      key_refine_need_gold = "refine_need_gold";
    }
    if (_value[key_refine_need_gold] != null) {
      this.__isset.refine_need_gold = true;
      Refine_need_gold = (int)_value[key_refine_need_gold];
    }
    string key_refine_need_stone = null;
    if (use_schema) {
      key_refine_need_stone = "24";
    }else {
      key_refine_need_stone = "refine_need_stone";
    }
    if (_value[key_refine_need_stone] != null) {
      this.__isset.refine_need_stone = true;
      Refine_need_stone = (int)_value[key_refine_need_stone];
    }
    string key_sell_price = null;
    if (use_schema) {
      key_sell_price = "25";
    }else {
      key_sell_price = "sell_price";
    }
    if (_value[key_sell_price] != null) {
      this.__isset.sell_price = true;
      Sell_price = (int)_value[key_sell_price];
    }
    string key_type_equip = null;
    if (use_schema) {
      key_type_equip = "26";
    }else {
      key_type_equip = "type_equip";
    }
    if (_value[key_type_equip] != null) {
      this.__isset.type_equip = true;
      Type_equip = (string)_value[key_type_equip];
    }
    string key_type_equip_slot = null;
    if (use_schema) {
      key_type_equip_slot = "27";
    }else {
      key_type_equip_slot = "type_equip_slot";
    }
    if (_value[key_type_equip_slot] != null) {
      this.__isset.type_equip_slot = true;
      Type_equip_slot = (string)_value[key_type_equip_slot];
    }
    string key_evolution_dest = null;
    if (use_schema) {
      key_evolution_dest = "28";
    }else {
      key_evolution_dest = "evolution_dest";
    }
    // Last of the 28 keys. The order of these blocks does not depend on the order of keys in the
    // JSON object, since each field is looked up by key.
    if (_value[key_evolution_dest] != null) {
      this.__isset.evolution_dest = true;
      Evolution_dest = (string)_value[key_evolution_dest];
    }
  }

  /// <summary>
  /// Reads a Thrift struct. Field headers are read in a loop until the Stop marker, and each field
  /// is dispatched on its numeric ID. Fields may arrive in any order, and a repeated ID simply
  /// overwrites the earlier value. Fields not present in the stream keep their current values and
  /// flags.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // The Stop marker is the only exit from the loop; Write emits it after the last field.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // The value is read only when the wire type matches the declared type. Example: if ID 1
          // arrives as a string it is skipped whole, and Created_ago and its flag stay unchanged.
          if (field.Type == TType.I32) {
            Created_ago = iprot.ReadI32();
          } else { 
            // Skipping consumes the field's bytes so the next ReadFieldBegin starts at the
            // following header. Without it the stream would fall out of step.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Disarm_need_lp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Disarm_need_rune = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Enchant_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Enchant_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            // Assigning through the property sets __isset.equip_id, so a record read from the wire
            // writes this field back out unless the value is null.
            Equip_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Evolution_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Evolution_stone_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          // A list is accepted only when the header type is List; the element type inside the list
          // header is not checked before each element is read as a MsgGemSlot.
          if (field.Type == TType.List) {
            {
              Gem_slots = new List<MsgGemSlot>();
              // The element count comes from the list header and drives the loop. A count of 0
              // yields an empty list with the flag set.
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgGemSlot _elem9;
                _elem9 = new MsgGemSlot();
                // Each slot reads its own nested struct, including that struct's begin, fields and
                // stop, from the same protocol, so the stream advances past one whole element per
                // pass.
                _elem9.Read(iprot);
                Gem_slots.Add(_elem9);
              }
              // Closes the list so the protocol is positioned for the ReadFieldEnd that follows
              // the switch.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Grade = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.Bool) {
            // Bool fields must arrive with the Bool wire type; any other type is skipped.
            Has_refine_result = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Int_bonus = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.Bool) {
            Is_new = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.Bool) {
            Is_protected = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.Bool) {
            Is_unique = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            Lds_bonus = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            Level_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.List) {
            {
              // Replaces any earlier list; each element is read as one string in header order.
              Option_desces = new List<string>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                string _elem12;
                _elem12 = iprot.ReadString();
                Option_desces.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            Pow_bonus = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.String) {
            Prefix = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.I32) {
            Refine_need_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.I32) {
            Refine_need_stone = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.I32) {
            Sell_price = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          if (field.Type == TType.String) {
            Type_equip = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 27:
          if (field.Type == TType.String) {
            Type_equip_slot = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 28:
          if (field.Type == TType.String) {
            Evolution_dest = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 28 are skipped, so extra fields in the stream do not break the read.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Pairs with the ReadFieldBegin at the top of the loop and runs for every field, whether it
      // was read or skipped.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the record as a Thrift struct named "MsgEquip", with fields in ascending ID order from
  /// 1 to 28. Int and bool fields are written when their flag is set. String and list fields also
  /// need a non-null value. Read(TProtocol) on the other side restores the same fields and flags.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgEquip");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field. Name, type and ID are overwritten before each
    // WriteFieldBegin, so all three must be set in each block.
    TField field = new TField();
    // Example: after Created_ago = 0 the flag is true and ID 1 is written with value 0; on a fresh
    // instance nothing is written for ID 1.
    if (__isset.created_ago) {
      field.Name = "created_ago";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Created_ago);
      oprot.WriteFieldEnd();
    }
    if (__isset.disarm_need_lp) {
      field.Name = "disarm_need_lp";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Disarm_need_lp);
      oprot.WriteFieldEnd();
    }
    if (__isset.disarm_need_rune) {
      field.Name = "disarm_need_rune";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Disarm_need_rune);
      oprot.WriteFieldEnd();
    }
    if (__isset.enchant_gold) {
      field.Name = "enchant_gold";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Enchant_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.enchant_level) {
      field.Name = "enchant_level";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Enchant_level);
      oprot.WriteFieldEnd();
    }
    // A null Equip_id is omitted even when its flag is set, so a reader sees the field as absent
    // rather than receiving a null string.
    if (Equip_id != null && __isset.equip_id) {
      field.Name = "equip_id";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Equip_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.evolution_gold) {
      field.Name = "evolution_gold";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Evolution_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.evolution_stone_gold) {
      field.Name = "evolution_stone_gold";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Evolution_stone_gold);
      oprot.WriteFieldEnd();
    }
    if (Gem_slots != null && __isset.gem_slots) {
      field.Name = "gem_slots";
      field.Type = TType.List;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      {
        // The list header records the element type Struct and the current count, which the reader
        // uses as its loop bound. The list must not change size between this call and the loop
        // below.
        oprot.WriteListBegin(new TList(TType.Struct, Gem_slots.Count));
        foreach (MsgGemSlot _iter13 in Gem_slots)
        {
          // Each slot writes its own complete nested struct, including its field stop.
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Grade != null && __isset.grade) {
      field.Name = "grade";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Grade);
      oprot.WriteFieldEnd();
    }
    // Written whenever flagged, so a false value is sent explicitly instead of being left to the
    // reader's default.
    if (__isset.has_refine_result) {
      field.Name = "has_refine_result";
      field.Type = TType.Bool;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_refine_result);
      oprot.WriteFieldEnd();
    }
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.int_bonus) {
      field.Name = "int_bonus";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Int_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_new) {
      field.Name = "is_new";
      field.Type = TType.Bool;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_new);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_protected) {
      field.Name = "is_protected";
      field.Type = TType.Bool;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_protected);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_unique) {
      field.Name = "is_unique";
      field.Type = TType.Bool;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_unique);
      oprot.WriteFieldEnd();
    }
    if (__isset.lds_bonus) {
      field.Name = "lds_bonus";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lds_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.level_limit) {
      field.Name = "level_limit";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level_limit);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Option_desces != null && __isset.option_desces) {
      field.Name = "option_desces";
      field.Type = TType.List;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      {
        // String lists carry element type String in the header and one WriteString per element.
        oprot.WriteListBegin(new TList(TType.String, Option_desces.Count));
        foreach (string _iter14 in Option_desces)
        {
          oprot.WriteString(_iter14);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.pow_bonus) {
      field.Name = "pow_bonus";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pow_bonus);
      oprot.WriteFieldEnd();
    }
    if (Prefix != null && __isset.prefix) {
      field.Name = "prefix";
      field.Type = TType.String;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Prefix);
      oprot.WriteFieldEnd();
    }
    if (__isset.refine_need_gold) {
      field.Name = "refine_need_gold";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Refine_need_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.refine_need_stone) {
      field.Name = "refine_need_stone";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Refine_need_stone);
      oprot.WriteFieldEnd();
    }
    if (__isset.sell_price) {
      field.Name = "sell_price";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Sell_price);
      oprot.WriteFieldEnd();
    }
    if (Type_equip != null && __isset.type_equip) {
      field.Name = "type_equip";
      field.Type = TType.String;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_equip);
      oprot.WriteFieldEnd();
    }
    if (Type_equip_slot != null && __isset.type_equip_slot) {
      field.Name = "type_equip_slot";
      field.Type = TType.String;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_equip_slot);
      oprot.WriteFieldEnd();
    }
    // Last field block; like the other strings it needs both the flag and a non-null value.
    if (Evolution_dest != null && __isset.evolution_dest) {
      field.Name = "evolution_dest";
      field.Type = TType.String;
      field.ID = 28;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Evolution_dest);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the field sequence; Read(TProtocol) relies on it to leave its loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a debug text of all 28 fields in ID order, ignoring __isset, so unset fields show their
  /// defaults. Null strings append nothing after their label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgEquip(");
    __sb.Append("Created_ago: ");
    __sb.Append(Created_ago);
    __sb.Append(",Disarm_need_lp: ");
    __sb.Append(Disarm_need_lp);
    __sb.Append(",Disarm_need_rune: ");
    __sb.Append(Disarm_need_rune);
    __sb.Append(",Enchant_gold: ");
    __sb.Append(Enchant_gold);
    __sb.Append(",Enchant_level: ");
    __sb.Append(Enchant_level);
    __sb.Append(",Equip_id: ");
    __sb.Append(Equip_id);
    __sb.Append(",Evolution_gold: ");
    __sb.Append(Evolution_gold);
    __sb.Append(",Evolution_stone_gold: ");
    __sb.Append(Evolution_stone_gold);
    __sb.Append(",Gem_slots: ");
    // StringBuilder.Append(object) calls the list's own ToString, which gives the list's type name
    // rather than its elements.
    __sb.Append(Gem_slots);
    __sb.Append(",Grade: ");
    __sb.Append(Grade);
    __sb.Append(",Has_refine_result: ");
    __sb.Append(Has_refine_result);
    __sb.Append(",Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Int_bonus: ");
    __sb.Append(Int_bonus);
    __sb.Append(",Is_new: ");
    __sb.Append(Is_new);
    __sb.Append(",Is_protected: ");
    __sb.Append(Is_protected);
    __sb.Append(",Is_unique: ");
    __sb.Append(Is_unique);
    __sb.Append(",Lds_bonus: ");
    __sb.Append(Lds_bonus);
    __sb.Append(",Level_limit: ");
    __sb.Append(Level_limit);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Option_desces: ");
    __sb.Append(Option_desces);
    __sb.Append(",Pow_bonus: ");
    __sb.Append(Pow_bonus);
    __sb.Append(",Prefix: ");
    __sb.Append(Prefix);
    __sb.Append(",Refine_need_gold: ");
    __sb.Append(Refine_need_gold);
    __sb.Append(",Refine_need_stone: ");
    __sb.Append(Refine_need_stone);
    __sb.Append(",Sell_price: ");
    __sb.Append(Sell_price);
    __sb.Append(",Type_equip: ");
    __sb.Append(Type_equip);
    __sb.Append(",Type_equip_slot: ");
    __sb.Append(Type_equip_slot);
    __sb.Append(",Evolution_dest: ");
    __sb.Append(Evolution_dest);
    __sb.Append(")");
    // The text starts with "MsgEquip(" and is closed by the ")" appended just before.
    return __sb.ToString();
  }

}
