/*
 * Carries one optional episode id for a save request, read from JSON (key "episode_id", or "1"
 * with use_schema) or from a Thrift stream as string field 1, and written back under the same ID.
 * The setter marks the field in __isset. Write sends it only when it is both flagged and non-null,
 * so a new or null-valued request serializes as an empty struct.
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
public class MsgTriggerGetsaveRequest : TBase
{
  private string _episode_id;

  public MsgTriggerGetsaveRequest() {
  }

  public string Episode_id
  {
    get
    {
      return _episode_id;
    }
    set
    {
      __isset.episode_id = true;
      this._episode_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool episode_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_episode_id = null;
    if (use_schema) {
      key_episode_id = "1";
    }else {
      key_episode_id = "episode_id";
    }
    // LitJson's explicit string cast expects a JSON string at this key.
    if (_value[key_episode_id] != null) {
      this.__isset.episode_id = true;
      Episode_id = (string)_value[key_episode_id];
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
            Episode_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Any other field, or a field 1 with a non-string type, is skipped so the rest of the
        // stream stays readable.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTriggerGetsaveRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Episode_id != null && __isset.episode_id) {
      field.Name = "episode_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Episode_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTriggerGetsaveRequest(");
    __sb.Append("Episode_id: ");
    __sb.Append(Episode_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
