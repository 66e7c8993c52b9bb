/*
 * Holds a pair of string values and moves them between Thrift binary protocols and LitJson data.
 * Each property setter marks its field in __isset, both Read methods fill fields through those
 * setters, and Write emits only fields that are both marked and non-null. An instance fresh from
 * the constructor therefore serializes as an empty struct.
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
  public class MsgAuthSignuphspResponse : TBase
  {
    private string _access_key;
    private string _secret_key;

    public MsgAuthSignuphspResponse() {
    }

    public string Access_key
    {
      get
      {
        return _access_key;
      }
      set
      {
        __isset.access_key = true;
        this._access_key = value;
      }
    }

    public string Secret_key
    {
      get
      {
        return _secret_key;
      }
      set
      {
        __isset.secret_key = true;
        this._secret_key = value;
      }
    }

    /// <summary>
    /// Presence flags stay true once set, even if null is assigned afterwards; nothing in this
    /// class clears them.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool access_key;
      public bool secret_key;
    }

    /// <summary>
    /// With use_schema the JSON keys are the field IDs as strings ("1", "2"), otherwise the field
    /// names; a field is applied only when its key yields non-null data, so {"access_key":"a"}
    /// fills Access_key alone.
    /// </summary>
    public void Read (JsonData _value, bool use_schema)
    {
      string key_access_key = null;
      if (use_schema) {
        key_access_key = "1";
      }else {
        key_access_key = "access_key";
      }
      if (_value[key_access_key] != null) {
        this.__isset.access_key = true;
        Access_key = (string)_value[key_access_key];
      }
      string key_secret_key = null;
      if (use_schema) {
        key_secret_key = "2";
      }else {
        key_secret_key = "secret_key";
      }
      if (_value[key_secret_key] != null) {
        this.__isset.secret_key = true;
        Secret_key = (string)_value[key_secret_key];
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
        // IDs 1 and 2 are accepted only with the String wire type; a matching ID with another type
        // is skipped, and a repeated ID overwrites the earlier value.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Access_key = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Secret_key = iprot.ReadString();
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
      TStruct struc = new TStruct("MsgAuthSignuphspResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Both tests are needed because assigning null through the setter still raises the flag; the
      // null check keeps such a field out of the output.
      if (Access_key != null && __isset.access_key) {
        field.Name = "access_key";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Access_key);
        oprot.WriteFieldEnd();
      }
      if (Secret_key != null && __isset.secret_key) {
        field.Name = "secret_key";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Secret_key);
        oprot.WriteFieldEnd();
      }
      // The trailing stop marker is what lets the matching Read loop terminate.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthSignuphspResponse(");
      __sb.Append("Access_key: ");
      __sb.Append(Access_key);
      __sb.Append(",Secret_key: ");
      __sb.Append(Secret_key);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
