/*
 * Carries a battle result: a battle_id string, a MsgField struct and a MsgBattleReport struct,
 * read from JSON or Thrift and written to Thrift. Struct members are decoded by constructing a new
 * object and calling its own Read on the same source, and encoded by calling its Write, so their
 * layouts are defined in those classes. Each setter flags its member in __isset, and Write omits
 * any member that is unflagged or null.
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
public class MsgLandInvaderResponse : TBase
{
  private string _battle_id;
  private MsgField _field;
  private MsgBattleReport _report;

  public MsgLandInvaderResponse() {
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool battle_id;
    public bool field;
    public bool report;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_battle_id = null;
    if (use_schema) {
      key_battle_id = "1";
    }else {
      key_battle_id = "battle_id";
    }
    // Only a non-null entry is taken, and the explicit cast converts it to a string.
    if (_value[key_battle_id] != null) {
      this.__isset.battle_id = true;
      Battle_id = (string)_value[key_battle_id];
    }
    string key_field = null;
    if (use_schema) {
      key_field = "2";
    }else {
      key_field = "field";
    }
    if (_value[key_field] != null) {
      this.__isset.field = true;
      // Field and Report are recreated rather than reused, so no state from an earlier read
      // survives in them.
      Field = new MsgField();
      Field.Read(_value[key_field], use_schema);
    }
    string key_report = null;
    // The keys follow the field IDs used on the binary path: "1", "2" and "3" under use_schema,
    // and the field names otherwise.
    if (use_schema) {
      key_report = "3";
    }else {
      key_report = "report";
    }
    if (_value[key_report] != null) {
      this.__isset.report = true;
      Report = new MsgBattleReport();
      Report.Read(_value[key_report], use_schema);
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
            Battle_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Field and Report are both structs, told apart only by ID 2 and ID 3. A Struct under
          // any other ID is skipped.
          if (field.Type == TType.Struct) {
            Field = new MsgField();
            Field.Read(iprot);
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
    TStruct struc = new TStruct("MsgLandInvaderResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused, and its name, type and ID are overwritten before each WriteFieldBegin.
    TField field = new TField();
    if (Battle_id != null && __isset.battle_id) {
      field.Name = "battle_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle_id);
      oprot.WriteFieldEnd();
    }
    if (Field != null && __isset.field) {
      field.Name = "field";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Field.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Fields go out in ID order 1, 2, 3, though the reader's switch accepts them in any order.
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

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandInvaderResponse(");
    __sb.Append("Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(",Field: ");
    // Nested values print through their own ToString; a null member prints as nothing after its
    // label.
    __sb.Append(Field);
    __sb.Append(",Report: ");
    __sb.Append(Report);
    __sb.Append(")");
    return __sb.ToString();
  }

}
