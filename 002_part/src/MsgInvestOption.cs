/*
 * Holds one option record with an id, a name and two integers, and converts it to and from JSON
 * and a Thrift protocol stream. Each setter raises a matching flag in __isset, and Write reads
 * those flags to decide which fields to emit. Both Read overloads assign through the setters, so
 * anything they load is also flagged. Field numbers 1 to 4 are used by the binary reader, by the
 * writer and as the JSON keys under use_schema, so all three must stay aligned.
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
public class MsgInvestOption : TBase
{
  private string _option_id;
  private string _name;
  private int _dev_point;
  private int _gold_cost;

  public MsgInvestOption() {
  }

  public string Option_id
  {
    get
    {
      return _option_id;
    }
    set
    {
      // Any assignment counts as set, even null or an unchanged value, so Write emits the field
      // afterwards as long as the string is non-null.
      __isset.option_id = true;
      this._option_id = value;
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

  public int Dev_point
  {
    get
    {
      return _dev_point;
    }
    set
    {
      __isset.dev_point = true;
      this._dev_point = value;
    }
  }

  public int Gold_cost
  {
    get
    {
      return _gold_cost;
    }
    set
    {
      __isset.gold_cost = true;
      this._gold_cost = value;
    }
  }

  /// <summary>
  /// Presence flags, one per field; a new instance has all of them false, so it writes an empty
  /// struct.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool option_id;
    public bool name;
    public bool dev_point;
    public bool gold_cost;
  }

  /// <summary>
  /// With use_schema the keys are the field numbers as strings ("1" to "4"), otherwise the field
  /// names. A key whose value is null leaves that property and its flag as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_option_id = null;
    if (use_schema) {
      key_option_id = "1";
    }else {
      key_option_id = "option_id";
    }
    if (_value[key_option_id] != null) {
      this.__isset.option_id = true;
      // The explicit cast expects the JSON value to hold a string; {"option_id":"a1"} with
      // use_schema false sets Option_id to "a1".
      Option_id = (string)_value[key_option_id];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "2";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_dev_point = null;
    if (use_schema) {
      key_dev_point = "3";
    }else {
      key_dev_point = "dev_point";
    }
    if (_value[key_dev_point] != null) {
      this.__isset.dev_point = true;
      Dev_point = (int)_value[key_dev_point];
    }
    string key_gold_cost = null;
    if (use_schema) {
      key_gold_cost = "4";
    }else {
      key_gold_cost = "gold_cost";
    }
    if (_value[key_gold_cost] != null) {
      this.__isset.gold_cost = true;
      Gold_cost = (int)_value[key_gold_cost];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker and accepts a field only when both its ID and its wire type
  /// match; anything else is skipped so the stream stays aligned. No field is reset first, so
  /// fields missing from the stream keep their earlier values and flags.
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
            Option_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Dev_point = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Gold_cost = iprot.ReadI32();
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgInvestOption");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Strings need a non-null value as well as the flag; the integer fields below need only the
    // flag, so a set zero is still written.
    if (Option_id != null && __isset.option_id) {
      field.Name = "option_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Option_id);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.dev_point) {
      field.Name = "dev_point";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Dev_point);
      oprot.WriteFieldEnd();
    }
    if (__isset.gold_cost) {
      field.Name = "gold_cost";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Gold_cost);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the field list and is what Read's loop breaks on.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whether set or not; a null string appends nothing, giving for example
  /// MsgInvestOption(Option_id: ,Name: ,Dev_point: 0,Gold_cost: 0).
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgInvestOption(");
    __sb.Append("Option_id: ");
    __sb.Append(Option_id);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Dev_point: ");
    __sb.Append(Dev_point);
    __sb.Append(",Gold_cost: ");
    __sb.Append(Gold_cost);
    __sb.Append(")");
    return __sb.ToString();
  }

}
