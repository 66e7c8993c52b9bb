/*
 * Two Thrift-style message types: a request with a set of lord, hero, slot and extra-hero ids for
 * one side and the same set again under "opp_" names, and a response with a battle id and a nested
 * MsgBattleReport. Each type can be filled from LitJson data or from a Thrift TProtocol stream,
 * and written back to a TProtocol with Write. Property setters raise the matching __isset flag.
 * Write emits only fields that are both flagged and non-null. The response hands its report to
 * MsgBattleReport's own Read and Write, so the nested struct is encoded inside the outer one's
 * field.
 */
using System;
using System.Collections.Generic;
using Thrift.Protocol;


/// <summary>
/// Eight optional fields with wire IDs 1 to 8. Fields 5 to 8 use the same types and the same read
/// and write code as fields 1 to 4.
/// </summary>
[Serializable]
public class MsgVfcTestRequest : TBase
{
  private string _lord_id;
  private List<string> _hero_ids;
  private List<int> _slot_ids;
  private List<string> _extra_hero_ids;
  private string _opp_lord_id;
  private List<string> _opp_hero_ids;
  private List<int> _opp_slot_ids;
  private List<string> _opp_extra_hero_ids;

  /// <summary>
  /// Holds one presence flag per field. A new instance starts with all of them false, because the
  /// struct's bools default to false.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool lord_id;
    public bool hero_ids;
    public bool slot_ids;
    public bool extra_hero_ids;
    public bool opp_lord_id;
    public bool opp_hero_ids;
    public bool opp_slot_ids;
    public bool opp_extra_hero_ids;
  }
  /// <summary>
  /// Set by the property setters and by both Read methods, and checked by Write. Assigning null
  /// through a setter still raises the flag, but Write's null check then leaves that field out.
  /// </summary>
  public Isset __isset;

  public MsgVfcTestRequest() {
  }

  /// <summary>
  /// The setter stores the given reference as is. A list passed in is shared with the caller, so
  /// later changes made by the caller show up in Write.
  /// </summary>
  public string Lord_id {
    get {
      return _lord_id;
    }
    set {
      __isset.lord_id = true;
      this._lord_id = value;
    }
  }

  public List<string> Hero_ids {
    get {
      return _hero_ids;
    }
    set {
      __isset.hero_ids = true;
      this._hero_ids = value;
    }
  }

  public List<int> Slot_ids {
    get {
      return _slot_ids;
    }
    set {
      __isset.slot_ids = true;
      this._slot_ids = value;
    }
  }

  public List<string> Extra_hero_ids {
    get {
      return _extra_hero_ids;
    }
    set {
      __isset.extra_hero_ids = true;
      this._extra_hero_ids = value;
    }
  }

  public string Opp_lord_id {
    get {
      return _opp_lord_id;
    }
    set {
      __isset.opp_lord_id = true;
      this._opp_lord_id = value;
    }
  }

  public List<string> Opp_hero_ids {
    get {
      return _opp_hero_ids;
    }
    set {
      __isset.opp_hero_ids = true;
      this._opp_hero_ids = value;
    }
  }

  public List<int> Opp_slot_ids {
    get {
      return _opp_slot_ids;
    }
    set {
      __isset.opp_slot_ids = true;
      this._opp_slot_ids = value;
    }
  }

  public List<string> Opp_extra_hero_ids {
    get {
      return _opp_extra_hero_ids;
    }
    set {
      __isset.opp_extra_hero_ids = true;
      this._opp_extra_hero_ids = value;
    }
  }


  /// <summary>
  /// With use_schema true, the keys are the field IDs as strings ("1" to "8"); otherwise they are
  /// the snake_case field names. A key whose entry is null leaves that field and its flag as they
  /// were, so earlier values survive a partial read.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_k_e_y = null;
    if (use_schema)
      _v_k_e_y = "1";
    else
      _v_k_e_y = "lord_id";

    // Only a non-null entry is read; an explicit JSON null is treated like an absent key.
    if (_v_a_l_u_e[_v_k_e_y] != null)
    {
      __isset.lord_id = true;
      this.Lord_id = (string)_v_a_l_u_e[_v_k_e_y];
    }

    if (use_schema)
      _v_k_e_y = "2";
    else
      _v_k_e_y = "hero_ids";

    if (_v_a_l_u_e[_v_k_e_y] != null)
    {
      __isset.hero_ids = true;
      // A fresh list replaces any earlier one instead of being appended to. Each element is
      // converted with JsonData's explicit string cast.
      this.Hero_ids = new List<string>();
      var _v_5_1 = _v_a_l_u_e[_v_k_e_y];
      for(int _i_6_1 = 0; _i_6_1 < _v_5_1.Count; _i_6_1++)
      {
        string _v_7_1 = null;
        _v_7_1 = (string)_v_5_1[_i_6_1];
        this.Hero_ids.Add(_v_7_1);
      }
    }

    // Same keying scheme as above. Here the key is "3" or "slot_ids", and elements go through
    // JsonData's explicit int cast.
    if (use_schema)
      _v_k_e_y = "3";
    else
      _v_k_e_y = "slot_ids";

    if (_v_a_l_u_e[_v_k_e_y] != null)
    {
      __isset.slot_ids = true;
      this.Slot_ids = new List<int>();
      var _v_9_1 = _v_a_l_u_e[_v_k_e_y];
      for(int _i_10_1 = 0; _i_10_1 < _v_9_1.Count; _i_10_1++)
      {
        int _v_11_1 = 0;
        // For example, JSON [4,7] under "slot_ids" gives Slot_ids = [4, 7], in the same order as
        // the array.
        _v_11_1 = (int)_v_9_1[_i_10_1];
        this.Slot_ids.Add(_v_11_1);
      }
    }

    if (use_schema)
      _v_k_e_y = "4";
    else
      _v_k_e_y = "extra_hero_ids";

    if (_v_a_l_u_e[_v_k_e_y] != null)
    {
      __isset.extra_hero_ids = true;
      this.Extra_hero_ids = new List<string>();
      var _v_13_1 = _v_a_l_u_e[_v_k_e_y];
      for(int _i_14_1 = 0; _i_14_1 < _v_13_1.Count; _i_14_1++)
      {
        string _v_15_1 = null;
        _v_15_1 = (string)_v_13_1[_i_14_1];
        this.Extra_hero_ids.Add(_v_15_1);
      }
    }

    // From here on, the opp_ fields repeat the first four fields' handling under keys "5" to "8"
    // or their names.
    if (use_schema)
      _v_k_e_y = "5";
    else
      _v_k_e_y = "opp_lord_id";

    if (_v_a_l_u_e[_v_k_e_y] != null)
    {
      __isset.opp_lord_id = true;
      this.Opp_lord_id = (string)_v_a_l_u_e[_v_k_e_y];
    }

    if (use_schema)
      _v_k_e_y = "6";
    else
      _v_k_e_y = "opp_hero_ids";

    if (_v_a_l_u_e[_v_k_e_y] != null)
    {
      __isset.opp_hero_ids = true;
      this.Opp_hero_ids = new List<string>();
      var _v_17_1 = _v_a_l_u_e[_v_k_e_y];
      for(int _i_18_1 = 0; _i_18_1 < _v_17_1.Count; _i_18_1++)
      {
        string _v_19_1 = null;
        _v_19_1 = (string)_v_17_1[_i_18_1];
        this.Opp_hero_ids.Add(_v_19_1);
      }
    }

    if (use_schema)
      _v_k_e_y = "7";
    else
      _v_k_e_y = "opp_slot_ids";

    if (_v_a_l_u_e[_v_k_e_y] != null)
    {
      __isset.opp_slot_ids = true;
      this.Opp_slot_ids = new List<int>();
      var _v_21_1 = _v_a_l_u_e[_v_k_e_y];
      for(int _i_22_1 = 0; _i_22_1 < _v_21_1.Count; _i_22_1++)
      {
        int _v_23_1 = 0;
        _v_23_1 = (int)_v_21_1[_i_22_1];
        this.Opp_slot_ids.Add(_v_23_1);
      }
    }

    if (use_schema)
      _v_k_e_y = "8";
    else
      _v_k_e_y = "opp_extra_hero_ids";

    if (_v_a_l_u_e[_v_k_e_y] != null)
    {
      __isset.opp_extra_hero_ids = true;
      this.Opp_extra_hero_ids = new List<string>();
      var _v_25_1 = _v_a_l_u_e[_v_k_e_y];
      for(int _i_26_1 = 0; _i_26_1 < _v_25_1.Count; _i_26_1++)
      {
        string _v_27_1 = null;
        _v_27_1 = (string)_v_25_1[_i_26_1];
        this.Opp_extra_hero_ids.Add(_v_27_1);
      }
    }
  }

  /// <summary>
  /// Reads fields in whatever order the stream gives until the Stop marker. Each field is
  /// dispatched by ID, and its wire type must match the expected one. A field with an unknown ID or
  /// the wrong type is passed to TProtocolUtil.Skip, which consumes its value so the next
  /// ReadFieldBegin starts at a field boundary. A field that appears twice ends with its last
  /// value, since each list is recreated.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // The Stop marker carries no value and no ReadFieldEnd, so the loop exits before the switch.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Hero_ids = new List<string>();
              // The list header gives the element count, and the loop reads exactly that many
              // strings. For example, a header with count 2 followed by two strings gives a
              // two-element Hero_ids.
              TList _list54 = iprot.ReadListBegin();
              for( int _i55 = 0; _i55 < _list54.Count; ++_i55)
              {
                string _elem56 = null;
                _elem56 = iprot.ReadString();
                Hero_ids.Add(_elem56);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Slot_ids = new List<int>();
              // Elements are read as I32 to match the TType.I32 element type that Write declares
              // for this list.
              TList _list57 = iprot.ReadListBegin();
              for( int _i58 = 0; _i58 < _list57.Count; ++_i58)
              {
                int _elem59 = 0;
                _elem59 = iprot.ReadI32();
                Slot_ids.Add(_elem59);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Extra_hero_ids = new List<string>();
              TList _list60 = iprot.ReadListBegin();
              for( int _i61 = 0; _i61 < _list60.Count; ++_i61)
              {
                string _elem62 = null;
                _elem62 = iprot.ReadString();
                Extra_hero_ids.Add(_elem62);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Opp_lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              Opp_hero_ids = new List<string>();
              TList _list63 = iprot.ReadListBegin();
              for( int _i64 = 0; _i64 < _list63.Count; ++_i64)
              {
                string _elem65 = null;
                _elem65 = iprot.ReadString();
                Opp_hero_ids.Add(_elem65);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              Opp_slot_ids = new List<int>();
              TList _list66 = iprot.ReadListBegin();
              for( int _i67 = 0; _i67 < _list66.Count; ++_i67)
              {
                int _elem68 = 0;
                _elem68 = iprot.ReadI32();
                Opp_slot_ids.Add(_elem68);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              Opp_extra_hero_ids = new List<string>();
              TList _list69 = iprot.ReadListBegin();
              for( int _i70 = 0; _i70 < _list69.Count; ++_i70)
              {
                string _elem71 = null;
                _elem71 = iprot.ReadString();
                Opp_extra_hero_ids.Add(_elem71);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped rather than rejected, so a stream carrying extra fields still
        // reads.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Closes every field handled by the switch, including skipped ones, keeping the begin and
      // end calls paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the present fields in ascending ID order. One TField instance is reused, with its Name,
  /// Type and ID overwritten before each WriteFieldBegin.
  /// </summary>
  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcTestRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both checks are needed: the flag marks that the field was assigned, and the null test keeps
    // a null from being written.
    if (Lord_id != null && __isset.lord_id) {
      field.Name = "lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header records the element type and the current count before the elements follow;
        // Read uses that count to know how many to read. For example, three hero ids give
        // TList(String, 3) and then three WriteString calls.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter72 in Hero_ids)
        {
          oprot.WriteString(_iter72);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The count is taken here, so the list must not change while it is being written, or the
        // header and the elements would disagree.
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter73 in Slot_ids)
        {
          oprot.WriteI32(_iter73);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Extra_hero_ids != null && __isset.extra_hero_ids) {
      field.Name = "extra_hero_ids";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Extra_hero_ids.Count));
        foreach (string _iter74 in Extra_hero_ids)
        {
          oprot.WriteString(_iter74);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Opp_lord_id != null && __isset.opp_lord_id) {
      field.Name = "opp_lord_id";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Opp_lord_id);
      oprot.WriteFieldEnd();
    }
    if (Opp_hero_ids != null && __isset.opp_hero_ids) {
      field.Name = "opp_hero_ids";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Opp_hero_ids.Count));
        foreach (string _iter75 in Opp_hero_ids)
        {
          oprot.WriteString(_iter75);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Opp_slot_ids != null && __isset.opp_slot_ids) {
      field.Name = "opp_slot_ids";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Opp_slot_ids.Count));
        foreach (int _iter76 in Opp_slot_ids)
        {
          oprot.WriteI32(_iter76);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Opp_extra_hero_ids != null && __isset.opp_extra_hero_ids) {
      field.Name = "opp_extra_hero_ids";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Opp_extra_hero_ids.Count));
        foreach (string _iter77 in Opp_extra_hero_ids)
        {
          oprot.WriteString(_iter77);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Writes the Stop marker that ends the Read loop on the receiving side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists are passed to StringBuilder.Append(object), which calls List's ToString and prints the
  /// type name, not the elements. A null field appends nothing after its label.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgVfcTestRequest(");
    __sb.Append("Lord_id: ");
    __sb.Append(Lord_id);
    __sb.Append(",Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(",Extra_hero_ids: ");
    __sb.Append(Extra_hero_ids);
    __sb.Append(",Opp_lord_id: ");
    __sb.Append(Opp_lord_id);
    __sb.Append(",Opp_hero_ids: ");
    __sb.Append(Opp_hero_ids);
    __sb.Append(",Opp_slot_ids: ");
    __sb.Append(Opp_slot_ids);
    __sb.Append(",Opp_extra_hero_ids: ");
    __sb.Append(Opp_extra_hero_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// Two optional fields: a string battle id with ID 1 and a nested MsgBattleReport with ID 2.
/// </summary>
[Serializable]
public class MsgVfcTestResponse : TBase
{
  private string _battle_id;
  private MsgBattleReport _report;

  [Serializable]
  public struct Isset {
    public bool battle_id;
    public bool report;
  }
  public Isset __isset;

  public MsgVfcTestResponse() {
  }

  public string Battle_id {
    get {
      return _battle_id;
    }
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


  /// <summary>
  /// Uses the same keying as the request: "1"/"2" or "battle_id"/"report". use_schema is passed
  /// down, so keys inside the nested report follow the same convention.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_k_e_y = null;
    if (use_schema)
      _v_k_e_y = "1";
    else
      _v_k_e_y = "battle_id";

    if (_v_a_l_u_e[_v_k_e_y] != null)
    {
      __isset.battle_id = true;
      this.Battle_id = (string)_v_a_l_u_e[_v_k_e_y];
    }

    if (use_schema)
      _v_k_e_y = "2";
    else
      _v_k_e_y = "report";

    if (_v_a_l_u_e[_v_k_e_y] != null)
    {
      __isset.report = true;
      // A new report object is made on each read, so earlier report contents are replaced, not
      // merged.
      this.Report = new MsgBattleReport();
      this.Report.Read(_v_a_l_u_e[_v_k_e_y], use_schema);
    }
  }

  /// <summary>
  /// Same loop as the request's Read. Field 2 must have type Struct, and the nested Read consumes
  /// the whole inner struct, including its own Stop, before the outer ReadFieldEnd.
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
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// The report is written between this field's begin and end markers, so the reader sees it as a
  /// single Struct-typed field with ID 2.
  /// </summary>
  public void Write (TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcTestResponse");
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgVfcTestResponse(");
    __sb.Append("Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(",Report: ");
    // A null Report prints "<null>", while a null Battle_id prints nothing after its label.
    __sb.Append(Report== null ? "<null>" : Report.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
