/*
 * Request carrying one optional target id string, read from a LitJson tree or a Thrift protocol
 * and written back to a protocol. The setter and the JSON reader mark __isset.target_id, and Write
 * emits field 1 only when that flag is set and the string is non-null.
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
public class MsgLegionCheckRequest : TBase
{
  private string _target_id;

  public MsgLegionCheckRequest() {
  }

  public string Target_id
  {
    get
    {
      return _target_id;
    }
    set
    {
      __isset.target_id = true;
      this._target_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool target_id;
  }

  /// <summary>
  /// Looks up key "1" when use_schema is true and "target_id" otherwise; an absent key leaves the
  /// field and its flag as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_target_id = null;
    if (use_schema) {
      key_target_id = "1";
    }else {
      key_target_id = "target_id";
    }
    if (_value[key_target_id] != null) {
      this.__isset.target_id = true;
      Target_id = (string)_value[key_target_id];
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
          // Accepted only as a string; another wire type under ID 1, or any other ID, is skipped.
          if (field.Type == TType.String) {
            Target_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionCheckRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Target_id != null && __isset.target_id) {
      field.Name = "target_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Target_id);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is written even when no field was, giving an empty struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionCheckRequest(");
    __sb.Append("Target_id: ");
    __sb.Append(Target_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
