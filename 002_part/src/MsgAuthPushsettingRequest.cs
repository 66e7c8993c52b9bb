/*
 * Carries two optional fields, a string Type_setting and a bool Value, and converts them between
 * Thrift protocol streams and LitJson trees. Each property setter raises its own __isset flag, and
 * Write checks the flags independently, so either field can be sent without the other. Field 1 is
 * the string and field 2 the bool. In JSON they are keyed "1" and "2" under use_schema, or
 * "type_setting" and "value" otherwise.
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
public class MsgAuthPushsettingRequest : TBase
{
  private string _type_setting;
  /// <summary>
  /// This field shares its name with the JSON Read parameter; inside that method, _value refers to
  /// the parameter, not this field.
  /// </summary>
  private bool _value;

  public MsgAuthPushsettingRequest() {
  }

  public string Type_setting
  {
    get
    {
      return _type_setting;
    }
    set
    {
      __isset.type_setting = true;
      this._type_setting = value;
    }
  }

  public bool Value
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_setting;
    public bool value;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_type_setting = null;
    if (use_schema) {
      key_type_setting = "1";
    }else {
      key_type_setting = "type_setting";
    }
    if (_value[key_type_setting] != null) {
      this.__isset.type_setting = true;
      Type_setting = (string)_value[key_type_setting];
    }
    string key_value = null;
    if (use_schema) {
      key_value = "2";
    }else {
      key_value = "value";
    }
    // Each key is checked on its own, so a tree holding only one of the two fields updates just
    // that field.
    if (_value[key_value] != null) {
      this.__isset.value = true;
      Value = (bool)_value[key_value];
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
      // Fields may arrive in any order; each is dispatched by its ID and checked against its
      // expected type.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Type_setting = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Value = iprot.ReadBool();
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
    TStruct struc = new TStruct("MsgAuthPushsettingRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Type_setting != null && __isset.type_setting) {
      field.Name = "type_setting";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_setting);
      oprot.WriteFieldEnd();
    }
    // A bool cannot be null, so only the flag decides; a false that was set is written just as a
    // true is.
    if (__isset.value) {
      field.Name = "value";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Value);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthPushsettingRequest(");
    __sb.Append("Type_setting: ");
    __sb.Append(Type_setting);
    __sb.Append(",Value: ");
    __sb.Append(Value);
    __sb.Append(")");
    return __sb.ToString();
  }

}
