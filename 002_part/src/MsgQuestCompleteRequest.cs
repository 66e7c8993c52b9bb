/*
 * Carries one optional string, Quest_id, and converts it to and from JSON (LitJson) and a Thrift
 * protocol stream. The setter marks the field present in __isset. Write sends the field only when
 * it is both marked and non-null, so an instance whose Quest_id was never assigned serializes as
 * an empty struct.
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
public class MsgQuestCompleteRequest : TBase
{
  private string _quest_id;

  public MsgQuestCompleteRequest() {
  }

  public string Quest_id
  {
    get
    {
      return _quest_id;
    }
    set
    {
      __isset.quest_id = true;
      this._quest_id = value;
    }
  }

  /// <summary>
  /// Records which fields have been assigned. Only the setter and the JSON reader raise the flag,
  /// and nothing in this class clears it.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool quest_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // With use_schema the key is the field number as text, so {"1": "q7"} and {"quest_id": "q7"}
    // both give Quest_id "q7". An absent key leaves the old value and its flag alone.
    string key_quest_id = null;
    if (use_schema) {
      key_quest_id = "1";
    }else {
      key_quest_id = "quest_id";
    }
    if (_value[key_quest_id] != null) {
      this.__isset.quest_id = true;
      Quest_id = (string)_value[key_quest_id];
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
            Quest_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgQuestCompleteRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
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
    StringBuilder __sb = new StringBuilder("MsgQuestCompleteRequest(");
    __sb.Append("Quest_id: ");
    __sb.Append(Quest_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
