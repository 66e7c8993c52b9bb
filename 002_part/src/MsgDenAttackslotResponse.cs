/*
 * Holds a reply made of a lord summary, a battle report and its id, heroes, a scene, reward gains,
 * slot state and a jackpot flag, and converts it to and from Thrift protocols and LitJson trees.
 * Every property setter raises a matching flag in __isset, and Write checks those flags to decide
 * which fields go on the wire. A field therefore counts as present only after it has been
 * assigned, either directly or by one of the two Read methods. Nested messages and list elements
 * are handled by their own Read and Write, which receive the same protocol or use_schema choice.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

// *** WARRING: Do not modify the generated code!! ***

[Serializable]
public class MsgDenAttackslotResponse : TBase
{
  /// <summary>
  /// Backing fields stay null or at their default until assigned. Whether a field is present is
  /// tracked separately in __isset rather than inferred from its value, so a false or 0 can still
  /// count as set.
  /// </summary>
  private MsgLord _lord_simple;
  private string _report_id;
  private MsgBattleReport _report;
  private List<MsgHero> _heroes;
  private MsgScene _scene;
  private List<MsgRewardGain> _gain_rewards;
  private MsgDenSlotInfo _slot_info;
  private bool _is_hit_the_jackpot;

  /// <summary>
  /// One flag per field, all false on construction. Only the setters and the Read methods raise
  /// them, and nothing in this class lowers them again.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool report_id;
    public bool report;
    public bool heroes;
    public bool scene;
    public bool gain_rewards;
    public bool slot_info;
    public bool is_hit_the_jackpot;
  }

  public Isset __isset;

  public MsgDenAttackslotResponse() {
  }

  public MsgLord Lord_simple {
    get {
      return _lord_simple;
    }
    // The flag is raised even when value is null; Write still omits such a field because it also
    // tests for null.
    set {
      __isset.lord_simple = true;
      this._lord_simple = value;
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

  public MsgBattleReport Report {
    get {
      return _report;
    }
    set {
      __isset.report = true;
      this._report = value;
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

  public MsgScene Scene {
    get {
      return _scene;
    }
    set {
      __isset.scene = true;
      this._scene = value;
    }
  }

  public List<MsgRewardGain> Gain_rewards {
    get {
      return _gain_rewards;
    }
    set {
      __isset.gain_rewards = true;
      this._gain_rewards = value;
    }
  }

  public MsgDenSlotInfo Slot_info {
    get {
      return _slot_info;
    }
    set {
      __isset.slot_info = true;
      this._slot_info = value;
    }
  }

  public bool Is_hit_the_jackpot {
    get {
      return _is_hit_the_jackpot;
    }
    set {
      __isset.is_hit_the_jackpot = true;
      this._is_hit_the_jackpot = value;
    }
  }


  /// <summary>
  /// Fills the message from a LitJson tree. With use_schema true, each field is looked up under its
  /// Thrift field ID as a string ("1" through "8"); otherwise it is looked up under its field name.
  /// For example, lord_simple is read from key "1" or from "lord_simple". A field whose node is
  /// null is left untouched, so values already on the instance survive.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string node_lord_simple = null;
    if (use_schema) {
      node_lord_simple = "1";
    }
    else {
      node_lord_simple = "lord_simple";
    }

    if (_value[node_lord_simple] != null) {
      // The setter below raises this same flag again.
      __isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read (_value[node_lord_simple], use_schema);
    }
    string node_report_id = null;
    if (use_schema) {
      node_report_id = "2";
    }
    else {
      node_report_id = "report_id";
    }

    if (_value[node_report_id] != null) {
      __isset.report_id = true;
      // Converted with LitJson's explicit string operator.
      Report_id = (string)_value[node_report_id];
    }
    string node_report = null;
    if (use_schema) {
      node_report = "3";
    }
    else {
      node_report = "report";
    }

    if (_value[node_report] != null) {
      __isset.report = true;
      Report = new MsgBattleReport();
      Report.Read (_value[node_report], use_schema);
    }
    string node_heroes = null;
    if (use_schema) {
      node_heroes = "4";
    }
    else {
      node_heroes = "heroes";
    }

    if (_value[node_heroes] != null) {
      __isset.heroes = true;
      // A fresh list replaces any previous one, so elements are never appended to earlier
      // contents. An empty JSON array yields an empty list that still counts as set.
      Heroes = new List<MsgHero>();
        JsonData _listvalue = _value[node_heroes];
        for(int _i = 0; _i < _listvalue.Count; _i++) {
          MsgHero _listitem = new MsgHero();
          // Each element is decoded with the same use_schema choice, so nested keys follow the
          // same naming mode.
          _listitem.Read(_listvalue[_i], use_schema);
          Heroes.Add(_listitem);
        }
    }
    string node_scene = null;
    if (use_schema) {
      node_scene = "5";
    }
    else {
      node_scene = "scene";
    }

    if (_value[node_scene] != null) {
      __isset.scene = true;
      Scene = new MsgScene();
      Scene.Read (_value[node_scene], use_schema);
    }
    string node_gain_rewards = null;
    if (use_schema) {
      node_gain_rewards = "6";
    }
    else {
      node_gain_rewards = "gain_rewards";
    }

    if (_value[node_gain_rewards] != null) {
      __isset.gain_rewards = true;
      Gain_rewards = new List<MsgRewardGain>();
        JsonData _listvalue = _value[node_gain_rewards];
        for(int _i = 0; _i < _listvalue.Count; _i++) {
          MsgRewardGain _listitem = new MsgRewardGain();
          _listitem.Read(_listvalue[_i], use_schema);
          Gain_rewards.Add(_listitem);
        }
    }
    string node_slot_info = null;
    if (use_schema) {
      node_slot_info = "7";
    }
    else {
      node_slot_info = "slot_info";
    }

    if (_value[node_slot_info] != null) {
      __isset.slot_info = true;
      Slot_info = new MsgDenSlotInfo();
      Slot_info.Read (_value[node_slot_info], use_schema);
    }
    string node_is_hit_the_jackpot = null;
    if (use_schema) {
      node_is_hit_the_jackpot = "8";
    }
    else {
      node_is_hit_the_jackpot = "is_hit_the_jackpot";
    }

    if (_value[node_is_hit_the_jackpot] != null) {
      __isset.is_hit_the_jackpot = true;
      // The flag is set whenever the node exists, so a JSON false still marks the field present
      // and Write will emit it.
      Is_hit_the_jackpot = (bool)_value[node_is_hit_the_jackpot];
    }
  }

  /// <summary>
  /// Reads fields in whatever order the protocol delivers them, until a Stop marker. Each known ID
  /// is accepted only with its expected wire type; a wrong type or an unknown ID is skipped with
  /// TProtocolUtil.Skip, which keeps the stream aligned. IDs that never appear leave their
  /// properties and flags as they were, and an ID seen twice keeps the last value read.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Stop ends the struct, and ReadFieldEnd is not called for it.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            // The nested message consumes its own fields up to its own Stop marker.
            Lord_simple.Read (iprot);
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
            Report = new MsgBattleReport();
            Report.Read (iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              // The list header gives the element count, and each element is a struct read in full
              // before the next one.
              TList _list37 = iprot.ReadListBegin();
              for( int _i38 = 0; _i38 < _list37.Count; ++_i38)
              {
                MsgHero _elem39 = new MsgHero();
                _elem39 = new MsgHero();
                _elem39.Read(iprot);
                Heroes.Add(_elem39);
              }
              // Pairs with ReadListBegin so that the protocol stays in step.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read (iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              Gain_rewards = new List<MsgRewardGain>();
              TList _list40 = iprot.ReadListBegin();
              for( int _i41 = 0; _i41 < _list40.Count; ++_i41)
              {
                MsgRewardGain _elem42 = new MsgRewardGain();
                _elem42 = new MsgRewardGain();
                _elem42.Read(iprot);
                Gain_rewards.Add(_elem42);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            Slot_info = new MsgDenSlotInfo();
            Slot_info.Read (iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Bool) {
            Is_hit_the_jackpot = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called after every non-Stop field, including skipped ones.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes only fields whose __isset flag is raised, and reference-typed fields must also be
  /// non-null. One TField instance is reused, with its name, type and ID overwritten before each
  /// WriteFieldBegin. The field IDs 1 to 8 here must match the ones Read(TProtocol) switches on.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgDenAttackslotResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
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
    if (Report != null && __isset.report) {
      field.Name = "report";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The header declares struct elements and the count up front, so the list must not change
        // while it is being written.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter43 in Heroes)
        {
          _iter43.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Gain_rewards != null && __isset.gain_rewards) {
      field.Name = "gain_rewards";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Gain_rewards.Count));
        foreach (MsgRewardGain _iter44 in Gain_rewards)
        {
          _iter44.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_info != null && __isset.slot_info) {
      field.Name = "slot_info";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      Slot_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Bool is a value type, so only the flag decides. A false that was explicitly assigned is
    // written, while a false that was never assigned is omitted.
    if (__isset.is_hit_the_jackpot) {
      field.Name = "is_hit_the_jackpot";
      field.Type = TType.Bool;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_hit_the_jackpot);
      oprot.WriteFieldEnd();
    }
    // This Stop marker is what ends the field loop in Read(TProtocol) on the receiving side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lord_simple, Report_id, Heroes and Gain_rewards are appended as objects. A null among them
  /// adds nothing, and a List prints its type name rather than its elements. The other struct
  /// fields print "&lt;null&gt;" explicitly.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgDenAttackslotResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Report: ");
    __sb.Append(Report== null ? "<null>" : Report.ToString());
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Scene: ");
    __sb.Append(Scene== null ? "<null>" : Scene.ToString());
    __sb.Append(",Gain_rewards: ");
    __sb.Append(Gain_rewards);
    __sb.Append(",Slot_info: ");
    __sb.Append(Slot_info== null ? "<null>" : Slot_info.ToString());
    __sb.Append(",Is_hit_the_jackpot: ");
    __sb.Append(Is_hit_the_jackpot);
    __sb.Append(")");
    return __sb.ToString();
  }

}
