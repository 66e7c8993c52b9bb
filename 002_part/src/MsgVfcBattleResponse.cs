/*
 * Holds a battle result made of an id string, a nested battle report, a nested lord record and a
 * remaining attack count, and converts it to and from JSON and a Thrift protocol. Every property
 * setter and both Read methods raise the matching flag in __isset, so the flags record which
 * fields arrived or were assigned. Write sends a field only when its flag is raised and, for
 * reference fields, its value is non-null, so a decoded message is written back with the same set
 * of fields. The nested report and lord objects do their own reading and writing, with the same
 * protocol or JSON key mode passed down to them.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using LitJson;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgVfcBattleResponse : TBase
{
  private string _battle_id;
  private MsgBattleReport _report;
  private MsgLord _lord_simple;
  private int _remain_attack_count;

  /// <summary>
  /// One flag per field. Each flag starts false, and only a setter or a Read sets it; nothing here
  /// clears it.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool battle_id;
    public bool report;
    public bool lord_simple;
    public bool remain_attack_count;
  }

  public MsgVfcBattleResponse() {
  }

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

  public MsgLord Lord_simple
  {
    get
    {
      return _lord_simple;
    }
    set
    {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public int Remain_attack_count
  {
    get
    {
      return _remain_attack_count;
    }
    set
    {
      __isset.remain_attack_count = true;
      this._remain_attack_count = value;
    }
  }

  /// <summary>
  /// This is a public field, so callers can clear a flag directly. A cleared flag leaves that field
  /// out of Write even when it holds a value.
  /// </summary>
  public Isset __isset;

  /// <summary>
  /// With use_schema true, the keys are the Thrift field ids as strings, so the report is under
  /// "2"; otherwise they are the field names, such as "report". A lookup that gives null leaves
  /// both the field and its flag unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string _battle_id_value_key;
    string _report_value_key;
    string _lord_simple_value_key;
    string _remain_attack_count_value_key;
    if (use_schema)
    {
      _battle_id_value_key = "1";
      _report_value_key = "2";
      _lord_simple_value_key = "3";
      _remain_attack_count_value_key = "4";
    }
    else
    {
      _battle_id_value_key = "battle_id";
      _report_value_key = "report";
      _lord_simple_value_key = "lord_simple";
      _remain_attack_count_value_key = "remain_attack_count";
    }
    if ( _value[_battle_id_value_key] != null) {
    this.__isset.battle_id = true;
      this._battle_id = (string)_value[_battle_id_value_key];
    }
    if ( _value[_report_value_key] != null) {
    this.__isset.report = true;
      // The nested read gets the same use_schema, so one key style holds for the whole JSON tree.
      this._report = new MsgBattleReport();
      this._report.Read( _value[_report_value_key], use_schema);
    }
    if ( _value[_lord_simple_value_key] != null) {
    this.__isset.lord_simple = true;
      this._lord_simple = new MsgLord();
      this._lord_simple.Read( _value[_lord_simple_value_key], use_schema);
    }
    if ( _value[_remain_attack_count_value_key] != null) {
    this.__isset.remain_attack_count = true;
      this._remain_attack_count = (int)_value[_remain_attack_count_value_key];
    }
  }

  /// <summary>
  /// Reads fields in any order until the Stop marker. An unknown id, or a known id with an
  /// unexpected wire type, is skipped rather than failing the read.
  /// </summary>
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
            // Assigning through the property rather than the backing field is what raises the
            // isset flag here.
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
        case 3:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Remain_attack_count = iprot.ReadI32();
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
  /// One TField is reused, and its name, type and id are overwritten before each WriteFieldBegin.
  /// These ids must match the cases in Read and the JSON schema keys.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcBattleResponse");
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
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // An int cannot be null, so only the flag decides: a flagged count of 0 is written, and an
    // unflagged count is omitted.
    if (__isset.remain_attack_count) {
      field.Name = "remain_attack_count";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_attack_count);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Report prints as &lt;null&gt; when absent, while the other fields rely on
  /// StringBuilder.Append, which adds nothing for a null reference.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcBattleResponse(");
    __sb.Append("Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(",Report: ");
    __sb.Append(Report== null ? "<null>" : Report.ToString());
    __sb.Append(",Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Remain_attack_count: ");
    __sb.Append(Remain_attack_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
