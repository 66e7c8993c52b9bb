/*
 * Holds a battle identifier string and a nested battle report, and moves them between memory, JSON
 * read through LitJson, and a Thrift protocol stream. Each property setter raises its flag in
 * __isset. Both Read methods fill the properties from their input. Write emits only fields that
 * are both flagged and non-null, so a field absent on input stays absent when the object is
 * written back out.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgMissionQuestbuildinginvaderResponse : TBase
{
  private string _battle_id;
  private MsgBattleReport _report;

  /// <summary>
  /// Presence flags, one per field. A setter turns its flag on and nothing here turns one off, so
  /// assigning null leaves the flag true; Write still skips that field because of its null check.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool battle_id;
    public bool report;
  }

  public MsgMissionQuestbuildinginvaderResponse() {
  }

  public string Battle_id {
    get {
      return _battle_id;
    }
    set {
      __isset.battle_id = true;
      this._battle_id = value;
    }
  }

  public MsgBattleReport Report {
    get {
      return _report;
    }
    set {
      __isset.report = true;
      this._report = value;
    }
  }


  /// <summary>
  /// use_schema picks the key style: numeric field IDs ("1", "2") when true, field names otherwise.
  /// The same flag is passed down to the nested report, so the whole tree is read with one key
  /// style.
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
      key = @"battle_id";
    }
    var const_battle_id = _v_a_l_u_e[key];
    if (const_battle_id != null)
    {
      this.__isset.battle_id = true;
      Battle_id = (string)(_v_a_l_u_e[key]);
    }
    if(use_schema)
    {
      key = @"2";
    }
    else
    {
      key = @"report";
    }
    var const_report = _v_a_l_u_e[key];
    if (const_report != null)
    {
      this.__isset.report = true;
      Report = new MsgBattleReport();
      Report.Read(_v_a_l_u_e[key],use_schema);
    }
  }

  /// <summary>
  /// Loops until the Stop marker. A field with an unknown ID or the wrong wire type, such as ID 2
  /// arriving as a string, is skipped. That property then keeps whatever value it held before this
  /// call.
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
          if (field.Type == TType.String) {
            Battle_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Report = new MsgBattleReport();
            Report.Read(iprot);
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

  /// <summary>
  /// The report field is framed by WriteFieldBegin and WriteFieldEnd, and its contents come from
  /// the report's own Write; the closing field stop is what ends the read loop on the other side.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgMissionQuestbuildinginvaderResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Battle_id != null && __isset.battle_id) {
      field.Name = "battle_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle_id);
      oprot.WriteFieldEnd();
    }
    if (Report != null && __isset.report) {
      field.Name = "report";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMissionQuestbuildinginvaderResponse(");
    __sb.Append("Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(",Report: ");
    __sb.Append(Report == null ? "<null>" : Report.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
