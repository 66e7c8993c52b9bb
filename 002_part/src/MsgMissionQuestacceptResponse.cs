/*
 * Wraps one optional MsgMissionQuest and moves it between JSON, Thrift protocol streams and a
 * string form. The setter raises __isset.mission_quest. Write emits the nested struct as field 1
 * only when that flag is set and the reference is non-null.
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
public class MsgMissionQuestacceptResponse : TBase
{
  private MsgMissionQuest _mission_quest;

  public MsgMissionQuestacceptResponse() {
  }

  public MsgMissionQuest Mission_quest
  {
    get
    {
      return _mission_quest;
    }
    set
    {
      __isset.mission_quest = true;
      this._mission_quest = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool mission_quest;
  }

  /// <summary>
  /// The key is "1" with use_schema, otherwise "mission_quest". A non-null entry replaces
  /// Mission_quest with a new instance, which reads the sub-tree using the same use_schema, so
  /// nested keys must follow the same style.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_mission_quest = null;
    if (use_schema) {
      key_mission_quest = "1";
    }else {
      key_mission_quest = "mission_quest";
    }
    if (_value[key_mission_quest] != null) {
      this.__isset.mission_quest = true;
      Mission_quest = new MsgMissionQuest();
      Mission_quest.Read(_value[key_mission_quest], use_schema);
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
          // A fresh instance is created each time, so an existing Mission_quest is replaced rather
          // than merged with the incoming data.
          if (field.Type == TType.Struct) {
            Mission_quest = new MsgMissionQuest();
            Mission_quest.Read(iprot);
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
    TStruct struc = new TStruct("MsgMissionQuestacceptResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Mission_quest != null && __isset.mission_quest) {
      field.Name = "mission_quest";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The nested object writes its own content between this field's begin and end calls.
      Mission_quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMissionQuestacceptResponse(");
    __sb.Append("Mission_quest: ");
    // Appends the nested object's own ToString text, or nothing when it is null.
    __sb.Append(Mission_quest);
    __sb.Append(")");
    return __sb.ToString();
  }

}
