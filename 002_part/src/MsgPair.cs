#if UNITY_CLIENT || UNITY_IOS || UNITY_ANDROID || UNITY_WEBGL || UNITY_BB10 || UNITY_TIZEN || UNITY_WP8
#define __UNITY_COMPONENT__
#endif

using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using LitJson;


[Serializable]
public class MsgPair : TBase, ICloneable
{
  private string _key;
  private string _value;

  public string Key
  {
    get
    {
      return _key;
    }
    set
    {
      __isset.key = true;
      this._key = value;
    }
  }

  public string Value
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
    public bool key;
    public bool value;
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _key_key = null;
    if (use_schema)
    {
      _key_key = "1";
    }
    else
    {
      _key_key = "key";
    }
    if (_v_a_l_u_e[_key_key] != null)
    {
      __isset.key = true;
      Key = (string)_v_a_l_u_e[_key_key];
    }
    string _value_key = null;
    if (use_schema)
    {
      _value_key = "2";
    }
    else
    {
      _value_key = "value";
    }
    if (_v_a_l_u_e[_value_key] != null)
    {
      __isset.value = true;
      Value = (string)_v_a_l_u_e[_value_key];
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
            Key = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Value = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPair");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Key != null && __isset.key) {
      field.Name = "key";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Key);
      oprot.WriteFieldEnd();
    }
    if (Value != null && __isset.value) {
      field.Name = "value";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Value);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPair(");
    __sb.Append("Key: ");
    __sb.Append(Key);
    __sb.Append(",Value: ");
    __sb.Append(Value);
    __sb.Append(")");
    return __sb.ToString();
  }

  public object Clone() {
    return this.MemberwiseClone();
  }
}
