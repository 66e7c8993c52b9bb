/*
 * Pairs a nested MsgEffect with an integer value and converts the pair to and from LitJson data
 * and a Thrift protocol; MsgPortal's Effects list holds these entries. Setters flag presence in
 * __isset, and Write sends only flagged fields, with Effect also required to be non-null.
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
public class MsgPortalEffect : TBase
{
  private MsgEffect _effect;
  private int _value;

  public MsgPortalEffect() {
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
    public bool effect;
    public bool value;
  }

  /// <summary>
  /// The parameter _value is the JSON object and is separate from the Value property. Keys are "1"
  /// and "2" under use_schema, otherwise "effect" and "value". For example, {"effect": {}, "value":
  /// 15} sets Value to 15 and reads Effect from the inner object.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_effect = null;
    if (use_schema) {
      key_effect = "1";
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
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // Effect is read only from a Struct-typed field, and the new MsgEffect consumes the
          // nested struct up to its own stop marker.
          if (field.Type == TType.Struct) {
            Effect = new MsgEffect();
            Effect.Read(iprot);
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
    TStruct struc = new TStruct("MsgPortalEffect");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Effect != null && __isset.effect) {
      field.Name = "effect";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Effect.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Value is sent whenever its flag is set, including when it is 0, but never when it was left
    // untouched.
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
    StringBuilder __sb = new StringBuilder("MsgPortalEffect(");
    __sb.Append("Effect: ");
    __sb.Append(Effect);
    __sb.Append(",Value: ");
    __sb.Append(Value);
    __sb.Append(")");
    return __sb.ToString();
  }

}
