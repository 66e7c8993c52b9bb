/*
 * Two message types each hold three optional fields that can be filled from a LitJson object, read
 * from a Thrift protocol stream, written back to a protocol, and rendered as text. Each property
 * setter raises a matching flag in the public `__isset` struct, and `Write` checks those flags so
 * only assigned fields are emitted. JSON reading looks fields up either by numeric field ID
 * strings or by field names, depending on `use_schema`. The first type nests `MsgBattleReport` and
 * `MsgLord` values and hands their reading and writing to those types' own `Read` and `Write`
 * methods.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


[Serializable]
public class MsgVfcBattlerevengeResponse : TBase
{
  private string _battle_id;
  private MsgBattleReport _report;
  private MsgLord _lord_simple;

  [Serializable]
  public struct Isset {
    public bool battle_id;
    public bool report;
    public bool lord_simple;
  }
  /// <summary>
  /// Tracks which fields have been assigned. Callers may clear a flag to keep an assigned field out
  /// of `Write`.
  /// </summary>
  public Isset __isset;
  public MsgVfcBattlerevengeResponse() {
  }

  public string Battle_id {
    get {
      return _battle_id;
    }
    // The flag is raised even when null is assigned. `Write` also checks for null, so a null
    // battle id is still left out.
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

  public MsgLord Lord_simple {
    get {
      return _lord_simple;
    }
    set {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  /// <summary>
  /// `use_schema` picks the key set: true looks up "1", "2", "3"; false looks up "battle_id",
  /// "report", "lord_simple". For example, with `use_schema` true, {"1":"abc"} sets `Battle_id` to
  /// "abc" and leaves the other two fields untouched. The same flag is passed down to the nested
  /// reads.
  /// </summary>
  public void Read (LitJson.JsonData _value, bool use_schema) {
    string key = null;
    
    if(use_schema){
    key = "1";
    }else{
    key = "battle_id"; 
    };
    
    if (_value[key] != null) {
      __isset.battle_id = true;
      Battle_id = (string)_value[key];
    }
    
    
    if(use_schema){
    key = "2";
    }else{
    key = "report"; 
    };
    
    if (_value[key] != null) {
      __isset.report = true;
      // A new report object replaces any earlier one before it fills itself from the nested JSON
      // value.
      Report = new MsgBattleReport();
      Report.Read(_value[key], use_schema);
    }
    
    
    if(use_schema){
    key = "3";
    }else{
    key = "lord_simple"; 
    };
    
    if (_value[key] != null) {
      __isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read(_value[key], use_schema);
    }
    
    
  }

  /// <summary>
  /// Reads fields until the Stop marker and dispatches on field ID. A known ID with the wrong wire
  /// type is skipped, so that property and its flag keep their earlier values. Unknown IDs are
  /// skipped, so extra fields in the stream are tolerated. Fields absent from the stream are not
  /// reset.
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
        case 3:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called after every field, including skipped ones, so the protocol stays in step for the
      // next `ReadFieldBegin`.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    // Emits fields in ID order, then the Stop marker that the `Read` loop waits for.
    TStruct struc = new TStruct("MsgVfcBattlerevengeResponse");
    oprot.WriteStructBegin(struc);
    // One `TField` is reused, and its name, type and ID are overwritten before each field.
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null `Report` prints as "&lt;null&gt;", while a null `Battle_id` or `Lord_simple` adds
  /// nothing to the text.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcBattlerevengeResponse(");
    __sb.Append("Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(",Report: ");
    __sb.Append(Report== null ? "<null>" : Report.ToString());
    __sb.Append(",Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Holds three integer counters. Because they are value types they are never null, and only the
/// `__isset` flags decide what gets serialized.
/// </summary>
[Serializable]
public class MsgVfcBuyattackcountResponse : TBase
{
  private int _remain_attack_count;
  private int _remain_buy_attack_count;
  private int _buy_attack_count_need_rune;

  [Serializable]
  public struct Isset {
    public bool remain_attack_count;
    public bool remain_buy_attack_count;
    public bool buy_attack_count_need_rune;
  }
  public Isset __isset;
  public MsgVfcBuyattackcountResponse() {
  }

  public int Remain_attack_count {
    get {
      return _remain_attack_count;
    }
    set {
      __isset.remain_attack_count = true;
      this._remain_attack_count = value;
    }
  }

  public int Remain_buy_attack_count {
    get {
      return _remain_buy_attack_count;
    }
    set {
      __isset.remain_buy_attack_count = true;
      this._remain_buy_attack_count = value;
    }
  }

  public int Buy_attack_count_need_rune {
    get {
      return _buy_attack_count_need_rune;
    }
    set {
      __isset.buy_attack_count_need_rune = true;
      this._buy_attack_count_need_rune = value;
    }
  }

  /// <summary>
  /// Uses the same key choice as the other JSON reader: "1" to "3" with `use_schema`, field names
  /// without it. Each present value is cast to int.
  /// </summary>
  public void Read (LitJson.JsonData _value, bool use_schema) {
    string key = null;
    
    if(use_schema){
    key = "1";
    }else{
    key = "remain_attack_count"; 
    };
    
    if (_value[key] != null) {
      __isset.remain_attack_count = true;
      Remain_attack_count = (int)_value[key];
    }
    
    
    if(use_schema){
    key = "2";
    }else{
    key = "remain_buy_attack_count"; 
    };
    
    if (_value[key] != null) {
      __isset.remain_buy_attack_count = true;
      Remain_buy_attack_count = (int)_value[key];
    }
    
    
    if(use_schema){
    key = "3";
    }else{
    key = "buy_attack_count_need_rune"; 
    };
    
    if (_value[key] != null) {
      __isset.buy_attack_count_need_rune = true;
      Buy_attack_count_need_rune = (int)_value[key];
    }
    
    
  }

  /// <summary>
  /// Only I32-typed fields with IDs 1 to 3 are taken; anything else is skipped without changing the
  /// properties.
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
          if (field.Type == TType.I32) {
            Remain_attack_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Remain_buy_attack_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Buy_attack_count_need_rune = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgVfcBuyattackcountResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Only the flag is checked. A fresh instance with no setters called writes just the Stop
    // marker, while setting `Remain_attack_count` to 0 writes field 1 with value 0.
    if (__isset.remain_attack_count) {
      field.Name = "remain_attack_count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_attack_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.remain_buy_attack_count) {
      field.Name = "remain_buy_attack_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_buy_attack_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.buy_attack_count_need_rune) {
      field.Name = "buy_attack_count_need_rune";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Buy_attack_count_need_rune);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Unassigned counters print as 0, the same as counters that were explicitly set to 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcBuyattackcountResponse(");
    __sb.Append("Remain_attack_count: ");
    __sb.Append(Remain_attack_count);
    __sb.Append(",Remain_buy_attack_count: ");
    __sb.Append(Remain_buy_attack_count);
    __sb.Append(",Buy_attack_count_need_rune: ");
    __sb.Append(Buy_attack_count_need_rune);
    __sb.Append(")");
    return __sb.ToString();
  }

}
