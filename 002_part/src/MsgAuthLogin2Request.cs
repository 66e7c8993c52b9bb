/*
 * Carries one optional 32-bit integer, Utc_offset, and moves it between Thrift protocol streams
 * and LitJson trees. An int has no null, so the __isset.utc_offset flag alone decides whether
 * Write emits field 1. The property setter raises that flag, and so does each successful read.
 * JSON keys are "1" under use_schema and "utc_offset" otherwise.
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
  public class MsgAuthLogin2Request : TBase
  {
    private int _utc_offset;

    public MsgAuthLogin2Request() {
    }

    public int Utc_offset
    {
      get
      {
        return _utc_offset;
      }
      set
      {
        __isset.utc_offset = true;
        this._utc_offset = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool utc_offset;
    }

    public void Read (JsonData _value, bool use_schema)
    {
      string key_utc_offset = null;
      if (use_schema) {
        key_utc_offset = "1";
      }else {
        key_utc_offset = "utc_offset";
      }
      if (_value[key_utc_offset] != null) {
        // The flag is set here and again by the property setter below; either one alone would mark
        // the field present.
        this.__isset.utc_offset = true;
        Utc_offset = (int)_value[key_utc_offset];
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
            // A field 1 whose type is not I32 is skipped and leaves both the value and the flag as
            // they were.
            if (field.Type == TType.I32) {
              Utc_offset = iprot.ReadI32();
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
      TStruct struc = new TStruct("MsgAuthLogin2Request");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A zero offset is still written when the flag is set, so an explicit 0 and an absent value
      // stay distinguishable on the wire.
      if (__isset.utc_offset) {
        field.Name = "utc_offset";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Utc_offset);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthLogin2Request(");
      __sb.Append("Utc_offset: ");
      __sb.Append(Utc_offset);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
