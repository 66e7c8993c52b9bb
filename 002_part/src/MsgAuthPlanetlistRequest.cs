/*
 * Carries one optional string field, Dp_access_token, and moves it between Thrift protocol streams
 * and LitJson trees. Write emits field 1 only when the property has been assigned and is non-null,
 * so assigning null through the setter marks the field present yet still omits it from the output.
 * The JSON reader takes key "1" under use_schema and "dp_access_token" otherwise. The protocol
 * reader accepts field 1 only with string type.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

namespace TTypes
{
  [Serializable]
  public class MsgAuthPlanetlistRequest : TBase
  {
    private string _dp_access_token;

    public MsgAuthPlanetlistRequest() {
    }

    public string Dp_access_token
    {
      get
      {
        return _dp_access_token;
      }
      set
      {
        __isset.dp_access_token = true;
        this._dp_access_token = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool dp_access_token;
    }

    public void Read (JsonData _value, bool use_schema)
    {
      string key_dp_access_token = null;
      if (use_schema) {
        key_dp_access_token = "1";
      }else {
        key_dp_access_token = "dp_access_token";
      }
      if (_value[key_dp_access_token] != null) {
        this.__isset.dp_access_token = true;
        Dp_access_token = (string)_value[key_dp_access_token];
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
            // A mismatched type on field 1 is skipped, so the token stays null or keeps an earlier
            // value.
            if (field.Type == TType.String) {
              Dp_access_token = iprot.ReadString();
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
      TStruct struc = new TStruct("MsgAuthPlanetlistRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Both conditions are needed: the flag alone would let a null reach WriteString, and the
      // null test alone would ignore whether the field was set.
      if (Dp_access_token != null && __isset.dp_access_token) {
        field.Name = "dp_access_token";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Dp_access_token);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthPlanetlistRequest(");
      __sb.Append("Dp_access_token: ");
      __sb.Append(Dp_access_token);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
