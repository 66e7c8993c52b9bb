/*
 * Wraps a single optional mission quest struct for transfer as JSON or over a Thrift protocol.
 * Setting Mission_quest raises its flag in __isset. Both Read overloads create a fresh
 * MsgMissionQuest and delegate to its own Read. Write emits field 1 only when the value is
 * non-null and flagged, then a field stop.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgMissionQuestdeclineResponse : TBase
{
  private MsgMissionQuest _mission_quest;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool mission_quest;
  }

  public MsgMissionQuestdeclineResponse() {
  }

  public MsgMissionQuest Mission_quest {
    get {
      return _mission_quest;
    }
    set {
      __isset.mission_quest = true;
      this._mission_quest = value;
    }
  }


  /// <summary>
  /// With use_schema the key is "1", otherwise "mission_quest". A null value leaves both the
  /// property and its flag as they were.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    var key = null as string;
    if(use_schema)
    {
      key = @"1";
    }
    else
    {
      key = @"mission_quest";
    }
    var const_mission_quest = _v_a_l_u_e[key];
    if (const_mission_quest != null)
    {
      this.__isset.mission_quest = true;
      Mission_quest = new MsgMissionQuest();
      Mission_quest.Read(_v_a_l_u_e[key],use_schema);
    }
  }

  /// <summary>
  /// Anything other than ID 1 with Struct type is skipped. A stream holding only a stop marker
  /// therefore leaves Mission_quest exactly as it was before the call.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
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
    TStruct struc = new TStruct("MsgMissionQuestdeclineResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A flagged but null Mission_quest is not written, so the output then contains only the field
    // stop.
    if (Mission_quest != null && __isset.mission_quest) {
      field.Name = "mission_quest";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Mission_quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMissionQuestdeclineResponse(");
    __sb.Append("Mission_quest: ");
    __sb.Append(Mission_quest== null ? "<null>" : Mission_quest.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
