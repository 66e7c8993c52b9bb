/*
 * Holds fifteen optional fields, including a MsgHero, a list of strings and a list of
 * MsgBattleHeroInfo records, and converts them to and from LitJson data and the Thrift binary
 * protocol. Each property setter raises the field's __isset flag. Write uses that flag, together
 * with a null check for reference types, to decide which fields to emit. Both Read methods
 * overwrite only the fields that appear in the input, so calling one on a used instance merges
 * into its existing state. List elements are handled by MsgBattleHeroInfo's own Read and Write, so
 * that class's field IDs shape this nested data too.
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
public class MsgBattlePartyInfo : TBase
{
  /// <summary>
  /// Backing fields; ints and longs default to 0 and references to null, which is also what an
  /// unset field reads as.
  /// </summary>
  private string _lord_id;
  private string _lord_name;
  private int _lord_level;
  private string _legion_name;
  private MsgHero _head_hero;
  /// <summary>
  /// Lists are held by reference: the setter stores the given list itself and raises the flag, so
  /// later changes to that list show up in Write.
  /// </summary>
  private List<string> _hero_ids;
  private List<MsgBattleHeroInfo> _hero_infos;
  private int _unit_count_before;
  private int _unit_count_after;
  private int _unit_count_max;
  private int _medal_acquired;
  private int _fame_acquired;
  private long _hp_before;
  private long _hp_after;
  private long _hp_max;

  public MsgBattlePartyInfo() {
  }

  /// <summary>
  /// Assigning any property, even to null or to the value already held, raises its flag.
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

  public int Lord_level
  {
    get
    {
      return _lord_level;
    }
    set
    {
      __isset.lord_level = true;
      this._lord_level = value;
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

  public MsgHero Head_hero
  {
    get
    {
      return _head_hero;
    }
    set
    {
      __isset.head_hero = true;
      this._head_hero = value;
    }
  }

  public List<string> Hero_ids
  {
    get
    {
      return _hero_ids;
    }
    set
    {
      __isset.hero_ids = true;
      this._hero_ids = value;
    }
  }

  public List<MsgBattleHeroInfo> Hero_infos
  {
    get
    {
      return _hero_infos;
    }
    set
    {
      __isset.hero_infos = true;
      this._hero_infos = value;
    }
  }

  public int Unit_count_before
  {
    get
    {
      return _unit_count_before;
    }
    set
    {
      __isset.unit_count_before = true;
      this._unit_count_before = value;
    }
  }

  public int Unit_count_after
  {
    get
    {
      return _unit_count_after;
    }
    set
    {
      __isset.unit_count_after = true;
      this._unit_count_after = value;
    }
  }

  public int Unit_count_max
  {
    get
    {
      return _unit_count_max;
    }
    set
    {
      __isset.unit_count_max = true;
      this._unit_count_max = value;
    }
  }

  public int Medal_acquired
  {
    get
    {
      return _medal_acquired;
    }
    set
    {
      __isset.medal_acquired = true;
      this._medal_acquired = value;
    }
  }

  public int Fame_acquired
  {
    get
    {
      return _fame_acquired;
    }
    set
    {
      __isset.fame_acquired = true;
      this._fame_acquired = value;
    }
  }

  public long Hp_before
  {
    get
    {
      return _hp_before;
    }
    set
    {
      __isset.hp_before = true;
      this._hp_before = value;
    }
  }

  public long Hp_after
  {
    get
    {
      return _hp_after;
    }
    set
    {
      __isset.hp_after = true;
      this._hp_after = value;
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

  /// <summary>
  /// Presence flags, one per field, all false on a new instance; they are public, so code can clear
  /// a flag to drop a field from Write without touching its value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_id;
    public bool lord_name;
    public bool lord_level;
    public bool legion_name;
    public bool head_hero;
    public bool hero_ids;
    public bool hero_infos;
    public bool unit_count_before;
    public bool unit_count_after;
    public bool unit_count_max;
    public bool medal_acquired;
    public bool fame_acquired;
    public bool hp_before;
    public bool hp_after;
    public bool hp_max;
  }

  /// <summary>
  /// With use_schema each field is looked up by its ID as a string, so unit_count_max uses "10" and
  /// hp_max uses "15"; otherwise it is looked up by field name. Keys whose lookup yields null are
  /// skipped and keep their previous value and flag.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_lord_id = null;
    if (use_schema) {
      key_lord_id = "1";
    }else {
      key_lord_id = "lord_id";
    }
    if (_value[key_lord_id] != null) {
      this.__isset.lord_id = true;
      Lord_id = (string)_value[key_lord_id];
    }
    string key_lord_name = null;
    if (use_schema) {
      key_lord_name = "2";
    }else {
      key_lord_name = "lord_name";
    }
    if (_value[key_lord_name] != null) {
      this.__isset.lord_name = true;
      Lord_name = (string)_value[key_lord_name];
    }
    string key_lord_level = null;
    if (use_schema) {
      key_lord_level = "3";
    }else {
      key_lord_level = "lord_level";
    }
    // Lord_level is cast to int from the JSON value under key "3" or "lord_level".
    if (_value[key_lord_level] != null) {
      this.__isset.lord_level = true;
      Lord_level = (int)_value[key_lord_level];
    }
    string key_legion_name = null;
    if (use_schema) {
      key_legion_name = "4";
    }else {
      key_legion_name = "legion_name";
    }
    if (_value[key_legion_name] != null) {
      this.__isset.legion_name = true;
      Legion_name = (string)_value[key_legion_name];
    }
    string key_head_hero = null;
    if (use_schema) {
      key_head_hero = "5";
    }else {
      key_head_hero = "head_hero";
    }
    if (_value[key_head_hero] != null) {
      // Head_hero is replaced by a new MsgHero read from the nested value with the same key mode.
      this.__isset.head_hero = true;
      Head_hero = new MsgHero();
      Head_hero.Read(_value[key_head_hero], use_schema);
    }
    string key_hero_ids = null;
    if (use_schema) {
      key_hero_ids = "6";
    }else {
      key_hero_ids = "hero_ids";
    }
    // A present list replaces the old one entirely, and elements are appended in JSON order. An
    // empty JSON array yields an empty list with the flag set.
    if (_value[key_hero_ids] != null) {
      this.__isset.hero_ids = true;
      Hero_ids = new List<string>();
      JsonData _list1 = _value[key_hero_ids];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        // Each element is cast to string; a JSON array ["a","b"] gives a Hero_ids with Count 2, in
        // the same order.
        _elem3 = (string)_list1[_i2];
        Hero_ids.Add(_elem3);
      }
    }
    string key_hero_infos = null;
    if (use_schema) {
      key_hero_infos = "7";
    }else {
      key_hero_infos = "hero_infos";
    }
    if (_value[key_hero_infos] != null) {
      this.__isset.hero_infos = true;
      Hero_infos = new List<MsgBattleHeroInfo>();
      JsonData _list4 = _value[key_hero_infos];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgBattleHeroInfo _elem6;
        // Each element gets its own MsgBattleHeroInfo, read with the same use_schema setting, so
        // nested keys follow the same mode as the outer ones.
        _elem6 = new MsgBattleHeroInfo();
        _elem6.Read(_list4[_i5], use_schema);
        Hero_infos.Add(_elem6);
      }
    }
    string key_unit_count_before = null;
    if (use_schema) {
      key_unit_count_before = "8";
    }else {
      key_unit_count_before = "unit_count_before";
    }
    // The three unit counts use IDs 8, 9 and 10, both as JSON schema keys and as binary field IDs.
    if (_value[key_unit_count_before] != null) {
      this.__isset.unit_count_before = true;
      Unit_count_before = (int)_value[key_unit_count_before];
    }
    string key_unit_count_after = null;
    if (use_schema) {
      key_unit_count_after = "9";
    }else {
      key_unit_count_after = "unit_count_after";
    }
    if (_value[key_unit_count_after] != null) {
      this.__isset.unit_count_after = true;
      Unit_count_after = (int)_value[key_unit_count_after];
    }
    string key_unit_count_max = null;
    if (use_schema) {
      key_unit_count_max = "10";
    }else {
      key_unit_count_max = "unit_count_max";
    }
    if (_value[key_unit_count_max] != null) {
      this.__isset.unit_count_max = true;
      Unit_count_max = (int)_value[key_unit_count_max];
    }
    string key_medal_acquired = null;
    if (use_schema) {
      key_medal_acquired = "11";
    }else {
      key_medal_acquired = "medal_acquired";
    }
    // medal_acquired and fame_acquired are ints under keys "11" and "12" in schema mode.
    if (_value[key_medal_acquired] != null) {
      this.__isset.medal_acquired = true;
      Medal_acquired = (int)_value[key_medal_acquired];
    }
    string key_fame_acquired = null;
    if (use_schema) {
      key_fame_acquired = "12";
    }else {
      key_fame_acquired = "fame_acquired";
    }
    if (_value[key_fame_acquired] != null) {
      this.__isset.fame_acquired = true;
      Fame_acquired = (int)_value[key_fame_acquired];
    }
    string key_hp_before = null;
    if (use_schema) {
      key_hp_before = "13";
    }else {
      key_hp_before = "hp_before";
    }
    if (_value[key_hp_before] != null) {
      this.__isset.hp_before = true;
      // The hp values are longs, matching their I64 wire type; the counts above are ints.
      Hp_before = (long)_value[key_hp_before];
    }
    string key_hp_after = null;
    if (use_schema) {
      key_hp_after = "14";
    }else {
      key_hp_after = "hp_after";
    }
    if (_value[key_hp_after] != null) {
      this.__isset.hp_after = true;
      Hp_after = (long)_value[key_hp_after];
    }
    string key_hp_max = null;
    if (use_schema) {
      key_hp_max = "15";
    }else {
      key_hp_max = "hp_max";
    }
    if (_value[key_hp_max] != null) {
      this.__isset.hp_max = true;
      Hp_max = (long)_value[key_hp_max];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker, in whatever order they arrive; a repeated ID overwrites
  /// the earlier value.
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
          // Each known ID is read only when its wire type matches; otherwise the value is skipped
          // and the field keeps its prior state.
          if (field.Type == TType.String) {
            Lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Lord_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Lord_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Legion_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          // A struct-typed field 5 gets a fresh MsgHero, which reads its own nested fields and
          // stop marker.
          if (field.Type == TType.Struct) {
            Head_hero = new MsgHero();
            Head_hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              // The list is created before its header is read, so a list field with count 0 still
              // leaves an empty, flagged Hero_ids.
              Hero_ids = new List<string>();
              // The header's element type is not checked; Count elements are read as strings. For
              // a count of 3, the loop reads three strings with _i8 running 0, 1, 2.
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                string _elem9;
                _elem9 = iprot.ReadString();
                Hero_ids.Add(_elem9);
              }
              // ReadListEnd follows the elements so the protocol is positioned for ReadFieldEnd.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              Hero_infos = new List<MsgBattleHeroInfo>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgBattleHeroInfo _elem12;
                // Each MsgBattleHeroInfo reads its own nested struct, including its stop marker,
                // before the next element starts.
                _elem12 = new MsgBattleHeroInfo();
                _elem12.Read(iprot);
                Hero_infos.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          // The int fields 8 to 12 all follow this pattern: they are read with ReadI32 when tagged
          // I32 and skipped otherwise.
          if (field.Type == TType.I32) {
            Unit_count_before = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Unit_count_after = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Unit_count_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Medal_acquired = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Fame_acquired = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          // Fields 13 to 15 are read with ReadI64 to match the long properties.
          if (field.Type == TType.I64) {
            Hp_before = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I64) {
            Hp_after = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I64) {
            Hp_max = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped whole, so extra fields in the input do not break parsing.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    // ReadStructEnd closes the struct after the loop has consumed the Stop marker.
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes flagged fields in ascending ID order, 1 to 15, between a struct header and a stop
  /// marker. One TField is reused, with its Name, Type and ID reset before each field.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgBattlePartyInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_id != null && __isset.lord_id) {
      field.Name = "lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_id);
      oprot.WriteFieldEnd();
    }
    if (Lord_name != null && __isset.lord_name) {
      field.Name = "lord_name";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_name);
      oprot.WriteFieldEnd();
    }
    // Int and long fields are written whenever flagged, including zero values; string, struct and
    // list fields also require a non-null value.
    if (__isset.lord_level) {
      field.Name = "lord_level";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lord_level);
      oprot.WriteFieldEnd();
    }
    if (Legion_name != null && __isset.legion_name) {
      field.Name = "legion_name";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_name);
      oprot.WriteFieldEnd();
    }
    if (Head_hero != null && __isset.head_hero) {
      field.Name = "head_hero";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Head_hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // A flagged but null list is omitted entirely, not written as an empty list.
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and the current Count, and the loop then writes
        // exactly that many strings; with Hero_ids = ["a","b"] the header says String, 2.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter13 in Hero_ids)
        {
          oprot.WriteString(_iter13);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Hero_infos != null && __isset.hero_infos) {
      field.Name = "hero_infos";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        // Each element writes itself as a full nested struct with its own stop marker; the header
        // count is Hero_infos.Count, which matches the number of elements the foreach writes.
        oprot.WriteListBegin(new TList(TType.Struct, Hero_infos.Count));
        foreach (MsgBattleHeroInfo _iter14 in Hero_infos)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.unit_count_before) {
      field.Name = "unit_count_before";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Unit_count_before);
      oprot.WriteFieldEnd();
    }
    if (__isset.unit_count_after) {
      field.Name = "unit_count_after";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Unit_count_after);
      oprot.WriteFieldEnd();
    }
    if (__isset.unit_count_max) {
      field.Name = "unit_count_max";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Unit_count_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.medal_acquired) {
      field.Name = "medal_acquired";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Medal_acquired);
      oprot.WriteFieldEnd();
    }
    if (__isset.fame_acquired) {
      field.Name = "fame_acquired";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Fame_acquired);
      oprot.WriteFieldEnd();
    }
    // Hp values go out as I64, so a reader must expect TType.I64 for IDs 13 to 15 or it will skip
    // them.
    if (__isset.hp_before) {
      field.Name = "hp_before";
      field.Type = TType.I64;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Hp_before);
      oprot.WriteFieldEnd();
    }
    if (__isset.hp_after) {
      field.Name = "hp_after";
      field.Type = TType.I64;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Hp_after);
      oprot.WriteFieldEnd();
    }
    if (__isset.hp_max) {
      field.Name = "hp_max";
      field.Type = TType.I64;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Hp_max);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the field loop in Read(TProtocol).
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whether flagged or not. Null strings and structs print nothing, and nested
  /// structs use their own ToString. The two lists print List.ToString output, which is the type
  /// name rather than the elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattlePartyInfo(");
    __sb.Append("Lord_id: ");
    __sb.Append(Lord_id);
    __sb.Append(",Lord_name: ");
    __sb.Append(Lord_name);
    __sb.Append(",Lord_level: ");
    __sb.Append(Lord_level);
    __sb.Append(",Legion_name: ");
    __sb.Append(Legion_name);
    __sb.Append(",Head_hero: ");
    __sb.Append(Head_hero);
    __sb.Append(",Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(",Hero_infos: ");
    __sb.Append(Hero_infos);
    __sb.Append(",Unit_count_before: ");
    __sb.Append(Unit_count_before);
    __sb.Append(",Unit_count_after: ");
    __sb.Append(Unit_count_after);
    __sb.Append(",Unit_count_max: ");
    __sb.Append(Unit_count_max);
    __sb.Append(",Medal_acquired: ");
    __sb.Append(Medal_acquired);
    __sb.Append(",Fame_acquired: ");
    __sb.Append(Fame_acquired);
    __sb.Append(",Hp_before: ");
    __sb.Append(Hp_before);
    __sb.Append(",Hp_after: ");
    __sb.Append(Hp_after);
    __sb.Append(",Hp_max: ");
    __sb.Append(Hp_max);
    __sb.Append(")");
    return __sb.ToString();
  }

}
