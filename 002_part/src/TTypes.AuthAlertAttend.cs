/*
 * Two response records carry fields between a peer and this program, each in two wire forms: a
 * LitJson tree and an Apache Thrift protocol stream. Every property setter raises a matching flag
 * in the public __isset struct. The JSON Read and the protocol Read both raise those flags for
 * each field they fill. Write consults the flags, so only fields that were set or read go back
 * out. Each class gives every field a fixed Thrift ID from 1 upward. When use_schema is true, the
 * JSON reader looks fields up by that same ID written as a string, so the two forms share one
 * numbering.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Response record with fourteen optional fields, IDs 1 to 14. Each nested record is decoded and
/// encoded by calling that record's own Read or Write, so the same use_schema flag or protocol
/// passes down through the whole tree.
/// </summary>
[Serializable]
public class MsgAuthAlertResponse : TBase
{
  private MsgAlert _alert = null;
  private MsgScene _scene = null;
  private MsgLord _lord = null;
  /// <summary>
  /// The value-type fields start at false or 0. Only the __isset flag shows whether such a field
  /// was actually received or assigned.
  /// </summary>
  private bool _chaos_cube_on_sale;
  private int _rune_event_expires_in;
  private List<MsgProduction> _productions = null;
  private MsgDevanEliteSimple _elite_simple = null;
  private List<string> _defend_hero_ids = null;
  private List<int> _defend_slot_ids = null;
  private List<MsgLegion> _legion_rankers = null;
  private string _conquest_phase = null;
  private MsgQuest _main_quest = null;
  private MsgMissionQuestSimple _mission_quest_simple = null;
  private bool _can_visitor_pick;

  /// <summary>
  /// Every property below follows one rule: assigning any value raises the flag, including null,
  /// false or 0. Because of that, Write later emits a value-type field even when its value equals
  /// the default.
  /// </summary>
  public MsgAlert Alert
  {
    get
    {
      return _alert;
    }
    set
    {
      __isset.alert = true;
      this._alert = value;
    }
  }

  public MsgScene Scene
  {
    get
    {
      return _scene;
    }
    set
    {
      __isset.scene = true;
      this._scene = value;
    }
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public bool Chaos_cube_on_sale
  {
    get
    {
      return _chaos_cube_on_sale;
    }
    set
    {
      __isset.chaos_cube_on_sale = true;
      this._chaos_cube_on_sale = value;
    }
  }

  public int Rune_event_expires_in
  {
    get
    {
      return _rune_event_expires_in;
    }
    set
    {
      __isset.rune_event_expires_in = true;
      this._rune_event_expires_in = value;
    }
  }

  public List<MsgProduction> Productions
  {
    get
    {
      return _productions;
    }
    set
    {
      __isset.productions = true;
      this._productions = value;
    }
  }

  public MsgDevanEliteSimple Elite_simple
  {
    get
    {
      return _elite_simple;
    }
    set
    {
      __isset.elite_simple = true;
      this._elite_simple = value;
    }
  }

  public List<string> Defend_hero_ids
  {
    get
    {
      return _defend_hero_ids;
    }
    set
    {
      __isset.defend_hero_ids = true;
      this._defend_hero_ids = value;
    }
  }

  public List<int> Defend_slot_ids
  {
    get
    {
      return _defend_slot_ids;
    }
    set
    {
      __isset.defend_slot_ids = true;
      this._defend_slot_ids = value;
    }
  }

  public List<MsgLegion> Legion_rankers
  {
    get
    {
      return _legion_rankers;
    }
    set
    {
      __isset.legion_rankers = true;
      this._legion_rankers = value;
    }
  }

  public string Conquest_phase
  {
    get
    {
      return _conquest_phase;
    }
    set
    {
      __isset.conquest_phase = true;
      this._conquest_phase = value;
    }
  }

  public MsgQuest Main_quest
  {
    get
    {
      return _main_quest;
    }
    set
    {
      __isset.main_quest = true;
      this._main_quest = value;
    }
  }

  public MsgMissionQuestSimple Mission_quest_simple
  {
    get
    {
      return _mission_quest_simple;
    }
    set
    {
      __isset.mission_quest_simple = true;
      this._mission_quest_simple = value;
    }
  }

  public bool Can_visitor_pick
  {
    get
    {
      return _can_visitor_pick;
    }
    set
    {
      __isset.can_visitor_pick = true;
      this._can_visitor_pick = value;
    }
  }


  /// <summary>
  /// This is a value type, so a new instance starts with every flag false, and Write on a fresh
  /// object emits only the stop marker. Code that copies __isset gets an independent copy, so later
  /// changes to the copy do not affect this object.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool alert;
    public bool scene;
    public bool lord;
    public bool chaos_cube_on_sale;
    public bool rune_event_expires_in;
    public bool productions;
    public bool elite_simple;
    public bool defend_hero_ids;
    public bool defend_slot_ids;
    public bool legion_rankers;
    public bool conquest_phase;
    public bool main_quest;
    public bool mission_quest_simple;
    public bool can_visitor_pick;
  }

  public MsgAuthAlertResponse() {
  }

  /// <summary>
  /// Fills fields from a parsed JSON object. With use_schema true the keys are "1" to "14";
  /// otherwise they are the snake_case field names. For example, Lord is looked up under "3" or
  /// under "lord". A nested value is handed to the child's Read with the same use_schema, so one
  /// call uses a single key style for the whole tree.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    // This variable is reassigned before each field lookup. The field order below must match the
    // ID order so that each key and each flag stay paired.
    string field_name = null;
    if (use_schema) {
      field_name = "1";
      } else {
      field_name = "alert";
    }
    // The cast to object turns this into a plain reference check, with no overloaded operator
    // involved. When the lookup yields null, the field and its flag keep their current values.
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.alert = true;
      // A new child is built on each read, which replaces any earlier reference instead of merging
      // into it.
      this._alert = new MsgAlert();
      this._alert.Read(_v_a_l_u_e[field_name], use_schema);
    }
    if (use_schema) {
      field_name = "2";
      } else {
      field_name = "scene";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.scene = true;
      this._scene = new MsgScene();
      this._scene.Read(_v_a_l_u_e[field_name], use_schema);
    }
    if (use_schema) {
      field_name = "3";
      } else {
      field_name = "lord";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.lord = true;
      this._lord = new MsgLord();
      this._lord.Read(_v_a_l_u_e[field_name], use_schema);
    }
    if (use_schema) {
      field_name = "4";
      } else {
      field_name = "chaos_cube_on_sale";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.chaos_cube_on_sale = true;
      // The explicit LitJson conversion expects the JSON value to already be a boolean. The int
      // and string casts further down follow the same pattern for their own types.
      this._chaos_cube_on_sale = (bool)_v_a_l_u_e[field_name];
    }
    if (use_schema) {
      field_name = "5";
      } else {
      field_name = "rune_event_expires_in";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.rune_event_expires_in = true;
      this._rune_event_expires_in = (int)_v_a_l_u_e[field_name];
    }
    if (use_schema) {
      field_name = "6";
      } else {
      field_name = "productions";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      // The flag is raised before the loop runs. An empty JSON array therefore still marks the
      // field as set and leaves an empty, non-null list.
      __isset.productions = true;
      {
        this._productions = new List<MsgProduction>();
        JsonData _iterator20 = _v_a_l_u_e[field_name];
        // Elements are kept in array order. Each element is a fresh child decoded with the
        // parent's use_schema setting.
        for(int _i21 = 0; _i21 < _iterator20.Count; ++_i21)  {
          MsgProduction _elem22 = default(MsgProduction);
          _elem22 = new MsgProduction();
          _elem22.Read(_iterator20[_i21], use_schema);
          this._productions.Add(_elem22);
        }
      }
    }
    if (use_schema) {
      field_name = "7";
      } else {
      field_name = "elite_simple";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.elite_simple = true;
      this._elite_simple = new MsgDevanEliteSimple();
      this._elite_simple.Read(_v_a_l_u_e[field_name], use_schema);
    }
    if (use_schema) {
      field_name = "8";
      } else {
      field_name = "defend_hero_ids";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.defend_hero_ids = true;
      {
        this._defend_hero_ids = new List<string>();
        JsonData _iterator23 = _v_a_l_u_e[field_name];
        for(int _i24 = 0; _i24 < _iterator23.Count; ++_i24)  {
          string _elem25 = null;
          // Hero ids are cast one by one. The list keeps whatever order and duplicates the array
          // holds.
          _elem25 = (string)_iterator23[_i24];
          this._defend_hero_ids.Add(_elem25);
        }
      }
    }
    if (use_schema) {
      field_name = "9";
      } else {
      field_name = "defend_slot_ids";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.defend_slot_ids = true;
      {
        this._defend_slot_ids = new List<int>();
        JsonData _iterator26 = _v_a_l_u_e[field_name];
        for(int _i27 = 0; _i27 < _iterator26.Count; ++_i27)  {
          int _elem28 = 0;
          // Each slot id is converted from its JSON number with the int cast.
          _elem28 = (int)_iterator26[_i27];
          this._defend_slot_ids.Add(_elem28);
        }
      }
    }
    if (use_schema) {
      field_name = "10";
      } else {
      field_name = "legion_rankers";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.legion_rankers = true;
      {
        this._legion_rankers = new List<MsgLegion>();
        JsonData _iterator29 = _v_a_l_u_e[field_name];
        for(int _i30 = 0; _i30 < _iterator29.Count; ++_i30)  {
          MsgLegion _elem31 = default(MsgLegion);
          _elem31 = new MsgLegion();
          _elem31.Read(_iterator29[_i30], use_schema);
          this._legion_rankers.Add(_elem31);
        }
      }
    }
    if (use_schema) {
      field_name = "11";
      } else {
      field_name = "conquest_phase";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.conquest_phase = true;
      this._conquest_phase = (string)_v_a_l_u_e[field_name];
    }
    if (use_schema) {
      field_name = "12";
      } else {
      field_name = "main_quest";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.main_quest = true;
      this._main_quest = new MsgQuest();
      this._main_quest.Read(_v_a_l_u_e[field_name], use_schema);
    }
    if (use_schema) {
      field_name = "13";
      } else {
      field_name = "mission_quest_simple";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.mission_quest_simple = true;
      this._mission_quest_simple = new MsgMissionQuestSimple();
      this._mission_quest_simple.Read(_v_a_l_u_e[field_name], use_schema);
    }
    if (use_schema) {
      field_name = "14";
      } else {
      field_name = "can_visitor_pick";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.can_visitor_pick = true;
      this._can_visitor_pick = (bool)_v_a_l_u_e[field_name];
    }
  }

  /// <summary>
  /// Decodes from a Thrift protocol by reading field headers until the stop marker. Fields can
  /// arrive in any order. Assignments go through the property setters, so each field that is read
  /// raises its flag. A field that is absent from the stream keeps its prior value.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    // Each pass consumes one whole field, including its header and end. That keeps the protocol
    // positioned at the next header.
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // Stop is the terminator that Write produces with WriteFieldStop. Leaving the loop here lets
      // ReadStructEnd close the struct.
      if (field.Type == TType.Stop) { 
        break;
      }
      // The ID chooses the field, and the type check below guards it. Case 4, for instance, is
      // accepted only when its type is Bool.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Alert = new MsgAlert();
            Alert.Read(iprot);
          } else { 
            // When the ID is known but the wire type differs, the value is skipped, not misread.
            // The stream stays aligned and the field keeps its earlier value.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Bool) {
            Chaos_cube_on_sale = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Rune_event_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          // The outer if tests only the field type. The element type is not checked, and each
          // element is decoded as a MsgProduction.
          if (field.Type == TType.List) {
            {
              Productions = new List<MsgProduction>();
              // The list header supplies the element count. Exactly that many elements are read
              // before ReadListEnd is called.
              TList _list32 = iprot.ReadListBegin();
              for( int _i33 = 0; _i33 < _list32.Count; ++_i33)
              {
                MsgProduction _elem34 = default(MsgProduction);
                _elem34 = new MsgProduction();
                _elem34.Read(iprot);
                Productions.Add(_elem34);
              }
              // The list end is read before the field end, which mirrors the nesting order that
              // Write uses.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            Elite_simple = new MsgDevanEliteSimple();
            Elite_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              Defend_hero_ids = new List<string>();
              TList _list35 = iprot.ReadListBegin();
              for( int _i36 = 0; _i36 < _list35.Count; ++_i36)
              {
                string _elem37 = null;
                // Each string element is read straight from the protocol.
                _elem37 = iprot.ReadString();
                Defend_hero_ids.Add(_elem37);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.List) {
            {
              Defend_slot_ids = new List<int>();
              TList _list38 = iprot.ReadListBegin();
              for( int _i39 = 0; _i39 < _list38.Count; ++_i39)
              {
                int _elem40 = 0;
                _elem40 = iprot.ReadI32();
                Defend_slot_ids.Add(_elem40);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.List) {
            {
              Legion_rankers = new List<MsgLegion>();
              TList _list41 = iprot.ReadListBegin();
              for( int _i42 = 0; _i42 < _list41.Count; ++_i42)
              {
                MsgLegion _elem43 = default(MsgLegion);
                _elem43 = new MsgLegion();
                _elem43.Read(iprot);
                Legion_rankers.Add(_elem43);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            Conquest_phase = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.Struct) {
            Main_quest = new MsgQuest();
            Main_quest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.Struct) {
            Mission_quest_simple = new MsgMissionQuestSimple();
            Mission_quest_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.Bool) {
            Can_visitor_pick = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped by their declared type. This lets a peer send extra fields
        // without breaking decoding.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // A field end is read after every field, whether it was decoded or skipped, so the protocol
      // stays balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Encodes the set fields in ID order from 1 to 14 and ends with a stop marker. Reference-typed
  /// fields need both their flag and a non-null value. Bool and int fields need only the flag. For
  /// example, after Lord = null the flag is true but field 3 is left out, while Chaos_cube_on_sale
  /// = false still writes field 4.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgAuthAlertResponse");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field. Name, Type and ID are all overwritten before
    // each WriteFieldBegin call.
    TField field = new TField();
    // The null test runs before the flag test. A property that was set to null therefore adds
    // nothing to the output.
    if (Alert != null && __isset.alert) {
      field.Name = "alert";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Alert.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Value fields cannot be null, so the flag alone decides whether they are written.
    if (__isset.chaos_cube_on_sale) {
      field.Name = "chaos_cube_on_sale";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Chaos_cube_on_sale);
      oprot.WriteFieldEnd();
    }
    if (__isset.rune_event_expires_in) {
      field.Name = "rune_event_expires_in";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rune_event_expires_in);
      oprot.WriteFieldEnd();
    }
    if (Productions != null && __isset.productions) {
      field.Name = "productions";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // The header records the element type and the list's Count at this moment. The foreach
        // that follows then writes that same number of elements.
        oprot.WriteListBegin(new TList(TType.Struct, Productions.Count));
        foreach (MsgProduction _iter44 in Productions)        {
          _iter44.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Elite_simple != null && __isset.elite_simple) {
      field.Name = "elite_simple";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      Elite_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Defend_hero_ids != null && __isset.defend_hero_ids) {
      field.Name = "defend_hero_ids";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        // Strings are declared as TType.String. That matches the element type the reader expects
        // for field 8.
        oprot.WriteListBegin(new TList(TType.String, Defend_hero_ids.Count));
        foreach (string _iter45 in Defend_hero_ids)        {
          oprot.WriteString(_iter45);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Defend_slot_ids != null && __isset.defend_slot_ids) {
      field.Name = "defend_slot_ids";
      field.Type = TType.List;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Defend_slot_ids.Count));
        foreach (int _iter46 in Defend_slot_ids)        {
          oprot.WriteI32(_iter46);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Legion_rankers != null && __isset.legion_rankers) {
      field.Name = "legion_rankers";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Legion_rankers.Count));
        foreach (MsgLegion _iter47 in Legion_rankers)        {
          _iter47.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Conquest_phase != null && __isset.conquest_phase) {
      field.Name = "conquest_phase";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Conquest_phase);
      oprot.WriteFieldEnd();
    }
    if (Main_quest != null && __isset.main_quest) {
      field.Name = "main_quest";
      field.Type = TType.Struct;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      Main_quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Mission_quest_simple != null && __isset.mission_quest_simple) {
      field.Name = "mission_quest_simple";
      field.Type = TType.Struct;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      Mission_quest_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.can_visitor_pick) {
      field.Name = "can_visitor_pick";
      field.Type = TType.Bool;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Can_visitor_pick);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the reader's field loop. The struct end follows it, matching
    // ReadStructEnd.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line debug string in field order. Nested records print "&lt;null&gt;" when they
  /// are missing and otherwise use their own ToString. Bool and int values print even when unset,
  /// so this output does not show the flags.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthAlertResponse(");
    __sb.Append("Alert: ");
    __sb.Append(Alert== null ? "<null>" : Alert.ToString());
    __sb.Append(",Scene: ");
    __sb.Append(Scene== null ? "<null>" : Scene.ToString());
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Chaos_cube_on_sale: ");
    __sb.Append(Chaos_cube_on_sale);
    __sb.Append(",Rune_event_expires_in: ");
    __sb.Append(Rune_event_expires_in);
    __sb.Append(",Productions: ");
    // Lists and strings are passed to StringBuilder.Append(object). A null value appends nothing,
    // and a list shows its type name rather than its elements.
    __sb.Append(Productions);
    __sb.Append(",Elite_simple: ");
    __sb.Append(Elite_simple== null ? "<null>" : Elite_simple.ToString());
    __sb.Append(",Defend_hero_ids: ");
    __sb.Append(Defend_hero_ids);
    __sb.Append(",Defend_slot_ids: ");
    __sb.Append(Defend_slot_ids);
    __sb.Append(",Legion_rankers: ");
    __sb.Append(Legion_rankers);
    __sb.Append(",Conquest_phase: ");
    __sb.Append(Conquest_phase);
    __sb.Append(",Main_quest: ");
    __sb.Append(Main_quest== null ? "<null>" : Main_quest.ToString());
    __sb.Append(",Mission_quest_simple: ");
    __sb.Append(Mission_quest_simple== null ? "<null>" : Mission_quest_simple.ToString());
    __sb.Append(",Can_visitor_pick: ");
    __sb.Append(Can_visitor_pick);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response record with five optional fields, IDs 1 to 5. It follows the same flag, JSON and
/// protocol patterns as the record above.
/// </summary>
[Serializable]
public class MsgAuthAttendinfoResponse : TBase
{
  private List<MsgEventReward> _rewards = null;
  /// <summary>
  /// These int and bool fields default to 0 and false. Only their flags separate a received zero or
  /// false from an absent field.
  /// </summary>
  private int _attended_count;
  private bool _can_get_reward;
  private string _event_title = null;
  private int _attend_resets_in;

  /// <summary>
  /// Like every setter here, this one raises the flag even for null. Write then omits the field
  /// anyway, because it also requires a non-null list.
  /// </summary>
  public List<MsgEventReward> Rewards
  {
    get
    {
      return _rewards;
    }
    set
    {
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  public int Attended_count
  {
    get
    {
      return _attended_count;
    }
    set
    {
      __isset.attended_count = true;
      this._attended_count = value;
    }
  }

  public bool Can_get_reward
  {
    get
    {
      return _can_get_reward;
    }
    set
    {
      __isset.can_get_reward = true;
      this._can_get_reward = value;
    }
  }

  public string Event_title
  {
    get
    {
      return _event_title;
    }
    set
    {
      __isset.event_title = true;
      this._event_title = value;
    }
  }

  public int Attend_resets_in
  {
    get
    {
      return _attend_resets_in;
    }
    set
    {
      __isset.attend_resets_in = true;
      this._attend_resets_in = value;
    }
  }


  /// <summary>
  /// A fresh object has all five flags false. Write on such an object emits only the stop marker.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool rewards;
    public bool attended_count;
    public bool can_get_reward;
    public bool event_title;
    public bool attend_resets_in;
  }

  public MsgAuthAttendinfoResponse() {
  }

  /// <summary>
  /// Looks up keys "1" to "5" when use_schema is true; otherwise it uses the field names. For
  /// example, Event_title comes from "4" or from "event_title". The same use_schema flag is passed
  /// to each reward element.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field_name = null;
    if (use_schema) {
      field_name = "1";
      } else {
      field_name = "rewards";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      // An empty array still sets the flag and leaves an empty list, not null.
      __isset.rewards = true;
      {
        this._rewards = new List<MsgEventReward>();
        JsonData _iterator21 = _v_a_l_u_e[field_name];
        for(int _i22 = 0; _i22 < _iterator21.Count; ++_i22)  {
          MsgEventReward _elem23 = default(MsgEventReward);
          _elem23 = new MsgEventReward();
          _elem23.Read(_iterator21[_i22], use_schema);
          this._rewards.Add(_elem23);
        }
      }
    }
    if (use_schema) {
      field_name = "2";
      } else {
      field_name = "attended_count";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.attended_count = true;
      // The int cast expects a JSON integer. The value is stored directly in the field, and the
      // flag is raised on the line before.
      this._attended_count = (int)_v_a_l_u_e[field_name];
    }
    if (use_schema) {
      field_name = "3";
      } else {
      field_name = "can_get_reward";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.can_get_reward = true;
      this._can_get_reward = (bool)_v_a_l_u_e[field_name];
    }
    if (use_schema) {
      field_name = "4";
      } else {
      field_name = "event_title";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.event_title = true;
      this._event_title = (string)_v_a_l_u_e[field_name];
    }
    if (use_schema) {
      field_name = "5";
      } else {
      field_name = "attend_resets_in";
    }
    if ((object)_v_a_l_u_e[field_name] != null) {
      __isset.attend_resets_in = true;
      this._attend_resets_in = (int)_v_a_l_u_e[field_name];
    }
  }

  /// <summary>
  /// Same loop as the first record: read headers until Stop, guard each ID with a type check, and
  /// skip unknown or mismatched fields. Properties that were read get their flags set through their
  /// setters.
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
          if (field.Type == TType.List) {
            {
              Rewards = new List<MsgEventReward>();
              // The count comes from the list header. Elements are appended in stream order.
              TList _list48 = iprot.ReadListBegin();
              for( int _i49 = 0; _i49 < _list48.Count; ++_i49)
              {
                MsgEventReward _elem50 = default(MsgEventReward);
                _elem50 = new MsgEventReward();
                _elem50.Read(iprot);
                Rewards.Add(_elem50);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Attended_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Bool) {
            Can_get_reward = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Event_title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Attend_resets_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 5 are consumed and ignored, so the rest of the struct still decodes.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the set fields in ID order. Rewards and Event_title must also be non-null, while the
  /// int and bool fields depend only on their flags.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgAuthAttendinfoResponse");
    oprot.WriteStructBegin(struc);
    // This one TField is reused for each field written.
    TField field = new TField();
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgEventReward _iter51 in Rewards)        {
          _iter51.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // When Attended_count has been set to 0, it is still written, because only the flag is checked
    // here.
    if (__isset.attended_count) {
      field.Name = "attended_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attended_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.can_get_reward) {
      field.Name = "can_get_reward";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Can_get_reward);
      oprot.WriteFieldEnd();
    }
    // A null title is left out even when its flag is set.
    if (Event_title != null && __isset.event_title) {
      field.Name = "event_title";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Event_title);
      oprot.WriteFieldEnd();
    }
    if (__isset.attend_resets_in) {
      field.Name = "attend_resets_in";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attend_resets_in);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the reader's loop on the other side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Rewards and Event_title are appended as objects. A null value adds nothing after the label,
  /// and the list prints its type name, not its contents.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthAttendinfoResponse(");
    __sb.Append("Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(",Attended_count: ");
    __sb.Append(Attended_count);
    __sb.Append(",Can_get_reward: ");
    __sb.Append(Can_get_reward);
    __sb.Append(",Event_title: ");
    __sb.Append(Event_title);
    __sb.Append(",Attend_resets_in: ");
    __sb.Append(Attend_resets_in);
    __sb.Append(")");
    return __sb.ToString();
  }

}
