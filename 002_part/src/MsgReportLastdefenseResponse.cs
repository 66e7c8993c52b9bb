using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgReportLastdefenseResponse : TBase
{
  private string _report_id;
  private MsgReport _report;
  private string _type_party_winner;
  /// <summary>
  /// Plain int with no null state, so only __isset.attacked_ago tells a real 0 from an unset value.
  /// </summary>
  private int _attacked_ago;
  private MsgLegionMember _attacker;
  private List<MsgHero> _defense_heroes;
  private List<int> _defense_slot_ids;

  public MsgReportLastdefenseResponse() {
  }

  public string Report_id
  {
    get
    {
      return _report_id;
    }
    set
    {
      __isset.report_id = true;
      this._report_id = value;
    }
  }

  public MsgReport Report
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

  public string Type_party_winner
  {
    get
    {
      return _type_party_winner;
    }
    set
    {
      __isset.type_party_winner = true;
      this._type_party_winner = value;
    }
  }

  public int Attacked_ago
  {
    get
    {
      return _attacked_ago;
    }
    set
    {
      __isset.attacked_ago = true;
      this._attacked_ago = value;
    }
  }

  public MsgLegionMember Attacker
  {
    get
    {
      return _attacker;
    }
    set
    {
      __isset.attacker = true;
      this._attacker = value;
    }
  }

  public List<MsgHero> Defense_heroes
  {
    get
    {
      return _defense_heroes;
    }
    set
    {
      __isset.defense_heroes = true;
      this._defense_heroes = value;
    }
  }

  public List<int> Defense_slot_ids
  {
    get
    {
      return _defense_slot_ids;
    }
    set
    {
      __isset.defense_slot_ids = true;
      this._defense_slot_ids = value;
    }
  }

  /// <summary>
  /// One flag per field. Setters raise them and nothing in this class clears them, so a flag stays
  /// true once any value, even null, has been assigned.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool report_id;
    public bool report;
    public bool type_party_winner;
    public bool attacked_ago;
    public bool attacker;
    public bool defense_heroes;
    public bool defense_slot_ids;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // Each block picks its key the same way: with use_schema the field ID as text (Report_id uses
    // "1"), otherwise the field name ("report_id").
    string key_report_id = null;
    if (use_schema) {
      key_report_id = "1";
    }else {
      key_report_id = "report_id";
    }
    // Only entries whose value is non-null are taken; the others leave the property and its flag
    // untouched.
    if (_value[key_report_id] != null) {
      this.__isset.report_id = true;
      Report_id = (string)_value[key_report_id];
    }
    string key_report = null;
    if (use_schema) {
      key_report = "2";
    }else {
      key_report = "report";
    }
    if (_value[key_report] != null) {
      this.__isset.report = true;
      // A new MsgReport is created before its Read fills it, and use_schema is passed down so
      // nested keys follow the same naming.
      Report = new MsgReport();
      Report.Read(_value[key_report], use_schema);
    }
    string key_type_party_winner = null;
    if (use_schema) {
      key_type_party_winner = "3";
    }else {
      key_type_party_winner = "type_party_winner";
    }
    if (_value[key_type_party_winner] != null) {
      this.__isset.type_party_winner = true;
      Type_party_winner = (string)_value[key_type_party_winner];
    }
    string key_attacked_ago = null;
    if (use_schema) {
      key_attacked_ago = "4";
    }else {
      key_attacked_ago = "attacked_ago";
    }
    if (_value[key_attacked_ago] != null) {
      this.__isset.attacked_ago = true;
      // The (int) cast uses LitJson's explicit conversion, which expects the JSON value to hold an
      // int.
      Attacked_ago = (int)_value[key_attacked_ago];
    }
    string key_attacker = null;
    if (use_schema) {
      key_attacker = "5";
    }else {
      key_attacker = "attacker";
    }
    if (_value[key_attacker] != null) {
      this.__isset.attacker = true;
      Attacker = new MsgLegionMember();
      Attacker.Read(_value[key_attacker], use_schema);
    }
    string key_defense_heroes = null;
    if (use_schema) {
      key_defense_heroes = "6";
    }else {
      key_defense_heroes = "defense_heroes";
    }
    if (_value[key_defense_heroes] != null) {
      this.__isset.defense_heroes = true;
      // The list is rebuilt from scratch and filled in JSON array order; an empty array yields an
      // empty but present list.
      Defense_heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_defense_heroes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema);
        Defense_heroes.Add(_elem3);
      }
    }
    string key_defense_slot_ids = null;
    if (use_schema) {
      key_defense_slot_ids = "7";
    }else {
      key_defense_slot_ids = "defense_slot_ids";
    }
    if (_value[key_defense_slot_ids] != null) {
      this.__isset.defense_slot_ids = true;
      Defense_slot_ids = new List<int>();
      JsonData _list4 = _value[key_defense_slot_ids];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        int _elem6;
        // Each element goes through the same explicit int conversion as Attacked_ago.
        _elem6 = (int)_list4[_i5];
        Defense_slot_ids.Add(_elem6);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    // Fields may arrive in any order, and the loop dispatches on field ID until the stop marker
    // ends the struct.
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
          // Every case checks the wire type before reading. A mismatched type is skipped so the
          // stream stays aligned, and the property keeps its prior value.
          if (field.Type == TType.String) {
            Report_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Report = new MsgReport();
            Report.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Type_party_winner = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Attacked_ago = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Attacker = new MsgLegionMember();
            Attacker.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              // The list is replaced before reading, and the element count comes from the list
              // header.
              Defense_heroes = new List<MsgHero>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgHero _elem9;
                _elem9 = new MsgHero();
                _elem9.Read(iprot);
                Defense_heroes.Add(_elem9);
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
              Defense_slot_ids = new List<int>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                int _elem12;
                // The count from the list header alone decides how many I32 values are consumed.
                _elem12 = iprot.ReadI32();
                Defense_slot_ids.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown field IDs are skipped, so data carrying extra fields still parses.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgReportLastdefenseResponse");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field header; its name, type and ID are overwritten
    // before each WriteFieldBegin.
    TField field = new TField();
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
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
    if (Type_party_winner != null && __isset.type_party_winner) {
      field.Name = "type_party_winner";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_party_winner);
      oprot.WriteFieldEnd();
    }
    // Attacked_ago has no null check because an int is never null. It is written whenever its flag
    // is set, including a value of 0.
    if (__isset.attacked_ago) {
      field.Name = "attacked_ago";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attacked_ago);
      oprot.WriteFieldEnd();
    }
    if (Attacker != null && __isset.attacker) {
      field.Name = "attacker";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Attacker.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Defense_heroes != null && __isset.defense_heroes) {
      field.Name = "defense_heroes";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries element type Struct and the current count, which must match the
        // number of MsgHero written after it.
        oprot.WriteListBegin(new TList(TType.Struct, Defense_heroes.Count));
        foreach (MsgHero _iter13 in Defense_heroes)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Defense_slot_ids != null && __isset.defense_slot_ids) {
      field.Name = "defense_slot_ids";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        // Slot IDs are written as I32 values in list order.
        oprot.WriteListBegin(new TList(TType.I32, Defense_slot_ids.Count));
        foreach (int _iter14 in Defense_slot_ids)
        {
          oprot.WriteI32(_iter14);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker closes the field sequence that the reader's loop waits for.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every property regardless of its __isset flag, in field ID order.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgReportLastdefenseResponse(");
    __sb.Append("Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Report: ");
    __sb.Append(Report);
    __sb.Append(",Type_party_winner: ");
    __sb.Append(Type_party_winner);
    __sb.Append(",Attacked_ago: ");
    __sb.Append(Attacked_ago);
    __sb.Append(",Attacker: ");
    __sb.Append(Attacker);
    __sb.Append(",Defense_heroes: ");
    __sb.Append(Defense_heroes);
    __sb.Append(",Defense_slot_ids: ");
    __sb.Append(Defense_slot_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}
