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
  public class MsgAuthCodecreateResponse : TBase
  {
    private string _account_code;
    private int _expires_in;

    public MsgAuthCodecreateResponse() {
    }

    public string Account_code
    {
      get
      {
        return _account_code;
      }
      set
      {
        __isset.account_code = true;
        this._account_code = value;
      }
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

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool account_code;
      public bool expires_in;
    }

    public void Read (JsonData _value)
    {
      if (_value["account_code"] != null) {
        this.__isset.account_code = true;
        Account_code = (string)_value["account_code"];
      }
      if (_value["expires_in"] != null) {
        this.__isset.expires_in = true;
        // The explicit cast uses LitJson's int conversion, so the JSON value under this key is
        // expected to be held as an int.
        Expires_in = (int)_value["expires_in"];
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
              Account_code = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Only an I32 header is accepted. An I64 or any other type under ID 2 is skipped
            // whole, so Expires_in keeps its prior value.
            if (field.Type == TType.I32) {
              Expires_in = iprot.ReadI32();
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
      TStruct struc = new TStruct("MsgAuthCodecreateResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Account_code != null && __isset.account_code) {
        field.Name = "account_code";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Account_code);
        oprot.WriteFieldEnd();
      }
      // Zero is a valid value here. After Expires_in = 0 the flag is set and field 2 is written
      // with 0, while an untouched instance writes nothing for it.
      if (__isset.expires_in) {
        field.Name = "expires_in";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Expires_in);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthCodecreateResponse(");
      __sb.Append("Account_code: ");
      __sb.Append(Account_code);
      __sb.Append(",Expires_in: ");
      __sb.Append(Expires_in);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
