/*
 * Holds a world boss battle reply of five fields (the boss, a report id, a battle report, a lord
 * and a hero list) and moves it between a LitJson tree and a Thrift protocol stream. The field
 * numbers 1 to 5 serve as Thrift IDs and, when use_schema is true, as JSON keys. Each property
 * setter raises its flag in __isset, so any Read marks what it fills, and Write sends only fields
 * that are both flagged and non-null. Nested objects and hero elements recurse through their own
 * Read and Write methods.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using LitJson;

[Serializable]
public class MsgWorldbossBattleResponse : TBase{

  private MsgWorldBoss _world_boss;
  private string _report_id;
  private MsgBattleReport _battle_report;
  private MsgLord _lord;
  private List<MsgHero> _heroes;

  /// <summary>
  /// Holds one flag per field, all false on construction; Write checks them, so a field is sent
  /// only after a setter or a Read has assigned it.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool world_boss;
    public bool report_id;
    public bool battle_report;
    public bool lord;
    public bool heroes;
  }

  public Isset __isset;

  public MsgWorldbossBattleResponse() {
  }

  /// <summary>
  /// Assigning through this setter raises the flag even when the value is null; Write still omits
  /// the field while the value is null.
  /// </summary>
  public MsgWorldBoss World_boss {
    get {
      return _world_boss;
    }
    set {
      __isset.world_boss = true;
      this._world_boss = value;
    }
  }

  public string Report_id {
    get {
      return _report_id;
    }
    set {
      __isset.report_id = true;
      this._report_id = value;
    }
  }

  public MsgBattleReport Battle_report {
    get {
      return _battle_report;
    }
    set {
      __isset.battle_report = true;
      this._battle_report = value;
    }
  }

  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public List<MsgHero> Heroes {
    get {
      return _heroes;
    }
    set {
      __isset.heroes = true;
      this._heroes = value;
    }
  }

  /// <summary>
  /// Looks up the five keys in turn. With use_schema true the key is the field number as a string,
  /// so World_boss comes from "1"; otherwise it is the field name, such as "world_boss". A lookup
  /// that yields null leaves that field untouched, so reading into a used instance keeps its
  /// earlier values.
  /// </summary>
  public void Read (JsonData obj, bool use_schema) {
    string key = null;
    if (use_schema) {
      key = "1";
    } else {
      key = "world_boss";
    }
    if (obj[key] != null) {
      __isset.world_boss = true;
      World_boss = new MsgWorldBoss();
      World_boss.Read(obj[key], use_schema);
    }
    if (use_schema) {
      key = "2";
    } else {
      key = "report_id";
    }
    if (obj[key] != null) {
      __isset.report_id = true;
      // The explicit LitJson conversion expects the value to hold a string.
      Report_id = (string)obj[key];
    }
    if (use_schema) {
      key = "3";
    } else {
      key = "battle_report";
    }
    if (obj[key] != null) {
      __isset.battle_report = true;
      Battle_report = new MsgBattleReport();
      Battle_report.Read(obj[key], use_schema);
    }
    if (use_schema) {
      key = "4";
    } else {
      key = "lord";
    }
    if (obj[key] != null) {
      __isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(obj[key], use_schema);
    }
    if (use_schema) {
      key = "5";
    } else {
      key = "heroes";
    }
    if (obj[key] != null) {
      __isset.heroes = true;
      Heroes = new List<MsgHero>();
      JsonData tmp2 = obj[key];
      // Each array element becomes a new MsgHero read in the same use_schema mode; an empty array
      // yields an empty, non-null list that Write will still send.
      for (int _i3 = 0; _i3 < tmp2.Count; ++_i3)
      {
      MsgHero _tmp4;
      _tmp4 = new MsgHero();
      _tmp4.Read(tmp2[_i3], use_schema);
      Heroes.Add(_tmp4);
      }
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker and dispatches on field ID. Any unknown ID, and a known ID
  /// arriving with an unexpected wire type, is skipped with TProtocolUtil.Skip so the stream stays
  /// aligned for the next field header.
  /// </summary>
  public void Read (TProtocol iprot) {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop)
        break;
      switch (field.ID)
      {
      case 1:
        if (field.Type == TType.Struct) {
          World_boss = new MsgWorldBoss();
          World_boss.Read(iprot);
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        break;
        case 2:
          if (field.Type == TType.String) {
            Report_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Battle_report = new MsgBattleReport();
            Battle_report.Read(iprot);
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              // The list is replaced rather than appended to, and its length comes from the count
              // in ReadListBegin; ReadListEnd must follow the elements before ReadFieldEnd.
              Heroes = new List<MsgHero>();
              TList _list8 = iprot.ReadListBegin();
              for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
              {
                MsgHero _elem10;
                _elem10 = new MsgHero();
                _elem10 = new MsgHero();
                _elem10.Read(iprot);
                Heroes.Add(_elem10);
              }
              iprot.ReadListEnd();
            }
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
  /// Writes the fields in ID order from 1 to 5, each only when its value is non-null and its flag
  /// is set, then the Stop marker that the protocol Read loop waits for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgWorldbossBattleResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (World_boss != null && __isset.world_boss) {
      field.Name = "world_boss";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      World_boss.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
      oprot.WriteFieldEnd();
    }
    if (Battle_report != null && __isset.battle_report) {
      field.Name = "battle_report";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Battle_report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and the count ahead of the elements; for
        // example, three heroes give a Struct header with count 3, followed by three nested struct
        // writes.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter11 in Heroes)
        {
          _iter11.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgWorldbossBattleResponse(");
    __sb.Append("World_boss: ");
    __sb.Append(World_boss== null ? "<null>" : World_boss.ToString());
    __sb.Append(",Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Battle_report: ");
    __sb.Append(Battle_report== null ? "<null>" : Battle_report.ToString());
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Heroes: ");
    // List<T>.ToString yields the type name, so this shows the list's type rather than its heroes;
    // a null Report_id appends nothing.
    __sb.Append(Heroes);
    __sb.Append(")");
    return __sb.ToString();
  }

}
