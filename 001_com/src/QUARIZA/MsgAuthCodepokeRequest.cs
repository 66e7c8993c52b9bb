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
  public class MsgAuthCodepokeRequest : TBase
  {
    private string _access_token;
    private string _account_code;

    public MsgAuthCodepokeRequest() {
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

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool access_token;
      public bool account_code;
    }

    public void Read (JsonData _value)
    {
      // Keys are tested one by one, so a JSON object with only account_code sets field 2 and
      // leaves access_token as it was.
      if (_value["access_token"] != null) {
        this.__isset.access_token = true;
        Access_token = (string)_value["access_token"];
      }
      if (_value["account_code"] != null) {
        this.__isset.account_code = true;
        Account_code = (string)_value["account_code"];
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
          // A String header under ID 2 fills Account_code. A field with that ID but any other type
          // is skipped.
          case 2:
            if (field.Type == TType.String) {
              Account_code = iprot.ReadString();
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

    /// <summary>
    /// Example: with only Account_code set to "c1", Write emits the struct begin, the field 2
    /// header, the string and the field end, then the stop marker and struct end. Field 1 is
    /// absent.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgAuthCodepokeRequest");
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
      if (Account_code != null && __isset.account_code) {
        field.Name = "account_code";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Account_code);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Values print in field order without quotes, regardless of the __isset flags.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthCodepokeRequest(");
      __sb.Append("Access_token: ");
      __sb.Append(Access_token);
      __sb.Append(",Account_code: ");
      __sb.Append(Account_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
