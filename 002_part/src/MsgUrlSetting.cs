using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgUrlSetting : TBase
{
  private string _cafe_url;
  private string _kr_cafe_url;

  public MsgUrlSetting() {
  }

  public string Cafe_url
  {
    get
    {
      return _cafe_url;
    }
    set
    {
      __isset.cafe_url = true;
      this._cafe_url = value;
    }
  }

  public string Kr_cafe_url
  {
    get
    {
      return _kr_cafe_url;
    }
    set
    {
      __isset.kr_cafe_url = true;
      this._kr_cafe_url = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool cafe_url;
    public bool kr_cafe_url;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_cafe_url = null;
    if (use_schema) {
      key_cafe_url = "1";
    }else {
      key_cafe_url = "cafe_url";
    }
    if (_value[key_cafe_url] != null) {
      this.__isset.cafe_url = true;
      Cafe_url = (string)_value[key_cafe_url];
    }
    string key_kr_cafe_url = null;
    if (use_schema) {
      key_kr_cafe_url = "2";
    }else {
      key_kr_cafe_url = "kr_cafe_url";
    }
    if (_value[key_kr_cafe_url] != null) {
      this.__isset.kr_cafe_url = true;
      Kr_cafe_url = (string)_value[key_kr_cafe_url];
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
            Cafe_url = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Kr_cafe_url = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgUrlSetting");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Cafe_url != null && __isset.cafe_url) {
      field.Name = "cafe_url";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Cafe_url);
      oprot.WriteFieldEnd();
    }
    if (Kr_cafe_url != null && __isset.kr_cafe_url) {
      field.Name = "kr_cafe_url";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Kr_cafe_url);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgUrlSetting(");
    __sb.Append("Cafe_url: ");
    __sb.Append(Cafe_url);
    __sb.Append(",Kr_cafe_url: ");
    __sb.Append(Kr_cafe_url);
    __sb.Append(")");
    return __sb.ToString();
  }

}
