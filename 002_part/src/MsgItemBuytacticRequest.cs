/*
 * Carries an integer amount and a tactic type string and converts them to and from JSON and a
 * Thrift protocol stream. Setters raise __isset flags that Write checks, and both Read overloads
 * assign through those setters. Amount is field 1 and Type_tactic is field 2, and these numbers
 * are also the JSON keys under use_schema.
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
public class MsgItemBuytacticRequest : TBase
{
  private int _amount;
  private string _type_tactic;

  public MsgItemBuytacticRequest() {
  }

  public int Amount
  {
    get
    {
      return _amount;
    }
    set
    {
      // Any assignment, including 0, marks Amount as set, so Write will emit it.
      __isset.amount = true;
      this._amount = value;
    }
  }

  public string Type_tactic
  {
    get
    {
      return _type_tactic;
    }
    set
    {
      __isset.type_tactic = true;
      this._type_tactic = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool amount;
    public bool type_tactic;
  }

  /// <summary>
  /// For example, {"amount":3,"type_tactic":"t"} with use_schema false sets Amount to 3 and
  /// Type_tactic to "t"; keys with a null value are passed over.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_amount = null;
    if (use_schema) {
      key_amount = "1";
    }else {
      key_amount = "amount";
    }
    if (_value[key_amount] != null) {
      this.__isset.amount = true;
      Amount = (int)_value[key_amount];
    }
    string key_type_tactic = null;
    if (use_schema) {
      key_type_tactic = "2";
    }else {
      key_type_tactic = "type_tactic";
    }
    if (_value[key_type_tactic] != null) {
      this.__isset.type_tactic = true;
      Type_tactic = (string)_value[key_type_tactic];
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
      // A field whose ID is known but whose wire type differs, such as amount sent as a string, is
      // skipped rather than converted.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Type_tactic = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgItemBuytacticRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Amount needs only its flag, while Type_tactic also needs a non-null value.
    if (__isset.amount) {
      field.Name = "amount";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
    }
    if (Type_tactic != null && __isset.type_tactic) {
      field.Name = "type_tactic";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_tactic);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Fields print even when never set, so an unset Amount shows as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemBuytacticRequest(");
    __sb.Append("Amount: ");
    __sb.Append(Amount);
    __sb.Append(",Type_tactic: ");
    __sb.Append(Type_tactic);
    __sb.Append(")");
    return __sb.ToString();
  }

}
