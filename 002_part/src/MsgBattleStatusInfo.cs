/*
 * A status entry with a string type, an int turn count and a string condition. It is read from
 * LitJson or Thrift and written to Thrift, and it appears as list elements inside the skill actor
 * and target messages. Setters raise the __isset flags that Write consults. Clone gives a
 * field-by-field copy.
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
public class MsgBattleStatusInfo : TBase, ICloneable
{
  private string _status_type;
  private int _turn;
  private string _condition;

  public MsgBattleStatusInfo() {
  }

  public string Status_type
  {
    get
    {
      return _status_type;
    }
    set
    {
      __isset.status_type = true;
      this._status_type = value;
    }
  }

  public int Turn
  {
    get
    {
      return _turn;
    }
    set
    {
      __isset.turn = true;
      this._turn = value;
    }
  }

  public string Condition
  {
    get
    {
      return _condition;
    }
    set
    {
      __isset.condition = true;
      this._condition = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool status_type;
    public bool turn;
    public bool condition;
  }

  /// <summary>
  /// Keys are "1", "2" and "3" with use_schema, otherwise "status_type", "turn" and "condition".
  /// The numbers match the binary field IDs.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_status_type = null;
    if (use_schema) {
      key_status_type = "1";
    }else {
      key_status_type = "status_type";
    }
    if (_value[key_status_type] != null) {
      this.__isset.status_type = true;
      Status_type = (string)_value[key_status_type];
    }
    string key_turn = null;
    if (use_schema) {
      key_turn = "2";
    }else {
      key_turn = "turn";
    }
    if (_value[key_turn] != null) {
      this.__isset.turn = true;
      // Turn uses LitJson's explicit int conversion, so the JSON value is expected to be an
      // integer.
      Turn = (int)_value[key_turn];
    }
    string key_condition = null;
    if (use_schema) {
      key_condition = "3";
    }else {
      key_condition = "condition";
    }
    if (_value[key_condition] != null) {
      this.__isset.condition = true;
      Condition = (string)_value[key_condition];
    }
  }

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
            Status_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Turn is accepted only as I32. Any other wire type under ID 2 is skipped, and Turn
          // keeps its old value.
          if (field.Type == TType.I32) {
            Turn = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Condition = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgBattleStatusInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Status_type != null && __isset.status_type) {
      field.Name = "status_type";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_type);
      oprot.WriteFieldEnd();
    }
    // There is no null check for the int, so the flag alone decides. A Turn never assigned is left
    // out rather than sent as 0, while an assigned 0 is sent.
    if (__isset.turn) {
      field.Name = "turn";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Turn);
      oprot.WriteFieldEnd();
    }
    if (Condition != null && __isset.condition) {
      field.Name = "condition";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Condition);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// MemberwiseClone copies the three fields and the __isset struct. The two strings are immutable,
  /// so the clone and the original can be reassigned independently.
  /// </summary>
  public object Clone() {
    return MemberwiseClone();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattleStatusInfo(");
    __sb.Append("Status_type: ");
    __sb.Append(Status_type);
    __sb.Append(",Turn: ");
    __sb.Append(Turn);
    __sb.Append(",Condition: ");
    __sb.Append(Condition);
    __sb.Append(")");
    return __sb.ToString();
  }

}
