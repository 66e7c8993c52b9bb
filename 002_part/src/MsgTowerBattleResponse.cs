/*
 * Carries a battle id string together with a nested MsgBattleReport and a nested MsgLord, with
 * conversion to and from LitJson data and a Thrift protocol. Setters raise __isset flags. The two
 * nested objects are read and written by their own classes' Read and Write, so this class only
 * frames them as fields 2 and 3. Write requires each field to be both flagged and non-null.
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
public class MsgTowerBattleResponse : TBase
{
  private string _battle_id;
  private MsgBattleReport _report;
  private MsgLord _lord_simple;

  public MsgTowerBattleResponse() {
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

  /// <summary>
  /// Setting any property, even to null, raises its flag; Write's null checks keep null fields off
  /// the wire.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool battle_id;
    public bool report;
    public bool lord_simple;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_battle_id = null;
    if (use_schema) {
      key_battle_id = "1";
    }else {
      key_battle_id = "battle_id";
    }
    if (_value[key_battle_id] != null) {
      this.__isset.battle_id = true;
      Battle_id = (string)_value[key_battle_id];
    }
    string key_report = null;
    if (use_schema) {
      key_report = "2";
    }else {
      key_report = "report";
    }
    // A fresh MsgBattleReport is created and given the sub-tree with the same use_schema flag, so
    // nested keys follow the outer key style.
    if (_value[key_report] != null) {
      this.__isset.report = true;
      Report = new MsgBattleReport();
      Report.Read(_value[key_report], use_schema);
    }
    string key_lord_simple = null;
    if (use_schema) {
      key_lord_simple = "3";
    }else {
      key_lord_simple = "lord_simple";
    }
    if (_value[key_lord_simple] != null) {
      this.__isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read(_value[key_lord_simple], use_schema);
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
          // Each struct field builds a new instance that reads the nested struct directly from the
          // stream; a non-struct type under ID 2 or 3 is skipped.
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
        // Unknown IDs are skipped, so only fields 1 to 3 ever change this object.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTowerBattleResponse");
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
    // Nested writes sit between WriteFieldBegin and WriteFieldEnd, so the receiver sees a
    // Struct-typed field whose body the nested Read consumes up to its own stop marker.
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Report and Lord_simple are rendered through their own ToString; a null reference adds nothing
  /// after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTowerBattleResponse(");
    __sb.Append("Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(",Report: ");
    __sb.Append(Report);
    __sb.Append(",Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(")");
    return __sb.ToString();
  }

}
