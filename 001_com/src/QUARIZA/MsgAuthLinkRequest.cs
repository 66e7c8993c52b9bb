using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

namespace QUARIZA
{
  [Serializable]
  public class MsgAuthLinkRequest : TBase
  {
    private string _access_token;
    private string _provider_token;
    private string _type_provider;

    public MsgAuthLinkRequest() {
    }

    public string Access_token
    {
      get
      {
        return _access_token;
      }
      set
      {
        __isset.access_token = true;
        this._access_token = value;
      }
    }

    public string Provider_token
    {
      get
      {
        return _provider_token;
      }
      set
      {
        __isset.provider_token = true;
        this._provider_token = value;
      }
    }

    public string Type_provider
    {
      get
      {
        return _type_provider;
      }
      set
      {
        __isset.type_provider = true;
        this._type_provider = value;
      }
    }

    /// <summary>
    /// A fresh instance has every flag false. The flags, not the string values, record whether a
    /// property was ever assigned, even if it was assigned null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool access_token;
      public bool provider_token;
      public bool type_provider;
    }

    public void Read (JsonData _value)
    {
      if (_value["access_token"] != null) {
        this.__isset.access_token = true;
        Access_token = (string)_value["access_token"];
      }
      // The explicit cast relies on LitJson's string conversion, so the value under this key must
      // be a JSON string.
      if (_value["provider_token"] != null) {
        this.__isset.provider_token = true;
        Provider_token = (string)_value["provider_token"];
      }
      if (_value["type_provider"] != null) {
        this.__isset.type_provider = true;
        Type_provider = (string)_value["type_provider"];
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
              Access_token = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // ID 2 is provider_token here, matching Write below. The case labels and the IDs set in
          // Write must change together.
          case 2:
            if (field.Type == TType.String) {
              Provider_token = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Type_provider = iprot.ReadString();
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
      TStruct struc = new TStruct("MsgAuthLinkRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Access_token != null && __isset.access_token) {
        field.Name = "access_token";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Access_token);
        oprot.WriteFieldEnd();
      }
      if (Provider_token != null && __isset.provider_token) {
        field.Name = "provider_token";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Provider_token);
        oprot.WriteFieldEnd();
      }
      if (Type_provider != null && __isset.type_provider) {
        field.Name = "type_provider";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_provider);
        oprot.WriteFieldEnd();
      }
      // The stop marker is written even when no field qualified, so an empty instance still
      // produces a readable struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Example: Access_token "a", Provider_token null and Type_provider "p" print
    /// MsgAuthLinkRequest(Access_token: a,Provider_token: ,Type_provider: p).
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthLinkRequest(");
      __sb.Append("Access_token: ");
      __sb.Append(Access_token);
      __sb.Append(",Provider_token: ");
      __sb.Append(Provider_token);
      __sb.Append(",Type_provider: ");
      __sb.Append(Type_provider);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
