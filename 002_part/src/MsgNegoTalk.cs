/*
 * Carries four strings and an int Level between LitJson trees, Thrift protocols and a debug
 * string. Setters raise the matching __isset flag, and the two Read overloads assign through those
 * setters. Write then checks the flags to decide what to emit, so whatever was read can be written
 * out again. The binary form orders fields by IDs 1 to 5 and ends with a stop field. The JSON form
 * keys fields either by those IDs as strings or by the field names.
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
public class MsgNegoTalk : TBase
{
  private string _card_id;
  private int _level;
  private string _lord_id;
  private string _name;
  private string _text;

  public MsgNegoTalk() {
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

  public string Text
  {
    get
    {
      return _text;
    }
    set
    {
      __isset.text = true;
      this._text = value;
    }
  }

  /// <summary>
  /// The default struct value leaves every flag false, so a fresh object writes only the stop
  /// marker.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool card_id;
    public bool level;
    public bool lord_id;
    public bool name;
    public bool text;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "1";
    }else {
      key_card_id = "card_id";
    }
    // A field is assigned only when the lookup returns non-null, so a key yielding null leaves
    // both the field and its flag untouched. The explicit casts rely on LitJson's conversions and
    // need the JSON value to hold the matching kind.
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "2";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_lord_id = null;
    if (use_schema) {
      key_lord_id = "3";
    }else {
      key_lord_id = "lord_id";
    }
    if (_value[key_lord_id] != null) {
      this.__isset.lord_id = true;
      Lord_id = (string)_value[key_lord_id];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "4";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_text = null;
    if (use_schema) {
      key_text = "5";
    }else {
      key_text = "text";
    }
    if (_value[key_text] != null) {
      this.__isset.text = true;
      Text = (string)_value[key_text];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Reads one field header per pass until the stop marker. ReadFieldEnd follows every field,
    // skipped or not, which keeps the protocol aligned.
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
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Text = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped rather than rejected, so data carrying more fields than this
        // class still reads.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgNegoTalk");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused. Name, Type and ID are all overwritten before each
    // WriteFieldBegin, so every block must set all three.
    TField field = new TField();
    // A string needs both a set flag and a non-null value. Setting Card_id = null raises the flag,
    // yet the field is still left out.
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    // Level has no null check: once assigned, even 0 is written, while a Level that was never
    // assigned is omitted.
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (Lord_id != null && __isset.lord_id) {
      field.Name = "lord_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_id);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Text != null && __isset.text) {
      field.Name = "text";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Text);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Fields print whether set or not. A null string appends nothing and an unset Level shows 0, so
  /// the text cannot tell unset from default.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgNegoTalk(");
    __sb.Append("Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Lord_id: ");
    __sb.Append(Lord_id);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Text: ");
    __sb.Append(Text);
    __sb.Append(")");
    return __sb.ToString();
  }

}
