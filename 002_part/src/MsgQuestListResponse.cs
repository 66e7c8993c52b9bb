/*
 * Carries the data of a quest listing: four lists of MsgQuest (fields 1, 2, 4 and 9), one MsgLord,
 * one MsgMissionQuest, a list of string IDs and two 32-bit integers. __isset records which of the
 * nine fields have been assigned. One Read overload fills fields and flags from a JSON object
 * keyed by field ID or name, and the other fills them from a Thrift protocol stream read until its
 * Stop marker. Write sends back only the flagged fields in ascending ID order, and the nested
 * messages encode themselves. Unflagged fields are absent on the wire, so a reader keeps its
 * defaults for them.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgQuestListResponse : TBase
{
  private System.Collections.Generic.List<MsgQuest> _quests;
  private System.Collections.Generic.List<MsgQuest> _events;
  private MsgLord _lord;
  private System.Collections.Generic.List<MsgQuest> _daily_fixed_quests;
  /// <summary>
  /// Integer fields default to 0 and cannot be null, so only __isset tells an unsent value from a
  /// sent 0.
  /// </summary>
  private int _daily_fixed_started_ago;
  private int _daily_fixed_expires_in;
  private System.Collections.Generic.List<string> _vip_reward_quest_ids;
  private MsgMissionQuest _mission_quest;
  private System.Collections.Generic.List<MsgQuest> _daily_colosseum_fixed_quests;

  /// <summary>
  /// All flags start false; for the two integers the flag alone decides whether Write emits them.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool quests;
    public bool events;
    public bool lord;
    public bool daily_fixed_quests;
    public bool daily_fixed_started_ago;
    public bool daily_fixed_expires_in;
    public bool vip_reward_quest_ids;
    public bool mission_quest;
    public bool daily_colosseum_fixed_quests;
  }

  public Isset __isset;

  public MsgQuestListResponse() {
  }

  public System.Collections.Generic.List<MsgQuest> Quests {
    get {
      return _quests;
    }
    set {
      __isset.quests = true;
      this._quests = value;
    }
  }

  public System.Collections.Generic.List<MsgQuest> Events {
    get {
      return _events;
    }
    set {
      __isset.events = true;
      this._events = value;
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

  public System.Collections.Generic.List<MsgQuest> Daily_fixed_quests {
    get {
      return _daily_fixed_quests;
    }
    set {
      __isset.daily_fixed_quests = true;
      this._daily_fixed_quests = value;
    }
  }

  /// <summary>
  /// Setting 0 still marks the field, so Write sends an explicit 0 rather than omitting it.
  /// </summary>
  public int Daily_fixed_started_ago {
    get {
      return _daily_fixed_started_ago;
    }
    set {
      __isset.daily_fixed_started_ago = true;
      this._daily_fixed_started_ago = value;
    }
  }

  public int Daily_fixed_expires_in {
    get {
      return _daily_fixed_expires_in;
    }
    set {
      __isset.daily_fixed_expires_in = true;
      this._daily_fixed_expires_in = value;
    }
  }

  public System.Collections.Generic.List<string> Vip_reward_quest_ids {
    get {
      return _vip_reward_quest_ids;
    }
    set {
      __isset.vip_reward_quest_ids = true;
      this._vip_reward_quest_ids = value;
    }
  }

  public MsgMissionQuest Mission_quest {
    get {
      return _mission_quest;
    }
    set {
      __isset.mission_quest = true;
      this._mission_quest = value;
    }
  }

  public System.Collections.Generic.List<MsgQuest> Daily_colosseum_fixed_quests {
    get {
      return _daily_colosseum_fixed_quests;
    }
    set {
      __isset.daily_colosseum_fixed_quests = true;
      this._daily_colosseum_fixed_quests = value;
    }
  }

  /// <summary>
  /// Takes the nine keys in ID order, each independently: "1" to "9" when use_schema is true, the
  /// field names otherwise. A key whose lookup yields null leaves that field and its flag
  /// unchanged. Each present list key replaces the field with a new list instead of adding to the
  /// old one.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_n_a_m_e;
    if (use_schema) {
      _v_n_a_m_e = "1";
    } else {
      _v_n_a_m_e = "quests";
    }
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.quests = true;
      this._quests = new System.Collections.Generic.List<MsgQuest> ();
      LitJson.JsonData _v_c_o_l_l_3;
      _v_c_o_l_l_3 = _v_a_l_u_e [_v_n_a_m_e];
      // Runs over every element of the JSON array and reads each into a new MsgQuest with the same
      // use_schema mode; an empty array gives an empty but flagged list.
      for (int _v_c_o_l_l_2 = 0 ; _v_c_o_l_l_2 < _v_c_o_l_l_3.Count ; _v_c_o_l_l_2++) {
        MsgQuest _v_c_o_l_l_4 = null;
        _v_c_o_l_l_4 = new MsgQuest ();
        _v_c_o_l_l_4.Read (_v_c_o_l_l_3 [_v_c_o_l_l_2], use_schema);
        this._quests.Add (_v_c_o_l_l_4);
      };
    };

    if (use_schema) {
      _v_n_a_m_e = "2";
    } else {
      _v_n_a_m_e = "events";
    }
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.events = true;
      this._events = new System.Collections.Generic.List<MsgQuest> ();
      LitJson.JsonData _v_c_o_l_l_6;
      _v_c_o_l_l_6 = _v_a_l_u_e [_v_n_a_m_e];
      for (int _v_c_o_l_l_5 = 0 ; _v_c_o_l_l_5 < _v_c_o_l_l_6.Count ; _v_c_o_l_l_5++) {
        MsgQuest _v_c_o_l_l_7 = null;
        _v_c_o_l_l_7 = new MsgQuest ();
        _v_c_o_l_l_7.Read (_v_c_o_l_l_6 [_v_c_o_l_l_5], use_schema);
        this._events.Add (_v_c_o_l_l_7);
      };
    };

    if (use_schema) {
      _v_n_a_m_e = "3";
    } else {
      _v_n_a_m_e = "lord";
    }
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.lord = true;
      this._lord = new MsgLord ();
      this._lord.Read (_v_a_l_u_e [_v_n_a_m_e], use_schema);
    };

    if (use_schema) {
      _v_n_a_m_e = "4";
    } else {
      _v_n_a_m_e = "daily_fixed_quests";
    }
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.daily_fixed_quests = true;
      this._daily_fixed_quests = new System.Collections.Generic.List<MsgQuest> ();
      LitJson.JsonData _v_c_o_l_l_9;
      _v_c_o_l_l_9 = _v_a_l_u_e [_v_n_a_m_e];
      for (int _v_c_o_l_l_8 = 0 ; _v_c_o_l_l_8 < _v_c_o_l_l_9.Count ; _v_c_o_l_l_8++) {
        MsgQuest _v_c_o_l_l_10 = null;
        _v_c_o_l_l_10 = new MsgQuest ();
        _v_c_o_l_l_10.Read (_v_c_o_l_l_9 [_v_c_o_l_l_8], use_schema);
        this._daily_fixed_quests.Add (_v_c_o_l_l_10);
      };
    };

    if (use_schema) {
      _v_n_a_m_e = "5";
    } else {
      _v_n_a_m_e = "daily_fixed_started_ago";
    }
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.daily_fixed_started_ago = true;
      // The JSON value goes through LitJson's explicit int conversion; e.g. a value of 3600 stores
      // 3600 and marks daily_fixed_started_ago set.
      this._daily_fixed_started_ago = (int) _v_a_l_u_e [_v_n_a_m_e];
    };

    if (use_schema) {
      _v_n_a_m_e = "6";
    } else {
      _v_n_a_m_e = "daily_fixed_expires_in";
    }
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.daily_fixed_expires_in = true;
      this._daily_fixed_expires_in = (int) _v_a_l_u_e [_v_n_a_m_e];
    };

    if (use_schema) {
      _v_n_a_m_e = "7";
    } else {
      _v_n_a_m_e = "vip_reward_quest_ids";
    }
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.vip_reward_quest_ids = true;
      this._vip_reward_quest_ids = new System.Collections.Generic.List<string> ();
      LitJson.JsonData _v_c_o_l_l_12;
      _v_c_o_l_l_12 = _v_a_l_u_e [_v_n_a_m_e];
      for (int _v_c_o_l_l_11 = 0 ; _v_c_o_l_l_11 < _v_c_o_l_l_12.Count ; _v_c_o_l_l_11++) {
        string _v_c_o_l_l_13;
        // Each array element is converted with an explicit string cast, so this list holds plain
        // IDs rather than nested messages.
        _v_c_o_l_l_13 = (string) _v_c_o_l_l_12 [_v_c_o_l_l_11];
        this._vip_reward_quest_ids.Add (_v_c_o_l_l_13);
      };
    };

    if (use_schema) {
      _v_n_a_m_e = "8";
    } else {
      _v_n_a_m_e = "mission_quest";
    }
    // Like lord, mission_quest is a single nested message built fresh and read with the same
    // use_schema mode.
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.mission_quest = true;
      this._mission_quest = new MsgMissionQuest ();
      this._mission_quest.Read (_v_a_l_u_e [_v_n_a_m_e], use_schema);
    };

    if (use_schema) {
      _v_n_a_m_e = "9";
    } else {
      _v_n_a_m_e = "daily_colosseum_fixed_quests";
    }
    // Field 9 follows the same list pattern as fields 1, 2 and 4, so the four MsgQuest lists are
    // filled independently of one another.
    if (_v_a_l_u_e [_v_n_a_m_e] != null) {
      __isset.daily_colosseum_fixed_quests = true;
      this._daily_colosseum_fixed_quests = new System.Collections.Generic.List<MsgQuest> ();
      LitJson.JsonData _v_c_o_l_l_15;
      _v_c_o_l_l_15 = _v_a_l_u_e [_v_n_a_m_e];
      for (int _v_c_o_l_l_14 = 0 ; _v_c_o_l_l_14 < _v_c_o_l_l_15.Count ; _v_c_o_l_l_14++) {
        MsgQuest _v_c_o_l_l_16 = null;
        _v_c_o_l_l_16 = new MsgQuest ();
        _v_c_o_l_l_16.Read (_v_c_o_l_l_15 [_v_c_o_l_l_14], use_schema);
        this._daily_colosseum_fixed_quests.Add (_v_c_o_l_l_16);
      };
    };

  }

  /// <summary>
  /// Dispatches on field ID. A field whose wire type differs from the one expected for its ID
  /// (List, Struct, I32 or String) is skipped, and unknown IDs are skipped too, so a stream
  /// carrying extra IDs is still read.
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
          if (field.Type == TType.List) {
            {
              // The list is created and flagged before its elements are read; a repeated field 1
              // discards the earlier list.
              Quests = new System.Collections.Generic.List<MsgQuest>();
              TList _list17 = iprot.ReadListBegin();
              for( int _i18 = 0; _i18 < _list17.Count; ++_i18)
              {
                MsgQuest _elem19 = null;
                _elem19 = new MsgQuest();
                _elem19.Read(iprot);
                Quests.Add(_elem19);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Events = new System.Collections.Generic.List<MsgQuest>();
              TList _list20 = iprot.ReadListBegin();
              for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
              {
                MsgQuest _elem22 = null;
                _elem22 = new MsgQuest();
                _elem22.Read(iprot);
                Events.Add(_elem22);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Daily_fixed_quests = new System.Collections.Generic.List<MsgQuest>();
              TList _list23 = iprot.ReadListBegin();
              for( int _i24 = 0; _i24 < _list23.Count; ++_i24)
              {
                MsgQuest _elem25 = null;
                _elem25 = new MsgQuest();
                _elem25.Read(iprot);
                Daily_fixed_quests.Add(_elem25);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            // Read straight into the property, which sets the flag; a field 5 of another type, say
            // I64, is skipped and leaves the earlier value.
            Daily_fixed_started_ago = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Daily_fixed_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              Vip_reward_quest_ids = new System.Collections.Generic.List<string>();
              TList _list26 = iprot.ReadListBegin();
              for( int _i27 = 0; _i27 < _list26.Count; ++_i27)
              {
                // Strings come directly from the stream with ReadString; unlike the struct lists,
                // no nested Read is involved.
                string _elem28 = null;
                _elem28 = iprot.ReadString();
                Vip_reward_quest_ids.Add(_elem28);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 8:
          // Field 8 must arrive as Struct; the new MsgMissionQuest replaces any earlier one before
          // its body is read.
          if (field.Type == TType.Struct) {
            Mission_quest = new MsgMissionQuest();
            Mission_quest.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.List) {
            {
              Daily_colosseum_fixed_quests = new System.Collections.Generic.List<MsgQuest>();
              TList _list29 = iprot.ReadListBegin();
              for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
              {
                MsgQuest _elem31 = null;
                _elem31 = new MsgQuest();
                _elem31.Read(iprot);
                Daily_colosseum_fixed_quests.Add(_elem31);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        // Skip consumes the whole field body, which keeps the stream aligned for the next
        // ReadFieldBegin.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every branch, skips included, so each field is closed before the next header is
      // read.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the flagged fields from 1 to 9 and then the Stop marker; the reference fields also need
  /// a non-null value, so a flagged null is left out.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgQuestListResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Quests != null && __isset.quests) {
      field.Name = "quests";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Quests.Count));
        foreach (MsgQuest _iter32 in Quests){
          _iter32.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Events != null && __isset.events) {
      field.Name = "events";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Events.Count));
        foreach (MsgQuest _iter33 in Events){
          _iter33.Write(oprot);
        }
        oprot.WriteListEnd();
      }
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
    if (Daily_fixed_quests != null && __isset.daily_fixed_quests) {
      field.Name = "daily_fixed_quests";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // Count comes from the list at write time; e.g. five daily quests write a header of
        // (Struct, 5) followed by five struct bodies.
        oprot.WriteListBegin(new TList(TType.Struct, Daily_fixed_quests.Count));
        foreach (MsgQuest _iter34 in Daily_fixed_quests){
          _iter34.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // No null check here: the flag alone decides, and a flagged 0 is written like any other value.
    if (__isset.daily_fixed_started_ago) {
      field.Name = "daily_fixed_started_ago";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Daily_fixed_started_ago);
      oprot.WriteFieldEnd();
    }
    if (__isset.daily_fixed_expires_in) {
      field.Name = "daily_fixed_expires_in";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Daily_fixed_expires_in);
      oprot.WriteFieldEnd();
    }
    if (Vip_reward_quest_ids != null && __isset.vip_reward_quest_ids) {
      field.Name = "vip_reward_quest_ids";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        // The header uses String as the element type, matching the ReadString loop of case 7, and
        // its Count must equal the number of strings written after it.
        oprot.WriteListBegin(new TList(TType.String, Vip_reward_quest_ids.Count));
        foreach (string _iter35 in Vip_reward_quest_ids){
          oprot.WriteString(_iter35);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Mission_quest != null && __isset.mission_quest) {
      field.Name = "mission_quest";
      field.Type = TType.Struct;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      Mission_quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Daily_colosseum_fixed_quests != null && __isset.daily_colosseum_fixed_quests) {
      field.Name = "daily_colosseum_fixed_quests";
      field.Type = TType.List;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Daily_colosseum_fixed_quests.Count));
        foreach (MsgQuest _iter36 in Daily_colosseum_fixed_quests){
          _iter36.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Integers print their current value, which is 0 when never set. List fields are appended as
  /// objects, so a null list adds nothing, while a null Lord or Mission_quest shows "&lt;null&gt;".
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgQuestListResponse(");
    __sb.Append("Quests: ");
    __sb.Append(Quests);
    __sb.Append(",Events: ");
    __sb.Append(Events);
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Daily_fixed_quests: ");
    __sb.Append(Daily_fixed_quests);
    __sb.Append(",Daily_fixed_started_ago: ");
    __sb.Append(Daily_fixed_started_ago);
    __sb.Append(",Daily_fixed_expires_in: ");
    __sb.Append(Daily_fixed_expires_in);
    __sb.Append(",Vip_reward_quest_ids: ");
    __sb.Append(Vip_reward_quest_ids);
    __sb.Append(",Mission_quest: ");
    __sb.Append(Mission_quest== null ? "<null>" : Mission_quest.ToString());
    __sb.Append(",Daily_colosseum_fixed_quests: ");
    __sb.Append(Daily_colosseum_fixed_quests);
    __sb.Append(")");
    return __sb.ToString();
  }

}
