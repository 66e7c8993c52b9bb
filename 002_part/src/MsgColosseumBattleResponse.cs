/*
 * Carries the outcome of a colosseum battle: a battle ID string and a nested MsgBattleReport. It
 * can be read from LitJson or a Thrift protocol and written to Thrift, with __isset flags
 * recording which of the two fields was assigned.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgColosseumBattleResponse : TBase
{
  private string _battle_id;
  private MsgBattleReport _report;

  // 战报 ID
  public string Battle_id
  {
    get
    {
      return _battle_id;
    }
    set
    {
      __isset.battle_id = true;
      _battle_id = value;
    }
  }

  // 战斗结果报告
  public MsgBattleReport Report
  {
    get
    {
      return _report;
    }
    set
    {
      __isset.report = true;
      _report = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool battle_id;
    public bool report;
  }

  /// <summary>
  /// With use_schema true the keys are "1" and "2", otherwise "battle_id" and "report". A lookup
  /// that gives null leaves that field and its flag unchanged.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema) {
    {
      string field_name;
      if (use_schema) {
        field_name = "1";
      } else {
        field_name = "battle_id";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.battle_id = true;
        _battle_id = (string)_v_a_l_u_e[field_name];
      }
    }

    {
      string field_name;
      if (use_schema) {
        field_name = "2";
      } else {
        field_name = "report";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.report = true;
        // A fresh report object replaces any earlier one and fills itself from the sub-node, using
        // the same key style.
        _report = new MsgBattleReport();
        _report.Read(_v_a_l_u_e[field_name], use_schema);
      }
    }

  }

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
          // The report is read only when the wire type is Struct; otherwise its value is skipped
          // and Report keeps its previous value.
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgColosseumBattleResponse");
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
    // The nested report writes its own struct framing between this field's Begin and End calls.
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
    StringBuilder __sb = new StringBuilder("MsgColosseumBattleResponse(");
    __sb.Append("Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(",Report: ");
    // Report is null-checked here and shown as <null>, whereas a null Battle_id simply appends
    // nothing.
    __sb.Append(Report == null ? "<null>" : Report.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
