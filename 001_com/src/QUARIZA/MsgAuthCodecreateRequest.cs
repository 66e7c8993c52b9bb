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
  public class MsgAuthCodecreateRequest : TBase
  {
    private string _access_token;

    public MsgAuthCodecreateRequest() {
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

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool access_token;
    }

    public void Read (JsonData _value)
    {
      // The explicit cast uses LitJson's string conversion and expects the JSON value under this
      // key to be a string.
      if (_value["access_token"] != null) {
        this.__isset.access_token = true;
        Access_token = (string)_value["access_token"];
      }
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Loops over field headers until the Stop marker. If field 1 is missing, the property keeps
      // whatever it held before.
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Any other wire type under ID 1 is skipped, leaving Access_token and its flag as they
            // were.
            if (field.Type == TType.String) {
              Access_token = iprot.ReadString();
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
      TStruct struc = new TStruct("MsgAuthCodecreateRequest");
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthCodecreateRequest(");
      __sb.Append("Access_token: ");
      __sb.Append(Access_token);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
