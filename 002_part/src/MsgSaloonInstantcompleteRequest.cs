/*
 * Holds one optional string, mission_id, and moves it between memory and two wire forms. One is a
 * LitJson tree, read by either the numeric field key or the field name. The other is a Thrift
 * protocol stream, read and written as field 1 of type string. The property setter marks the value
 * as present in __isset, and Write emits the field only when that flag is set and the string is
 * non-null.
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
public class MsgSaloonInstantcompleteRequest : TBase
{
  private string _mission_id;

  public MsgSaloonInstantcompleteRequest() {
  }

  public string Mission_id
  {
    get
    {
      return _mission_id;
    }
    set
    {
      __isset.mission_id = true;
      this._mission_id = value;
    }
  }

  /// <summary>
  /// Presence flag checked by Write; clearing __isset.mission_id in place keeps the value but stops
  /// it from being written.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool mission_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_mission_id = null;
    if (use_schema) {
      key_mission_id = "1";
    }else {
      key_mission_id = "mission_id";
    }
    if (_value[key_mission_id] != null) {
      this.__isset.mission_id = true;
      Mission_id = (string)_value[key_mission_id];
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
            Mission_id = iprot.ReadString();
          } else { 
            // A field 1 of another type is skipped rather than converted, so the stream stays
            // aligned and Mission_id keeps its earlier value.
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
    TStruct struc = new TStruct("MsgSaloonInstantcompleteRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Mission_id != null && __isset.mission_id) {
      field.Name = "mission_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Mission_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSaloonInstantcompleteRequest(");
    __sb.Append("Mission_id: ");
    __sb.Append(Mission_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
