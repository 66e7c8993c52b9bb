/*
 * Holds a string Id and an int Value and moves them in and out of LitJson trees and Thrift
 * protocols. Each setter raises its __isset flag, and both Read overloads assign through those
 * setters, so anything read is also flagged for Write. Write emits only flagged fields, and Id
 * only when it is non-null, in ascending ID order. It then writes a stop field, which is what the
 * binary Read loop waits for.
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
public class MsgNegoOption : TBase
{
  private string _id;
  private int _value;

  public MsgNegoOption() {
  }

  public string Id
  {
    get
    {
      return _id;
    }
    set
    {
      __isset.id = true;
      this._id = value;
    }
  }

  public int Value
  {
    get
    {
      return _value;
    }
    set
    {
      __isset.value = true;
      this._value = value;
    }
  }

  /// <summary>
  /// Holds one flag per field, and all are false on a new object. A caller can clear a flag to keep
  /// an assigned field out of Write.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool value;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // With use_schema the keys are the field IDs as strings, so {"1":"a","2":5} and
    // {"id":"a","value":5} both give Id "a" and Value 5.
    string key_id = null;
    if (use_schema) {
      key_id = "1";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_value = null;
    if (use_schema) {
      key_value = "2";
    }else {
      key_value = "value";
    }
    if (_value[key_value] != null) {
      this.__isset.value = true;
      Value = (int)_value[key_value];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // A stop field ends the struct. Fields with an unknown ID or a mismatched type are skipped,
      // so input that carries extra fields still reads.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Value = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgNegoOption");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (__isset.value) {
      field.Name = "value";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Value);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgNegoOption(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Value: ");
    __sb.Append(Value);
    __sb.Append(")");
    return __sb.ToString();
  }

}
