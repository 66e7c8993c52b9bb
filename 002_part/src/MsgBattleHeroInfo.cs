/*
 * Holds eight optional fields, including two MsgHero values and a MsgBattleTraitInfo, and converts
 * them to and from LitJson data and the Thrift binary protocol. Every property setter raises the
 * matching __isset flag. Write consults those flags, plus a null check for reference types, so
 * only assigned or read fields are sent. Nested structs are handled by passing the same JsonData
 * and use_schema flag, or the same protocol, to their own Read and Write methods.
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
public class MsgBattleHeroInfo : TBase
{
  /// <summary>
  /// Backing fields; their defaults (0, null) stay readable even when the matching flag is false,
  /// so check __isset to tell an unset value from a real zero.
  /// </summary>
  private int _slot_id;
  private string _type_hero;
  private MsgHero _hero_before;
  private MsgHero _hero_after;
  private long _total_damage;
  private int _add_exp;
  private int _add_fame;
  private MsgBattleTraitInfo _trait_info;

  public MsgBattleHeroInfo() {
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

  public string Type_hero
  {
    get
    {
      return _type_hero;
    }
    set
    {
      __isset.type_hero = true;
      this._type_hero = value;
    }
  }

  public MsgHero Hero_before
  {
    get
    {
      return _hero_before;
    }
    set
    {
      __isset.hero_before = true;
      this._hero_before = value;
    }
  }

  public MsgHero Hero_after
  {
    get
    {
      return _hero_after;
    }
    set
    {
      __isset.hero_after = true;
      this._hero_after = value;
    }
  }

  public long Total_damage
  {
    get
    {
      return _total_damage;
    }
    set
    {
      __isset.total_damage = true;
      this._total_damage = value;
    }
  }

  public int Add_exp
  {
    get
    {
      return _add_exp;
    }
    set
    {
      __isset.add_exp = true;
      this._add_exp = value;
    }
  }

  public int Add_fame
  {
    get
    {
      return _add_fame;
    }
    set
    {
      __isset.add_fame = true;
      this._add_fame = value;
    }
  }

  public MsgBattleTraitInfo Trait_info
  {
    get
    {
      return _trait_info;
    }
    set
    {
      __isset.trait_info = true;
      this._trait_info = value;
    }
  }

  /// <summary>
  /// Presence flags, one per field; as a struct it starts all false and is copied by value when
  /// assigned elsewhere.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool slot_id;
    public bool type_hero;
    public bool hero_before;
    public bool hero_after;
    public bool total_damage;
    public bool add_exp;
    public bool add_fame;
    public bool trait_info;
  }

  /// <summary>
  /// Reads a field only if its key lookup yields non-null, so absent fields keep their earlier
  /// values and flags. With use_schema the keys are the field IDs as strings, so total_damage is
  /// looked up under "5"; otherwise it is looked up under "total_damage".
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_slot_id = null;
    if (use_schema) {
      key_slot_id = "1";
    }else {
      key_slot_id = "slot_id";
    }
    if (_value[key_slot_id] != null) {
      this.__isset.slot_id = true;
      // Slot_id uses the same pairing in both Read methods: key "1" in schema-mode JSON and ID 1
      // on the wire.
      Slot_id = (int)_value[key_slot_id];
    }
    string key_type_hero = null;
    if (use_schema) {
      key_type_hero = "2";
    }else {
      key_type_hero = "type_hero";
    }
    if (_value[key_type_hero] != null) {
      this.__isset.type_hero = true;
      Type_hero = (string)_value[key_type_hero];
    }
    string key_hero_before = null;
    if (use_schema) {
      key_hero_before = "3";
    }else {
      key_hero_before = "hero_before";
    }
    if (_value[key_hero_before] != null) {
      this.__isset.hero_before = true;
      // A new MsgHero is created on each read and filled from the nested JSON value with the same
      // use_schema setting, replacing any earlier reference.
      Hero_before = new MsgHero();
      Hero_before.Read(_value[key_hero_before], use_schema);
    }
    string key_hero_after = null;
    if (use_schema) {
      key_hero_after = "4";
    }else {
      key_hero_after = "hero_after";
    }
    if (_value[key_hero_after] != null) {
      this.__isset.hero_after = true;
      Hero_after = new MsgHero();
      Hero_after.Read(_value[key_hero_after], use_schema);
    }
    string key_total_damage = null;
    if (use_schema) {
      key_total_damage = "5";
    }else {
      key_total_damage = "total_damage";
    }
    if (_value[key_total_damage] != null) {
      this.__isset.total_damage = true;
      // Total_damage is cast to long, matching its I64 wire type in the binary form.
      Total_damage = (long)_value[key_total_damage];
    }
    string key_add_exp = null;
    if (use_schema) {
      key_add_exp = "6";
    }else {
      key_add_exp = "add_exp";
    }
    if (_value[key_add_exp] != null) {
      this.__isset.add_exp = true;
      Add_exp = (int)_value[key_add_exp];
    }
    string key_add_fame = null;
    if (use_schema) {
      key_add_fame = "7";
    }else {
      key_add_fame = "add_fame";
    }
    if (_value[key_add_fame] != null) {
      this.__isset.add_fame = true;
      Add_fame = (int)_value[key_add_fame];
    }
    string key_trait_info = null;
    if (use_schema) {
      key_trait_info = "8";
    }else {
      key_trait_info = "trait_info";
    }
    if (_value[key_trait_info] != null) {
      this.__isset.trait_info = true;
      Trait_info = new MsgBattleTraitInfo();
      Trait_info.Read(_value[key_trait_info], use_schema);
    }
  }

  /// <summary>
  /// Loops over fields until the Stop marker; fields may arrive in any order, and a later duplicate
  /// ID overwrites an earlier one.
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
          // A known ID with an unexpected wire type is skipped rather than read, so the field
          // keeps its prior value and flag.
          if (field.Type == TType.I32) {
            Slot_id = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Type_hero = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // Hero_before and Hero_after each get a fresh MsgHero, so the two never share an
          // instance after reading.
          if (field.Type == TType.Struct) {
            Hero_before = new MsgHero();
            Hero_before.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Hero_after = new MsgHero();
            Hero_after.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I64) {
            Total_damage = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Add_exp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Add_fame = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Struct) {
            Trait_info = new MsgBattleTraitInfo();
            Trait_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown field IDs are skipped whole, so input carrying extra fields still parses.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits fields in ascending ID order and reuses one TField object, overwriting its Name, Type
  /// and ID before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgBattleHeroInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Value-type fields are written whenever flagged, even when zero; reference fields below also
    // need a non-null value, so a flagged null is dropped.
    if (__isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Slot_id);
      oprot.WriteFieldEnd();
    }
    if (Type_hero != null && __isset.type_hero) {
      field.Name = "type_hero";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_hero);
      oprot.WriteFieldEnd();
    }
    if (Hero_before != null && __isset.hero_before) {
      field.Name = "hero_before";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      // The nested struct writes its own begin, fields, stop and end inside this field.
      Hero_before.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Hero_after != null && __isset.hero_after) {
      field.Name = "hero_after";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Hero_after.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.total_damage) {
      field.Name = "total_damage";
      field.Type = TType.I64;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Total_damage);
      oprot.WriteFieldEnd();
    }
    if (__isset.add_exp) {
      field.Name = "add_exp";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Add_exp);
      oprot.WriteFieldEnd();
    }
    if (__isset.add_fame) {
      field.Name = "add_fame";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Add_fame);
      oprot.WriteFieldEnd();
    }
    if (Trait_info != null && __isset.trait_info) {
      field.Name = "trait_info";
      field.Type = TType.Struct;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      Trait_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the reading loop on the other side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints current values whether or not they are flagged; null strings and structs append
  /// nothing, and nested structs contribute their own ToString text.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattleHeroInfo(");
    __sb.Append("Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(",Type_hero: ");
    __sb.Append(Type_hero);
    __sb.Append(",Hero_before: ");
    __sb.Append(Hero_before);
    __sb.Append(",Hero_after: ");
    __sb.Append(Hero_after);
    __sb.Append(",Total_damage: ");
    __sb.Append(Total_damage);
    __sb.Append(",Add_exp: ");
    __sb.Append(Add_exp);
    __sb.Append(",Add_fame: ");
    __sb.Append(Add_fame);
    __sb.Append(",Trait_info: ");
    __sb.Append(Trait_info);
    __sb.Append(")");
    return __sb.ToString();
  }

}
