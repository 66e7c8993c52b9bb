/*
 * Holds nine hero fields: four strings, two 32-bit integers and three booleans, with conversion to
 * and from JSON and the Thrift format. Every property setter raises its __isset flag, and both
 * Read overloads assign through those setters, so whatever was read is also marked for Write.
 * Write treats the two kinds of field differently. Strings need both a flag and a non-null value,
 * while integers and booleans need only the flag because they have no null state. Field IDs 1 to
 * 9, in declaration order, serve both as the Thrift tags and as the numeric JSON keys.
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
public class MsgHeadHero : TBase
{
  private string _card_id;
  private string _grade;
  /// <summary>
  /// Defaults to 0 until set. A value of 0 alone does not show that anything was received;
  /// __isset.villain_grade records that.
  /// </summary>
  private int _villain_grade;
  private int _level;
  private string _name;
  private string _nick;
  /// <summary>
  /// These three default to false. Only the matching __isset flag tells whether false was received
  /// or never set.
  /// </summary>
  private bool _has_P;
  private bool _has_I;
  private bool _has_L;

  public MsgHeadHero() {
  }

  /// <summary>
  /// As with every setter here, assigning null still raises the flag, but Write skips null strings
  /// anyway.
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
  /// Setting 0 still raises the flag, so Write sends an explicit 0 rather than omitting the field.
  /// </summary>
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

  /// <summary>
  /// Nine flags, one per field in ID order. For the int and bool fields they are the only record of
  /// presence.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool card_id;
    public bool grade;
    public bool villain_grade;
    public bool level;
    public bool name;
    public bool nick;
    public bool has_P;
    public bool has_I;
    public bool has_L;
  }

  /// <summary>
  /// With use_schema true, keys run "1" to "9" in field order, so Level comes from "4" and Has_L
  /// from "9"; otherwise the field names are used. Values are converted by explicit casts from
  /// JsonData to each field's type. A key whose value is null leaves that field and its flag
  /// untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "1";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_grade = null;
    if (use_schema) {
      key_grade = "2";
    }else {
      key_grade = "grade";
    }
    if (_value[key_grade] != null) {
      this.__isset.grade = true;
      Grade = (string)_value[key_grade];
    }
    string key_villain_grade = null;
    if (use_schema) {
      key_villain_grade = "3";
    }else {
      key_villain_grade = "villain_grade";
    }
    if (_value[key_villain_grade] != null) {
      this.__isset.villain_grade = true;
      Villain_grade = (int)_value[key_villain_grade];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "4";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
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
    string key_has_P = null;
    if (use_schema) {
      key_has_P = "7";
    }else {
      key_has_P = "has_P";
    }
    if (_value[key_has_P] != null) {
      this.__isset.has_P = true;
      Has_P = (bool)_value[key_has_P];
    }
    string key_has_I = null;
    if (use_schema) {
      key_has_I = "8";
    }else {
      key_has_I = "has_I";
    }
    if (_value[key_has_I] != null) {
      this.__isset.has_I = true;
      Has_I = (bool)_value[key_has_I];
    }
    string key_has_L = null;
    if (use_schema) {
      key_has_L = "9";
    }else {
      key_has_L = "has_L";
    }
    if (_value[key_has_L] != null) {
      this.__isset.has_L = true;
      Has_L = (bool)_value[key_has_L];
    }
  }

  /// <summary>
  /// Each known ID is accepted only with its declared type: string for 1, 2, 5 and 6, I32 for 3 and
  /// 4, and Bool for 7 to 9. A mismatch or an unknown ID is skipped, so the field keeps its prior
  /// value and flag.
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
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Grade = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Villain_grade = iprot.ReadI32();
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
        case 7:
          if (field.Type == TType.Bool) {
            Has_P = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Bool) {
            Has_I = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Bool) {
            Has_L = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, whether it was read or skipped, keeping the
      // protocol's field framing balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Fields are written in ID order with one reused TField. Its name, type and ID are all
  /// overwritten before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeadHero");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    if (Grade != null && __isset.grade) {
      field.Name = "grade";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Grade);
      oprot.WriteFieldEnd();
    }
    // There is no null check here. An int field is sent whenever its flag is set, including an
    // explicit 0; e.g. Villain_grade = 0 writes field 3 with value 0.
    if (__isset.villain_grade) {
      field.Name = "villain_grade";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Villain_grade);
      oprot.WriteFieldEnd();
    }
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
    // Booleans follow the same rule, so Has_P = false still writes field 7 once assigned, while an
    // untouched Has_P writes nothing.
    if (__isset.has_P) {
      field.Name = "has_P";
      field.Type = TType.Bool;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_P);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_I) {
      field.Name = "has_I";
      field.Type = TType.Bool;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_I);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_L) {
      field.Name = "has_L";
      field.Type = TType.Bool;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_L);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the field loop in the reader's Read.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Integers and booleans print their current values, so an unset Level shows as 0 and an unset
  /// Has_P as False; null strings print as nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeadHero(");
    __sb.Append("Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Grade: ");
    __sb.Append(Grade);
    __sb.Append(",Villain_grade: ");
    __sb.Append(Villain_grade);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Nick: ");
    __sb.Append(Nick);
    __sb.Append(",Has_P: ");
    __sb.Append(Has_P);
    __sb.Append(",Has_I: ");
    __sb.Append(Has_I);
    __sb.Append(",Has_L: ");
    __sb.Append(Has_L);
    __sb.Append(")");
    return __sb.ToString();
  }

}
