/*
 * In the TTypes namespace, holds one Desc string and moves it between memory, a LitJson tree and a
 * Thrift protocol stream under field id 1. The setter records presence in __isset, and Write
 * checks both that flag and a null before emitting the field.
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
  public class MsgAuthChangedescRequest : TBase
  {
    private string _desc;

    public MsgAuthChangedescRequest() {
    }

    public string Desc
    {
      get
      {
        return _desc;
      }
      set
      {
        __isset.desc = true;
        this._desc = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool desc;
    }

    /// <summary>
    /// Key "1" is used with use_schema, "desc" without; a null entry leaves Desc and its flag
    /// unchanged.
    /// </summary>
    public void Read (JsonData _value, bool use_schema)
    {
      string key_desc = null;
      if (use_schema) {
        key_desc = "1";
      }else {
        key_desc = "desc";
      }
      if (_value[key_desc] != null) {
        this.__isset.desc = true;
        Desc = (string)_value[key_desc];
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
            // Accepts field 1 only as a string; other types or ids are skipped so later headers
            // are read correctly.
            if (field.Type == TType.String) {
              Desc = iprot.ReadString();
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
      TStruct struc = new TStruct("MsgAuthChangedescRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // An empty Desc is still sent; only null or an unflagged value is left out.
      if (Desc != null && __isset.desc) {
        field.Name = "desc";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Desc);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthChangedescRequest(");
      __sb.Append("Desc: ");
      __sb.Append(Desc);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
