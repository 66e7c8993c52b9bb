/*
 * Holds one prisoner record and converts it between three forms: a LitJson tree, a Thrift protocol
 * stream and a debug string. Every property setter also raises the matching flag in __isset. Write
 * reads those flags to decide which fields to emit, so a value is only sent if it was assigned or
 * read in. The JSON reader looks up each field either by its Thrift ID as text or by its
 * snake_case name, depending on use_schema. The Thrift reader matches each field on both ID and
 * wire type, and the nested hero is handed to MsgHero's own Read and Write with the same choice.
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
public class MsgPrisoner : TBase
{
  /// <summary>
  /// Backing fields, each paired with a flag in __isset that its property setter raises; no code
  /// here ever lowers a flag again.
  /// </summary>
  private int _escapes_in;
  private int _extension_need_artifact;
  private int _extension_need_cost;
  private MsgHero _hero;
  private int _need_gold;
  private int _need_rune;
  private int _need_time;
  private string _persuading_hero_id;
  private int _royal;

  public MsgPrisoner() {
  }

  /// <summary>
  /// Every setter below follows this pattern: assigning any value, including 0, marks the field as
  /// set, so Write will emit it.
  /// </summary>
  public int Escapes_in
  {
    get
    {
      return _escapes_in;
    }
    set
    {
      __isset.escapes_in = true;
      this._escapes_in = value;
    }
  }

  public int Extension_need_artifact
  {
    get
    {
      return _extension_need_artifact;
    }
    set
    {
      __isset.extension_need_artifact = true;
      this._extension_need_artifact = value;
    }
  }

  public int Extension_need_cost
  {
    get
    {
      return _extension_need_cost;
    }
    set
    {
      __isset.extension_need_cost = true;
      this._extension_need_cost = value;
    }
  }

  /// <summary>
  /// Assigning null still raises the hero flag, but Write also checks for null, so a null hero is
  /// left out of the output.
  /// </summary>
  public MsgHero Hero
  {
    get
    {
      return _hero;
    }
    set
    {
      __isset.hero = true;
      this._hero = value;
    }
  }

  public int Need_gold
  {
    get
    {
      return _need_gold;
    }
    set
    {
      __isset.need_gold = true;
      this._need_gold = value;
    }
  }

  public int Need_rune
  {
    get
    {
      return _need_rune;
    }
    set
    {
      __isset.need_rune = true;
      this._need_rune = value;
    }
  }

  public int Need_time
  {
    get
    {
      return _need_time;
    }
    set
    {
      __isset.need_time = true;
      this._need_time = value;
    }
  }

  public string Persuading_hero_id
  {
    get
    {
      return _persuading_hero_id;
    }
    set
    {
      __isset.persuading_hero_id = true;
      this._persuading_hero_id = value;
    }
  }

  public int Royal
  {
    get
    {
      return _royal;
    }
    set
    {
      __isset.royal = true;
      this._royal = value;
    }
  }

  /// <summary>
  /// Presence flags, one per field, read only by Write. Because the struct is a public field, a
  /// caller can clear a flag directly; the value then stays in memory and in ToString but is no
  /// longer written.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool escapes_in;
    public bool extension_need_artifact;
    public bool extension_need_cost;
    public bool hero;
    public bool need_gold;
    public bool need_rune;
    public bool need_time;
    public bool persuading_hero_id;
    public bool royal;
  }

  /// <summary>
  /// Fills fields from a JSON object. With use_schema true the keys are field IDs as strings, so
  /// {"1": 3, "5": 200} sets Escapes_in to 3 and Need_gold to 200; with it false the same data
  /// comes from {"escapes_in": 3, "need_gold": 200}. Null entries are skipped, and fields absent
  /// from the object keep whatever they held before, since nothing is reset first.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_escapes_in = null;
    if (use_schema) {
      key_escapes_in = "1";
    }else {
      key_escapes_in = "escapes_in";
    }
    if (_value[key_escapes_in] != null) {
      this.__isset.escapes_in = true;
      // Uses LitJson's explicit conversion from JsonData to int, which expects the entry to hold a
      // number.
      Escapes_in = (int)_value[key_escapes_in];
    }
    string key_extension_need_artifact = null;
    if (use_schema) {
      key_extension_need_artifact = "2";
    }else {
      key_extension_need_artifact = "extension_need_artifact";
    }
    if (_value[key_extension_need_artifact] != null) {
      this.__isset.extension_need_artifact = true;
      Extension_need_artifact = (int)_value[key_extension_need_artifact];
    }
    string key_extension_need_cost = null;
    if (use_schema) {
      key_extension_need_cost = "3";
    }else {
      key_extension_need_cost = "extension_need_cost";
    }
    if (_value[key_extension_need_cost] != null) {
      this.__isset.extension_need_cost = true;
      Extension_need_cost = (int)_value[key_extension_need_cost];
    }
    string key_hero = null;
    if (use_schema) {
      key_hero = "4";
    }else {
      key_hero = "hero";
    }
    // A new MsgHero replaces any previous one rather than being merged into it, and the nested
    // object reads its keys with the same use_schema choice.
    if (_value[key_hero] != null) {
      this.__isset.hero = true;
      Hero = new MsgHero();
      Hero.Read(_value[key_hero], use_schema);
    }
    string key_need_gold = null;
    if (use_schema) {
      key_need_gold = "5";
    }else {
      key_need_gold = "need_gold";
    }
    if (_value[key_need_gold] != null) {
      this.__isset.need_gold = true;
      Need_gold = (int)_value[key_need_gold];
    }
    string key_need_rune = null;
    if (use_schema) {
      key_need_rune = "6";
    }else {
      key_need_rune = "need_rune";
    }
    if (_value[key_need_rune] != null) {
      this.__isset.need_rune = true;
      Need_rune = (int)_value[key_need_rune];
    }
    string key_need_time = null;
    if (use_schema) {
      key_need_time = "7";
    }else {
      key_need_time = "need_time";
    }
    if (_value[key_need_time] != null) {
      this.__isset.need_time = true;
      Need_time = (int)_value[key_need_time];
    }
    string key_persuading_hero_id = null;
    if (use_schema) {
      key_persuading_hero_id = "8";
    }else {
      key_persuading_hero_id = "persuading_hero_id";
    }
    if (_value[key_persuading_hero_id] != null) {
      this.__isset.persuading_hero_id = true;
      Persuading_hero_id = (string)_value[key_persuading_hero_id];
    }
    string key_royal = null;
    if (use_schema) {
      key_royal = "9";
    }else {
      key_royal = "royal";
    }
    if (_value[key_royal] != null) {
      this.__isset.royal = true;
      Royal = (int)_value[key_royal];
    }
  }

  /// <summary>
  /// Reads field headers until the Stop marker. A field is kept only when both its ID and its wire
  /// type match: ID 5 as I32 sets Need_gold, while ID 5 sent as a string, or an unknown ID such as
  /// 12, is skipped so the stream stays aligned for the next header.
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
            Escapes_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Extension_need_artifact = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Extension_need_cost = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            // The fresh MsgHero consumes the nested struct up to its own Stop marker before
            // ReadFieldEnd below closes field 4.
            Hero = new MsgHero();
            Hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Need_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Need_rune = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Need_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Persuading_hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Royal = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes flagged fields in ascending ID order and then a Stop marker. For example, if only
  /// Need_gold = 500 and Royal = 1 were assigned, the output holds fields 5 and 9 and then Stop. A
  /// single TField is reused, with its name, type and ID overwritten before each field.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPrisoner");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.escapes_in) {
      field.Name = "escapes_in";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Escapes_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.extension_need_artifact) {
      field.Name = "extension_need_artifact";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Extension_need_artifact);
      oprot.WriteFieldEnd();
    }
    if (__isset.extension_need_cost) {
      field.Name = "extension_need_cost";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Extension_need_cost);
      oprot.WriteFieldEnd();
    }
    // Reference-typed fields need a raised flag and a non-null value; the int fields need only the
    // flag.
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_gold) {
      field.Name = "need_gold";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_rune) {
      field.Name = "need_rune";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_rune);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_time) {
      field.Name = "need_time";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_time);
      oprot.WriteFieldEnd();
    }
    if (Persuading_hero_id != null && __isset.persuading_hero_id) {
      field.Name = "persuading_hero_id";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Persuading_hero_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.royal) {
      field.Name = "royal";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Royal);
      oprot.WriteFieldEnd();
    }
    // This Stop marker is what ends the field loop in Read on the receiving side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists every field whether or not its flag is set, so unset ints show as 0. Null strings and a
  /// null hero add nothing after their label, and a non-null hero is shown through its own
  /// ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPrisoner(");
    __sb.Append("Escapes_in: ");
    __sb.Append(Escapes_in);
    __sb.Append(",Extension_need_artifact: ");
    __sb.Append(Extension_need_artifact);
    __sb.Append(",Extension_need_cost: ");
    __sb.Append(Extension_need_cost);
    __sb.Append(",Hero: ");
    __sb.Append(Hero);
    __sb.Append(",Need_gold: ");
    __sb.Append(Need_gold);
    __sb.Append(",Need_rune: ");
    __sb.Append(Need_rune);
    __sb.Append(",Need_time: ");
    __sb.Append(Need_time);
    __sb.Append(",Persuading_hero_id: ");
    __sb.Append(Persuading_hero_id);
    __sb.Append(",Royal: ");
    __sb.Append(Royal);
    __sb.Append(")");
    return __sb.ToString();
  }

}
