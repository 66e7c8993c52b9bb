/*
 * Carries one history entry: a type, a text, an int timestamp field, a battle report id and a
 * theme. It uses the same presence tracking as the other messages: setters raise __isset flags,
 * both Read methods populate only the fields they find, and Write emits only flagged fields. Every
 * field is a string or an int and Isset is a struct, so a shallow clone shares no mutable state
 * with its source.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

// *** WARRING: Do not modify the generated code!! ***

[Serializable]
public class MsgDenHistory : TBase, ICloneable
{
  private string _history_type;
  private string _history_str;
  /// <summary>
  /// Whether this was ever assigned is known only from __isset.recorded_at, since 0 is also its
  /// default.
  /// </summary>
  private int _recorded_at;
  private string _battle_report_id;
  private string _theme;

  [Serializable]
  public struct Isset {
    public bool history_type;
    public bool history_str;
    public bool recorded_at;
    public bool battle_report_id;
    public bool theme;
  }

  public Isset __isset;

  public MsgDenHistory() {
  }

  public string History_type {
    get {
      return _history_type;
    }
    set {
      __isset.history_type = true;
      this._history_type = value;
    }
  }

  public string History_str {
    get {
      return _history_str;
    }
    set {
      __isset.history_str = true;
      this._history_str = value;
    }
  }

  public int Recorded_at {
    get {
      return _recorded_at;
    }
    set {
      __isset.recorded_at = true;
      this._recorded_at = value;
    }
  }

  public string Battle_report_id {
    get {
      return _battle_report_id;
    }
    set {
      __isset.battle_report_id = true;
      this._battle_report_id = value;
    }
  }

  public string Theme {
    get {
      return _theme;
    }
    set {
      __isset.theme = true;
      this._theme = value;
    }
  }


  /// <summary>
  /// Uses keys "1" to "5" when use_schema is true and field names otherwise. A null node leaves its
  /// property unchanged, so reading into a reused instance merges rather than resets.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string node_history_type = null;
    if (use_schema) {
      node_history_type = "1";
    }
    else {
      node_history_type = "history_type";
    }

    if (_value[node_history_type] != null) {
      __isset.history_type = true;
      History_type = (string)_value[node_history_type];
    }
    string node_history_str = null;
    if (use_schema) {
      node_history_str = "2";
    }
    else {
      node_history_str = "history_str";
    }

    if (_value[node_history_str] != null) {
      __isset.history_str = true;
      History_str = (string)_value[node_history_str];
    }
    string node_recorded_at = null;
    if (use_schema) {
      node_recorded_at = "3";
    }
    else {
      node_recorded_at = "recorded_at";
    }

    if (_value[node_recorded_at] != null) {
      __isset.recorded_at = true;
      // Converted with LitJson's explicit int operator.
      Recorded_at = (int)_value[node_recorded_at];
    }
    string node_battle_report_id = null;
    if (use_schema) {
      node_battle_report_id = "4";
    }
    else {
      node_battle_report_id = "battle_report_id";
    }

    if (_value[node_battle_report_id] != null) {
      __isset.battle_report_id = true;
      Battle_report_id = (string)_value[node_battle_report_id];
    }
    string node_theme = null;
    if (use_schema) {
      node_theme = "5";
    }
    else {
      node_theme = "theme";
    }

    if (_value[node_theme] != null) {
      __isset.theme = true;
      Theme = (string)_value[node_theme];
    }
  }

  /// <summary>
  /// Field IDs 1 to 5 are matched to their expected types: I32 for ID 3 and strings for the rest.
  /// Mismatched types and unknown IDs are skipped, and absent IDs leave earlier values in place.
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
            History_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            History_str = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Recorded_at = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Battle_report_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Theme = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgDenHistory");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (History_type != null && __isset.history_type) {
      field.Name = "history_type";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(History_type);
      oprot.WriteFieldEnd();
    }
    if (History_str != null && __isset.history_str) {
      field.Name = "history_str";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(History_str);
      oprot.WriteFieldEnd();
    }
    // There is no null test here. An int is written whenever its flag is up, so an explicitly
    // assigned 0 still goes on the wire.
    if (__isset.recorded_at) {
      field.Name = "recorded_at";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Recorded_at);
      oprot.WriteFieldEnd();
    }
    if (Battle_report_id != null && __isset.battle_report_id) {
      field.Name = "battle_report_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle_report_id);
      oprot.WriteFieldEnd();
    }
    if (Theme != null && __isset.theme) {
      field.Name = "theme";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Theme);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null string field appends nothing, so an unset field shows as an empty gap after its label.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgDenHistory(");
    __sb.Append("History_type: ");
    __sb.Append(History_type);
    __sb.Append(",History_str: ");
    __sb.Append(History_str);
    __sb.Append(",Recorded_at: ");
    __sb.Append(Recorded_at);
    __sb.Append(",Battle_report_id: ");
    __sb.Append(Battle_report_id);
    __sb.Append(",Theme: ");
    __sb.Append(Theme);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone copies the __isset struct by value, so flags in the clone change independently
  /// of those in the original.
  /// </summary>
  public object Clone() {
    return MemberwiseClone();
  }
}
