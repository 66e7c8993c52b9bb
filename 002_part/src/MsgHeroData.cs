/*
 * Holds thirteen fields mixing ints, strings, two lists (MsgEquipSlot and MsgTrait items) and two
 * nested structs (MsgStat and MsgUnitSimple), and converts them between a LitJson tree, a Thrift
 * protocol stream and a debug string. Setters raise per-field __isset flags, and both readers
 * assign through the setters. Write emits only flagged fields, skips null references, and goes in
 * id order 1 through 13. Nested values are not parsed here: each list element and sub-struct is
 * created fresh and reads or writes itself on the same tree or protocol.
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
public class MsgHeroData : TBase
{
  /// <summary>
  /// Backing fields default to 0 or null, and only __isset says whether a value was really given.
  /// </summary>
  private int _atk;
  private string _card_id;
  private List<MsgEquipSlot> _equip_slots;
  private string _grade;
  private int _hp;
  /// <summary>
  /// Null until set or read. Each read puts a new instance here instead of updating the old one,
  /// and _unit behaves the same way.
  /// </summary>
  private MsgStat _init_stat;
  private int _level_max;
  private string _name;
  private string _nick;
  private List<MsgTrait> _traits;
  private string _type_growth_policy;
  private string _type_pack;
  private MsgUnitSimple _unit;

  public MsgHeroData() {
  }

  public int Atk
  {
    get
    {
      return _atk;
    }
    set
    {
      __isset.atk = true;
      this._atk = value;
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

  /// <summary>
  /// The getter returns the live list, so outside changes to it are what Write later sends.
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

  public int Hp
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

  public MsgStat Init_stat
  {
    get
    {
      return _init_stat;
    }
    set
    {
      __isset.init_stat = true;
      this._init_stat = value;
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

  public string Type_pack
  {
    get
    {
      return _type_pack;
    }
    set
    {
      __isset.type_pack = true;
      this._type_pack = value;
    }
  }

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

  /// <summary>
  /// Flags start false on a new instance and are only ever raised. Write relies on them, above all
  /// for Atk, Hp and Level_max, where 0 is a valid value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool atk;
    public bool card_id;
    public bool equip_slots;
    public bool grade;
    public bool hp;
    public bool init_stat;
    public bool level_max;
    public bool name;
    public bool nick;
    public bool traits;
    public bool type_growth_policy;
    public bool type_pack;
    public bool unit;
  }

  /// <summary>
  /// With use_schema true the keys are field ids as strings, so Atk comes from "1", Equip_slots
  /// from "3" and Unit from "13"; otherwise the field names are used. Keys yielding null are
  /// skipped and keep old values, and every nested read gets the same use_schema.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_atk = null;
    if (use_schema) {
      key_atk = "1";
    }else {
      key_atk = "atk";
    }
    if (_value[key_atk] != null) {
      this.__isset.atk = true;
      Atk = (int)_value[key_atk];
    }
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "2";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_equip_slots = null;
    if (use_schema) {
      key_equip_slots = "3";
    }else {
      key_equip_slots = "equip_slots";
    }
    if (_value[key_equip_slots] != null) {
      this.__isset.equip_slots = true;
      // A fresh list replaces any earlier one and is filled in array order; an empty array gives
      // an empty but present list.
      Equip_slots = new List<MsgEquipSlot>();
      JsonData _list1 = _value[key_equip_slots];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgEquipSlot _elem3;
        _elem3 = new MsgEquipSlot();
        _elem3.Read(_list1[_i2], use_schema);
        Equip_slots.Add(_elem3);
      }
    }
    string key_grade = null;
    if (use_schema) {
      key_grade = "4";
    }else {
      key_grade = "grade";
    }
    if (_value[key_grade] != null) {
      this.__isset.grade = true;
      Grade = (string)_value[key_grade];
    }
    string key_hp = null;
    if (use_schema) {
      key_hp = "5";
    }else {
      key_hp = "hp";
    }
    if (_value[key_hp] != null) {
      this.__isset.hp = true;
      Hp = (int)_value[key_hp];
    }
    string key_init_stat = null;
    if (use_schema) {
      key_init_stat = "6";
    }else {
      key_init_stat = "init_stat";
    }
    if (_value[key_init_stat] != null) {
      this.__isset.init_stat = true;
      // A new MsgStat is built before reading, so a stat object a caller took earlier is left
      // unchanged and no longer belongs to this instance.
      Init_stat = new MsgStat();
      Init_stat.Read(_value[key_init_stat], use_schema);
    }
    string key_level_max = null;
    if (use_schema) {
      key_level_max = "7";
    }else {
      key_level_max = "level_max";
    }
    if (_value[key_level_max] != null) {
      this.__isset.level_max = true;
      Level_max = (int)_value[key_level_max];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "8";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_nick = null;
    if (use_schema) {
      key_nick = "9";
    }else {
      key_nick = "nick";
    }
    if (_value[key_nick] != null) {
      this.__isset.nick = true;
      Nick = (string)_value[key_nick];
    }
    string key_traits = null;
    if (use_schema) {
      key_traits = "10";
    }else {
      key_traits = "traits";
    }
    if (_value[key_traits] != null) {
      this.__isset.traits = true;
      Traits = new List<MsgTrait>();
      JsonData _list4 = _value[key_traits];
      // Works the same way as the equip-slot loop, each MsgTrait reading its own element with the
      // parent's key style.
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgTrait _elem6;
        _elem6 = new MsgTrait();
        _elem6.Read(_list4[_i5], use_schema);
        Traits.Add(_elem6);
      }
    }
    string key_type_growth_policy = null;
    if (use_schema) {
      key_type_growth_policy = "11";
    }else {
      key_type_growth_policy = "type_growth_policy";
    }
    if (_value[key_type_growth_policy] != null) {
      this.__isset.type_growth_policy = true;
      Type_growth_policy = (string)_value[key_type_growth_policy];
    }
    string key_type_pack = null;
    if (use_schema) {
      key_type_pack = "12";
    }else {
      key_type_pack = "type_pack";
    }
    if (_value[key_type_pack] != null) {
      this.__isset.type_pack = true;
      Type_pack = (string)_value[key_type_pack];
    }
    string key_unit = null;
    if (use_schema) {
      key_unit = "13";
    }else {
      key_unit = "unit";
    }
    if (_value[key_unit] != null) {
      this.__isset.unit = true;
      Unit = new MsgUnitSimple();
      // The nested unit reads its own keys from the sub-object, not from this object's level.
      Unit.Read(_value[key_unit], use_schema);
    }
  }

  /// <summary>
  /// Reads fields until the stop marker and dispatches ids 1 to 13 by expected wire type. A wrong
  /// type or an unknown id is skipped so the stream stays aligned, and fields not present keep
  /// prior values.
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
          if (field.Type == TType.I32) {
            Atk = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              // Equip_slots is replaced, not appended to, and then filled with the header's count
              // of whole MsgEquipSlot structs.
              Equip_slots = new List<MsgEquipSlot>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgEquipSlot _elem9;
                _elem9 = new MsgEquipSlot();
                _elem9.Read(iprot);
                Equip_slots.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Grade = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Hp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          // Field 6 is read only when it arrives as a Struct; otherwise it is skipped and the
          // previous Init_stat stays. Field 13 follows the same rule.
          if (field.Type == TType.Struct) {
            Init_stat = new MsgStat();
            Init_stat.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Level_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Nick = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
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
        case 11:
          if (field.Type == TType.String) {
            Type_growth_policy = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.String) {
            Type_pack = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.Struct) {
            Unit = new MsgUnitSimple();
            Unit.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Skips unknown ids whole, so extra fields from the sender do not break reading.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes flagged fields in id order with one reused TField, then a stop marker. For example,
  /// after setting only Hp = 0 and Name = null, the output holds field 5 with 0 and nothing else,
  /// because a null Name is dropped despite its flag.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroData");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An int field is sent on its flag alone, so an Atk that was set is written even when it is 0.
    if (__isset.atk) {
      field.Name = "atk";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Atk);
      oprot.WriteFieldEnd();
    }
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    if (Equip_slots != null && __isset.equip_slots) {
      field.Name = "equip_slots";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The header carries struct as the element type and the count at this moment, followed by
        // each slot's own fields.
        oprot.WriteListBegin(new TList(TType.Struct, Equip_slots.Count));
        foreach (MsgEquipSlot _iter13 in Equip_slots)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Grade != null && __isset.grade) {
      field.Name = "grade";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Grade);
      oprot.WriteFieldEnd();
    }
    if (__isset.hp) {
      field.Name = "hp";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hp);
      oprot.WriteFieldEnd();
    }
    // The nested struct writes its whole field sequence between this field's begin and end.
    if (Init_stat != null && __isset.init_stat) {
      field.Name = "init_stat";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Init_stat.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.level_max) {
      field.Name = "level_max";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level_max);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Nick != null && __isset.nick) {
      field.Name = "nick";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Nick);
      oprot.WriteFieldEnd();
    }
    if (Traits != null && __isset.traits) {
      field.Name = "traits";
      field.Type = TType.List;
      field.ID = 10;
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
    if (Type_growth_policy != null && __isset.type_growth_policy) {
      field.Name = "type_growth_policy";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_growth_policy);
      oprot.WriteFieldEnd();
    }
    if (Type_pack != null && __isset.type_pack) {
      field.Name = "type_pack";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_pack);
      oprot.WriteFieldEnd();
    }
    if (Unit != null && __isset.unit) {
      field.Name = "unit";
      field.Type = TType.Struct;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      Unit.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists all thirteen fields regardless of flags. Nested structs print their own ToString, the
  /// two lists print List's ToString rather than their items, and null strings print nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroData(");
    __sb.Append("Atk: ");
    __sb.Append(Atk);
    __sb.Append(",Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Equip_slots: ");
    __sb.Append(Equip_slots);
    __sb.Append(",Grade: ");
    __sb.Append(Grade);
    __sb.Append(",Hp: ");
    __sb.Append(Hp);
    __sb.Append(",Init_stat: ");
    __sb.Append(Init_stat);
    __sb.Append(",Level_max: ");
    __sb.Append(Level_max);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Nick: ");
    __sb.Append(Nick);
    __sb.Append(",Traits: ");
    __sb.Append(Traits);
    __sb.Append(",Type_growth_policy: ");
    __sb.Append(Type_growth_policy);
    __sb.Append(",Type_pack: ");
    __sb.Append(Type_pack);
    __sb.Append(",Unit: ");
    __sb.Append(Unit);
    __sb.Append(")");
    return __sb.ToString();
  }

}
