/*
 * Holds one string identifier for a request and converts it to and from two encodings. In a
 * LitJson tree it is keyed by the field number "1" when use_schema is true and by the name
 * "legion_id" otherwise. In a Thrift protocol stream it travels as field 1 of type String. The
 * property setter marks the field present, and Write emits it only when it is both present and
 * non-null, so a new instance serializes as an empty struct.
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
public class MsgLegionMembersRequest : TBase
{
  private string _legion_id;

  public MsgLegionMembersRequest() {
  }

  public string Legion_id
  {
    get
    {
      return _legion_id;
    }
    set
    {
      // The flag is raised even when value is null, but Write still omits the field then because
      // it also checks for null.
      __isset.legion_id = true;
      this._legion_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legion_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_legion_id = null;
    if (use_schema) {
      key_legion_id = "1";
    }else {
      key_legion_id = "legion_id";
    }
    if (_value[key_legion_id] != null) {
      this.__isset.legion_id = true;
      Legion_id = (string)_value[key_legion_id];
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
            Legion_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionMembersRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionMembersRequest(");
    __sb.Append("Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
