/*
 * Wraps a single nested legion message for the edit reply. It moves that message between JSON, a
 * Thrift stream and a debug string by handing off to the nested object's own Read and Write.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLegionEditResponse : TBase
{
  private MsgLegionSingle _legion_single;

  public MsgLegionEditResponse() {
  }

  public MsgLegionSingle Legion_single
  {
    get
    {
      return _legion_single;
    }
    set
    {
      __isset.legion_single = true;
      this._legion_single = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legion_single;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_legion_single = null;
    if (use_schema) {
      key_legion_single = "1";
    }else {
      key_legion_single = "legion_single";
    }
    // A present key builds a new nested object, which reads the sub-node using the same use_schema
    // key convention.
    if (_value[key_legion_single] != null) {
      this.__isset.legion_single = true;
      Legion_single = new MsgLegionSingle();
      Legion_single.Read(_value[key_legion_single], use_schema);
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
          // Only a struct-typed field 1 is accepted. Anything else, and any other id, is skipped.
          if (field.Type == TType.Struct) {
            Legion_single = new MsgLegionSingle();
            Legion_single.Read(iprot);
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
    TStruct struc = new TStruct("MsgLegionEditResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Without a flagged, non-null value, the output holds only the Stop marker.
    if (Legion_single != null && __isset.legion_single) {
      field.Name = "legion_single";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Legion_single.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionEditResponse(");
    __sb.Append("Legion_single: ");
    __sb.Append(Legion_single);
    __sb.Append(")");
    return __sb.ToString();
  }

}
