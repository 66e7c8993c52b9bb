/*
 * Carries one optional string, quest_id, as field 1, readable from JSON or a Thrift stream and
 * writable to a Thrift stream; the __isset flag and a non-null value must both hold for Write to
 * emit it.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgQuestTriggerRequest : TBase
{
  private string _quest_id;

  [Serializable]
  public struct Isset {
    public bool quest_id;
  }

  public Isset __isset;

  public MsgQuestTriggerRequest() {
  }

  public string Quest_id {
    get {
      return _quest_id;
    }
    set {
      __isset.quest_id = true;
      this._quest_id = value;
    }
  }

  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_n_a_m_e;
    if (use_schema) {
      _v_n_a_m_e = "1";
    } else {
      _v_n_a_m_e = "quest_id";
    }
    // The value is taken with an explicit string cast; use_schema picks the key "1" or "quest_id".
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.quest_id = true;
      this._quest_id = (string) _v_a_l_u_e [_v_n_a_m_e];
    };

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
          // Only a String-typed field 1 is accepted; any other type is skipped and Quest_id keeps
          // its value.
          if (field.Type == TType.String) {
            Quest_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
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
    TStruct struc = new TStruct("MsgQuestTriggerRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A flagged but null Quest_id produces an empty struct holding just the Stop marker.
    if (Quest_id != null && __isset.quest_id) {
      field.Name = "quest_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Quest_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgQuestTriggerRequest(");
    __sb.Append("Quest_id: ");
    __sb.Append(Quest_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
