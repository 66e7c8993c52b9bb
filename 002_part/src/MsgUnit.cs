/*
 * Describes a unit with fourteen optional fields and converts it to and from JSON and Thrift:
 * numeric stats, display strings, a list of per-level MsgUnitLevel records and a list of follow-up
 * unit ids. The properties record assignment in __isset, and both Read methods assign through
 * them. Write emits only flagged fields and also requires strings and lists to be non-null. The
 * JSON schema keys, the Read switch and Write share field numbers 1 to 14, so they must stay in
 * step. Lists are rebuilt from scratch on every read rather than appended to.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgUnit : TBase
{
  /// <summary>
  /// Numeric fields default to 0 and the rest to null; __isset, not the value, says whether each
  /// was assigned.
  /// </summary>
  private string _advantage_desc;
  private int _atk_random_max;
  private int _hp_random_max;
  private string _icon_id;
  private int _level;
  /// <summary>
  /// Level_info holds nested structs, written as a Thrift list of Struct elements; _next_unit_ids
  /// holds plain strings, written as a list of String.
  /// </summary>
  private List<MsgUnitLevel> _level_info;
  private string _name;
  private List<string> _next_unit_ids;
  private string _option_desc;
  private string _resist_desc;
  private int _supply_cost;
  private int _tier;
  private string _type_unit;
  private string _unit_id;

  public MsgUnit() {
  }

  /// <summary>
  /// Assigning null marks the field present, but Write still leaves a null string out.
  /// </summary>
  public string Advantage_desc
  {
    get
    {
      return _advantage_desc;
    }
    set
    {
      __isset.advantage_desc = true;
      this._advantage_desc = value;
    }
  }

  /// <summary>
  /// Value-typed properties like this one have no null state, so the flag is the only record that a
  /// value was given.
  /// </summary>
  public int Atk_random_max
  {
    get
    {
      return _atk_random_max;
    }
    set
    {
      __isset.atk_random_max = true;
      this._atk_random_max = value;
    }
  }

  public int Hp_random_max
  {
    get
    {
      return _hp_random_max;
    }
    set
    {
      __isset.hp_random_max = true;
      this._hp_random_max = value;
    }
  }

  public string Icon_id
  {
    get
    {
      return _icon_id;
    }
    set
    {
      __isset.icon_id = true;
      this._icon_id = value;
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
  /// The setter stores the caller's list reference itself, so later changes to that list show up in
  /// the next Write.
  /// </summary>
  public List<MsgUnitLevel> Level_info
  {
    get
    {
      return _level_info;
    }
    set
    {
      __isset.level_info = true;
      this._level_info = value;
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

  public List<string> Next_unit_ids
  {
    get
    {
      return _next_unit_ids;
    }
    set
    {
      __isset.next_unit_ids = true;
      this._next_unit_ids = value;
    }
  }

  public string Option_desc
  {
    get
    {
      return _option_desc;
    }
    set
    {
      __isset.option_desc = true;
      this._option_desc = value;
    }
  }

  public string Resist_desc
  {
    get
    {
      return _resist_desc;
    }
    set
    {
      __isset.resist_desc = true;
      this._resist_desc = value;
    }
  }

  public int Supply_cost
  {
    get
    {
      return _supply_cost;
    }
    set
    {
      __isset.supply_cost = true;
      this._supply_cost = value;
    }
  }

  public int Tier
  {
    get
    {
      return _tier;
    }
    set
    {
      __isset.tier = true;
      this._tier = value;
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

  public string Unit_id
  {
    get
    {
      return _unit_id;
    }
    set
    {
      __isset.unit_id = true;
      this._unit_id = value;
    }
  }

  /// <summary>
  /// One flag for each of the fourteen fields, all false after construction; clearing one directly
  /// keeps that field out of Write.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool advantage_desc;
    public bool atk_random_max;
    public bool hp_random_max;
    public bool icon_id;
    public bool level;
    public bool level_info;
    public bool name;
    public bool next_unit_ids;
    public bool option_desc;
    public bool resist_desc;
    public bool supply_cost;
    public bool tier;
    public bool type_unit;
    public bool unit_id;
  }

  /// <summary>
  /// Reads the fourteen keys in order. With use_schema the keys are "1" to "14" as strings ("11"
  /// for supply_cost, for example); otherwise they are the field names. Null entries leave the
  /// field and its flag unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_advantage_desc = null;
    if (use_schema) {
      key_advantage_desc = "1";
    }else {
      key_advantage_desc = "advantage_desc";
    }
    if (_value[key_advantage_desc] != null) {
      this.__isset.advantage_desc = true;
      Advantage_desc = (string)_value[key_advantage_desc];
    }
    string key_atk_random_max = null;
    if (use_schema) {
      key_atk_random_max = "2";
    }else {
      key_atk_random_max = "atk_random_max";
    }
    if (_value[key_atk_random_max] != null) {
      this.__isset.atk_random_max = true;
      // The entry is converted with LitJson's explicit int cast, so it should hold an integer
      // value.
      Atk_random_max = (int)_value[key_atk_random_max];
    }
    string key_hp_random_max = null;
    if (use_schema) {
      key_hp_random_max = "3";
    }else {
      key_hp_random_max = "hp_random_max";
    }
    if (_value[key_hp_random_max] != null) {
      this.__isset.hp_random_max = true;
      Hp_random_max = (int)_value[key_hp_random_max];
    }
    string key_icon_id = null;
    if (use_schema) {
      key_icon_id = "4";
    }else {
      key_icon_id = "icon_id";
    }
    if (_value[key_icon_id] != null) {
      this.__isset.icon_id = true;
      Icon_id = (string)_value[key_icon_id];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "5";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_level_info = null;
    if (use_schema) {
      key_level_info = "6";
    }else {
      key_level_info = "level_info";
    }
    // A present entry replaces Level_info with a new list. A JSON array of two objects yields
    // exactly two MsgUnitLevel items, each read by its own Read with the same use_schema. An empty
    // array yields an empty list that is still flagged.
    if (_value[key_level_info] != null) {
      this.__isset.level_info = true;
      Level_info = new List<MsgUnitLevel>();
      JsonData _list1 = _value[key_level_info];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgUnitLevel _elem3;
        _elem3 = new MsgUnitLevel();
        _elem3.Read(_list1[_i2], use_schema);
        Level_info.Add(_elem3);
      }
    }
    string key_name = null;
    if (use_schema) {
      key_name = "7";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_next_unit_ids = null;
    if (use_schema) {
      key_next_unit_ids = "8";
    }else {
      key_next_unit_ids = "next_unit_ids";
    }
    if (_value[key_next_unit_ids] != null) {
      this.__isset.next_unit_ids = true;
      // Each element is cast to string one at a time, and the array order is kept.
      Next_unit_ids = new List<string>();
      JsonData _list4 = _value[key_next_unit_ids];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        string _elem6;
        _elem6 = (string)_list4[_i5];
        Next_unit_ids.Add(_elem6);
      }
    }
    string key_option_desc = null;
    if (use_schema) {
      key_option_desc = "9";
    }else {
      key_option_desc = "option_desc";
    }
    if (_value[key_option_desc] != null) {
      this.__isset.option_desc = true;
      Option_desc = (string)_value[key_option_desc];
    }
    string key_resist_desc = null;
    if (use_schema) {
      // From field 10 on, the schema keys have two digits and still match the Thrift IDs.
      key_resist_desc = "10";
    }else {
      key_resist_desc = "resist_desc";
    }
    if (_value[key_resist_desc] != null) {
      this.__isset.resist_desc = true;
      Resist_desc = (string)_value[key_resist_desc];
    }
    string key_supply_cost = null;
    if (use_schema) {
      key_supply_cost = "11";
    }else {
      key_supply_cost = "supply_cost";
    }
    if (_value[key_supply_cost] != null) {
      this.__isset.supply_cost = true;
      Supply_cost = (int)_value[key_supply_cost];
    }
    string key_tier = null;
    if (use_schema) {
      key_tier = "12";
    }else {
      key_tier = "tier";
    }
    if (_value[key_tier] != null) {
      this.__isset.tier = true;
      Tier = (int)_value[key_tier];
    }
    string key_type_unit = null;
    if (use_schema) {
      key_type_unit = "13";
    }else {
      key_type_unit = "type_unit";
    }
    if (_value[key_type_unit] != null) {
      this.__isset.type_unit = true;
      Type_unit = (string)_value[key_type_unit];
    }
    string key_unit_id = null;
    if (use_schema) {
      key_unit_id = "14";
    }else {
      key_unit_id = "unit_id";
    }
    if (_value[key_unit_id] != null) {
      this.__isset.unit_id = true;
      Unit_id = (string)_value[key_unit_id];
    }
  }

  /// <summary>
  /// Loops until the Stop marker and accepts a field only when both its ID and wire type match;
  /// mismatched or unknown fields are skipped whole, so the position in the stream stays correct.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Advantage_desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Stats such as atk_random_max arrive as 32-bit integers; any other wire type under ID 2
          // is skipped.
          if (field.Type == TType.I32) {
            Atk_random_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Hp_random_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Icon_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          // For a list field the list header supplies the element count; the element type in the
          // header is not checked, and each element is read as the type this field expects.
          if (field.Type == TType.List) {
            {
              // A fresh list per occurrence means a repeated field 6 replaces the earlier list.
              Level_info = new List<MsgUnitLevel>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgUnitLevel _elem9;
                _elem9 = new MsgUnitLevel();
                _elem9.Read(iprot);
                Level_info.Add(_elem9);
              }
              // ReadListEnd must come before ReadFieldEnd to close the nested list framing.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              // Strings are read one per element, in list order, into a new list.
              Next_unit_ids = new List<string>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                string _elem12;
                _elem12 = iprot.ReadString();
                Next_unit_ids.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Option_desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Resist_desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Supply_cost = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Tier = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.String) {
            Type_unit = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.String) {
            Unit_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, matched or skipped.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes set fields in ID order 1 to 14. Ints need only their flag, so a Level assigned 0 is
  /// sent as 0 while an unassigned Level is omitted; strings and lists must also be non-null.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgUnit");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Advantage_desc != null && __isset.advantage_desc) {
      field.Name = "advantage_desc";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Advantage_desc);
      oprot.WriteFieldEnd();
    }
    if (__isset.atk_random_max) {
      field.Name = "atk_random_max";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Atk_random_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.hp_random_max) {
      field.Name = "hp_random_max";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hp_random_max);
      oprot.WriteFieldEnd();
    }
    if (Icon_id != null && __isset.icon_id) {
      field.Name = "icon_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Icon_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    // A flagged empty list is still written, as a header with count 0, which Read turns back into
    // an empty list.
    if (Level_info != null && __isset.level_info) {
      field.Name = "level_info";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and count up front; three levels, for example,
        // give TList(Struct, 3) followed by three nested structs. Read uses that count to know how
        // many elements to read.
        oprot.WriteListBegin(new TList(TType.Struct, Level_info.Count));
        // Each element writes its own nested struct through its Write method.
        foreach (MsgUnitLevel _iter13 in Level_info)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Next_unit_ids != null && __isset.next_unit_ids) {
      field.Name = "next_unit_ids";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        // For Next_unit_ids holding "a" and "b" this writes a String list header with count 2,
        // then the two strings.
        oprot.WriteListBegin(new TList(TType.String, Next_unit_ids.Count));
        foreach (string _iter14 in Next_unit_ids)
        {
          oprot.WriteString(_iter14);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Option_desc != null && __isset.option_desc) {
      field.Name = "option_desc";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Option_desc);
      oprot.WriteFieldEnd();
    }
    if (Resist_desc != null && __isset.resist_desc) {
      field.Name = "resist_desc";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Resist_desc);
      oprot.WriteFieldEnd();
    }
    if (__isset.supply_cost) {
      field.Name = "supply_cost";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Supply_cost);
      oprot.WriteFieldEnd();
    }
    if (__isset.tier) {
      field.Name = "tier";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Tier);
      oprot.WriteFieldEnd();
    }
    if (Type_unit != null && __isset.type_unit) {
      field.Name = "type_unit";
      field.Type = TType.String;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_unit);
      oprot.WriteFieldEnd();
    }
    if (Unit_id != null && __isset.unit_id) {
      field.Name = "unit_id";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Unit_id);
      oprot.WriteFieldEnd();
    }
    // Stop closes the field sequence that Read(TProtocol) loops over.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists print through List&lt;T&gt;.ToString, which gives the type name rather than the items,
  /// and unset ints print as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgUnit(");
    __sb.Append("Advantage_desc: ");
    __sb.Append(Advantage_desc);
    __sb.Append(",Atk_random_max: ");
    __sb.Append(Atk_random_max);
    __sb.Append(",Hp_random_max: ");
    __sb.Append(Hp_random_max);
    __sb.Append(",Icon_id: ");
    __sb.Append(Icon_id);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Level_info: ");
    __sb.Append(Level_info);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Next_unit_ids: ");
    __sb.Append(Next_unit_ids);
    __sb.Append(",Option_desc: ");
    __sb.Append(Option_desc);
    __sb.Append(",Resist_desc: ");
    __sb.Append(Resist_desc);
    __sb.Append(",Supply_cost: ");
    __sb.Append(Supply_cost);
    __sb.Append(",Tier: ");
    __sb.Append(Tier);
    __sb.Append(",Type_unit: ");
    __sb.Append(Type_unit);
    __sb.Append(",Unit_id: ");
    __sb.Append(Unit_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
