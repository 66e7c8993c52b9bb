using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgEffect : TBase
{
  private int _expires_in;
  private MsgEffect _effect;
  private int _value;

  public MsgEffect() {
  }

  public int Expires_in
  {
    get
    {
      return _expires_in;
    }
    set
    {
      __isset.expires_in = true;
      this._expires_in = value;
    }
  }

  public MsgEffect Effect
  {
    get
    {
      return _effect;
    }
    set
    {
      __isset.effect = true;
      this._effect = value;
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool expires_in;
    public bool effect;
    public bool value;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "1";
    }else {
      key_expires_in = "expires_in";
    }
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
    }
    string key_effect = null;
    if (use_schema) {
      key_effect = "2";
    }else {
      key_effect = "effect";
    }
    if (_value[key_effect] != null) {
      this.__isset.effect = true;
      Effect = new MsgEffect();
      Effect.Read(_value[key_effect], use_schema);
    }
    string key_value = null;
    if (use_schema) {
      key_value = "3";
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
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Effect = new MsgEffect();
            Effect.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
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
    TStruct struc = new TStruct("MsgEffect");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    if (Effect != null && __isset.effect) {
      field.Name = "effect";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Effect.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.value) {
      field.Name = "value";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Value);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgEffect(");
    __sb.Append("Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(",Effect: ");
    __sb.Append(Effect);
    __sb.Append(",Value: ");
    __sb.Append(Value);
    __sb.Append(")");
    return __sb.ToString();
  }

}
