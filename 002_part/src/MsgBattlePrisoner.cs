/*
 * Holds one prisoner record of six optional values and moves it between memory, LitJson data and a
 * Thrift protocol stream. Each property setter raises a matching flag in __isset, and those flags
 * decide which values Write sends. Read(JsonData) finds values either by field name or by the
 * field's ID written as a string. Read(TProtocol) matches the numeric IDs 1 to 6, so one numbering
 * ties the two formats together. Neither Read clears earlier values, so reading into a reused
 * object keeps whatever an absent field held before.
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
public class MsgBattlePrisoner : TBase
{
  private string _hero_id;
  private string _card_id;
  private string _grade;
  private int _level;
  private string _name;
  private string _nick;

  public MsgBattlePrisoner() {
  }

  public string Hero_id
  {
    get
    {
      return _hero_id;
    }
    set
    {
      // The flag is raised on every assignment, including null. This holds for all six setters.
      // Write still leaves out a null string because it also tests for null.
      __isset.hero_id = true;
      this._hero_id = value;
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

  /// <summary>
  /// Presence flags, one per field. Nothing here resets a flag to false, so once a field is set its
  /// flag stays set for the life of the object.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_id;
    public bool card_id;
    public bool grade;
    public bool level;
    public bool name;
    public bool nick;
  }

  /// <summary>
  /// Fills fields from a LitJson object. With use_schema the keys are the field IDs as strings;
  /// otherwise they are the field names. The JSON must have been written with the same choice of
  /// keys.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero_id = null;
    // Example: with use_schema true the hero id is read from _value["1"], and with false from
    // _value["hero_id"].
    if (use_schema) {
      key_hero_id = "1";
    }else {
      key_hero_id = "hero_id";
    }
    // Only a non-null lookup result assigns the property. Otherwise the field keeps its current
    // value and flag.
    if (_value[key_hero_id] != null) {
      this.__isset.hero_id = true;
      Hero_id = (string)_value[key_hero_id];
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
    string key_grade = null;
    if (use_schema) {
      key_grade = "3";
    }else {
      key_grade = "grade";
    }
    if (_value[key_grade] != null) {
      this.__isset.grade = true;
      Grade = (string)_value[key_grade];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "4";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      // Level goes through LitJson's explicit int conversion, so the JSON value is expected to
      // hold an integer.
      Level = (int)_value[key_level];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "5";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_nick = null;
    if (use_schema) {
      key_nick = "6";
    }else {
      key_nick = "nick";
    }
    if (_value[key_nick] != null) {
      this.__isset.nick = true;
      Nick = (string)_value[key_nick];
    }
  }

  /// <summary>
  /// Reads a Thrift struct whose fields may come in any order. Each field is dispatched by ID until
  /// a Stop marker, and ReadFieldEnd closes each field before the next header.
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
          // A known ID with an unexpected wire type is skipped, not read. For example, ID 1
          // arriving as I32 leaves Hero_id unchanged.
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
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
          if (field.Type == TType.String) {
            Grade = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Nick = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped whole, so data that carries extra fields still parses.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the struct header, then each set field in ID order, then the Stop marker that
  /// Read(TProtocol) loops until.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgBattlePrisoner");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A string field needs both its flag and a non-null value, so a property set to null is left
    // out.
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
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
    if (Grade != null && __isset.grade) {
      field.Name = "grade";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Grade);
      oprot.WriteFieldEnd();
    }
    // Level is a value type, so only its flag decides. A Level explicitly set to 0 is written; one
    // never assigned is not.
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Nick != null && __isset.nick) {
      field.Name = "nick";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Nick);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists all six properties regardless of flags. A null string adds nothing after its label, and
  /// Level shows 0 when never set.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattlePrisoner(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Grade: ");
    __sb.Append(Grade);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Nick: ");
    __sb.Append(Nick);
    __sb.Append(")");
    return __sb.ToString();
  }

}
