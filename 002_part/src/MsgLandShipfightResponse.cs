/*
 * Carries a response made of a nested MsgField, a string battle ID and a nested MsgBattleReport,
 * and converts it to and from JSON or a Thrift protocol. Each setter raises its __isset flag, and
 * Write emits a field only when that flag is up and the value is non-null, in ID order 1 to 3.
 * Nested structs read and write themselves through their own Read and Write methods.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandShipfightResponse : TBase
{
  private MsgField _field;
  public MsgField Field
  {
    get
    {
      return _field;
    }
    set
    {
      __isset.field = true;
      this._field = value;
    }
  }

  private string _battle_id;
  public string Battle_id
  {
    get
    {
      return _battle_id;
    }
    set
    {
      __isset.battle_id = true;
      this._battle_id = value;
    }
  }

  private MsgBattleReport _report;
  public MsgBattleReport Report
  {
    get
    {
      return _report;
    }
    set
    {
      __isset.report = true;
      this._report = value;
    }
  }


  /// <summary>
  /// Presence flags for the three fields; all false on a new instance.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool field;
    public bool battle_id;
    public bool report;
  }

  public MsgLandShipfightResponse() {
  }

  /// <summary>
  /// With use_schema true the keys are "1", "2" and "3", otherwise "field", "battle_id" and
  /// "report"; only non-null entries are read, and the other fields keep their current values.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    String field_string = null;
    if (use_schema)
    {
      field_string = "1";
    }
    else
    {
      field_string = "field";
    }
    if (_v_a_l_u_e[field_string] != null)
    {
      __isset.field = true;
      Field = new MsgField();
      Field.Read (_v_a_l_u_e[field_string], use_schema);
    }
    String battle_id_string = null;
    if (use_schema)
    {
      battle_id_string = "2";
    }
    else
    {
      battle_id_string = "battle_id";
    }
    if (_v_a_l_u_e[battle_id_string] != null)
    {
      __isset.battle_id = true;
      // The battle ID entry is cast straight to string, so it must be a JSON string.
      Battle_id = (string)_v_a_l_u_e[battle_id_string];
    }
    String report_string = null;
    if (use_schema)
    {
      report_string = "3";
    }
    else
    {
      report_string = "report";
    }
    if (_v_a_l_u_e[report_string] != null)
    {
      __isset.report = true;
      // A fresh MsgBattleReport is built before reading, so earlier report contents are discarded
      // rather than merged.
      Report = new MsgBattleReport();
      Report.Read (_v_a_l_u_e[report_string], use_schema);
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field;
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      // Field 2 expects a String wire type and fields 1 and 3 a Struct; mismatched types and any
      // other IDs are skipped.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Field = new MsgField();
            Field.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Battle_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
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
    TStruct struc = new TStruct("MsgLandShipfightResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused; its name, type and ID are overwritten before each field is begun.
    TField field = new TField();
    if (Field != null && __isset.field) {
      field.Name = "field";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Field.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Battle_id != null && __isset.battle_id) {
      field.Name = "battle_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle_id);
      oprot.WriteFieldEnd();
    }
    if (Report != null && __isset.report) {
      field.Name = "report";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested structs print through their own ToString or as &lt;null&gt;, while Battle_id is
  /// appended as is, adding nothing when null.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandShipfightResponse(");
    __sb.Append("Field: ");
    __sb.Append(Field== null ? "<null>" : Field.ToString());
    __sb.Append(",Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(",Report: ");
    __sb.Append(Report== null ? "<null>" : Report.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
