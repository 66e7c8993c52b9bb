/*
 * Carries nine optional parts: a field, a lord, a party list, a hero list, prison info, a quest
 * id, a battle report, a report id and a scene. It converts them between LitJson data and a Thrift
 * protocol stream. Nested parts and list elements are created fresh and fill themselves through
 * their own Read overloads, with use_schema passed down on the JSON path. On output they are
 * emitted through their own Write. Each setter records presence in __isset, and Write emits a part
 * only when its flag is set and its value is non-null, in ascending ID order from 1 to 9.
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
public class MsgLandShipfightdoneResponse : TBase
{
  private MsgField _field;
  private MsgLord _lord;
  private List<MsgParty> _parties;
  private List<MsgHero> _party_heroes;
  private MsgPrisonInfo _prison_info;
  private string _related_quest_id;
  private MsgBattleReport _report;
  private string _report_id;
  private MsgScene _scene;

  public MsgLandShipfightdoneResponse() {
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

  public List<MsgParty> Parties
  {
    get
    {
      return _parties;
    }
    set
    {
      __isset.parties = true;
      this._parties = value;
    }
  }

  public List<MsgHero> Party_heroes
  {
    get
    {
      return _party_heroes;
    }
    set
    {
      __isset.party_heroes = true;
      this._party_heroes = value;
    }
  }

  public MsgPrisonInfo Prison_info
  {
    get
    {
      return _prison_info;
    }
    set
    {
      __isset.prison_info = true;
      this._prison_info = value;
    }
  }

  public string Related_quest_id
  {
    get
    {
      return _related_quest_id;
    }
    set
    {
      __isset.related_quest_id = true;
      this._related_quest_id = value;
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

  /// <summary>
  /// There is one flag per part, and all default to false. Write checks both the flag and non-null,
  /// so clearing a flag hides a part without dropping the stored object.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool field;
    public bool lord;
    public bool parties;
    public bool party_heroes;
    public bool prison_info;
    public bool related_quest_id;
    public bool report;
    public bool report_id;
    public bool scene;
  }

  /// <summary>
  /// IDs 1 to 9 map to keys "1" through "9" under use_schema, or to the snake_case names otherwise.
  /// For example, the report id is looked up as "8" or "report_id". Parts are handled in ID order,
  /// and each non-null entry replaces the current value with a newly built one.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_field = null;
    if (use_schema) {
      key_field = "1";
    }else {
      key_field = "field";
    }
    if (_value[key_field] != null) {
      this.__isset.field = true;
      Field = new MsgField();
      Field.Read(_value[key_field], use_schema);
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "2";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_parties = null;
    if (use_schema) {
      key_parties = "3";
    }else {
      key_parties = "parties";
    }
    if (_value[key_parties] != null) {
      this.__isset.parties = true;
      // Each array element becomes a new MsgParty read from that element. An array of two objects
      // yields a two-item list in array order, and an empty array yields an empty list that is
      // marked present.
      Parties = new List<MsgParty>();
      JsonData _list1 = _value[key_parties];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgParty _elem3;
        _elem3 = new MsgParty();
        _elem3.Read(_list1[_i2], use_schema);
        Parties.Add(_elem3);
      }
    }
    string key_party_heroes = null;
    if (use_schema) {
      key_party_heroes = "4";
    }else {
      key_party_heroes = "party_heroes";
    }
    if (_value[key_party_heroes] != null) {
      this.__isset.party_heroes = true;
      // The heroes list is filled the same way as Parties, element by element in array order.
      // Nothing here relates its length or order to the Parties list.
      Party_heroes = new List<MsgHero>();
      JsonData _list4 = _value[key_party_heroes];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgHero _elem6;
        _elem6 = new MsgHero();
        _elem6.Read(_list4[_i5], use_schema);
        Party_heroes.Add(_elem6);
      }
    }
    string key_prison_info = null;
    if (use_schema) {
      key_prison_info = "5";
    }else {
      key_prison_info = "prison_info";
    }
    if (_value[key_prison_info] != null) {
      this.__isset.prison_info = true;
      Prison_info = new MsgPrisonInfo();
      Prison_info.Read(_value[key_prison_info], use_schema);
    }
    string key_related_quest_id = null;
    if (use_schema) {
      key_related_quest_id = "6";
    }else {
      key_related_quest_id = "related_quest_id";
    }
    if (_value[key_related_quest_id] != null) {
      this.__isset.related_quest_id = true;
      Related_quest_id = (string)_value[key_related_quest_id];
    }
    string key_report = null;
    if (use_schema) {
      key_report = "7";
    }else {
      key_report = "report";
    }
    if (_value[key_report] != null) {
      this.__isset.report = true;
      Report = new MsgBattleReport();
      Report.Read(_value[key_report], use_schema);
    }
    string key_report_id = null;
    if (use_schema) {
      key_report_id = "8";
    }else {
      key_report_id = "report_id";
    }
    if (_value[key_report_id] != null) {
      this.__isset.report_id = true;
      Report_id = (string)_value[key_report_id];
    }
    string key_scene = null;
    if (use_schema) {
      key_scene = "9";
    }else {
      key_scene = "scene";
    }
    if (_value[key_scene] != null) {
      this.__isset.scene = true;
      Scene = new MsgScene();
      Scene.Read(_value[key_scene], use_schema);
    }
  }

  /// <summary>
  /// Fields may arrive in any order. Each is matched by ID and accepted only with its expected wire
  /// type: Struct for 1, 2, 5, 7 and 9, List for 3 and 4, and String for 6 and 8. Anything else is
  /// passed to Skip, which consumes it so the next ReadFieldBegin starts at the right place. A
  /// repeated ID overwrites the earlier value.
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
          if (field.Type == TType.Struct) {
            Field = new MsgField();
            Field.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              // Exactly TList.Count MsgParty structs are read, each consuming its own fields
              // through its nested Read, so ReadListEnd lines up with the end of the list. A count
              // of 3 produces three parties.
              Parties = new List<MsgParty>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgParty _elem9;
                _elem9 = new MsgParty();
                _elem9.Read(iprot);
                Parties.Add(_elem9);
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
              // This works like field 3 but builds MsgHero elements. A new list replaces any hero
              // list read earlier in the same stream.
              Party_heroes = new List<MsgHero>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgHero _elem12;
                _elem12 = new MsgHero();
                _elem12.Read(iprot);
                Party_heroes.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Prison_info = new MsgPrisonInfo();
            Prison_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Related_quest_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            Report = new MsgBattleReport();
            Report.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Report_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read(iprot);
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
    TStruct struc = new TStruct("MsgLandShipfightdoneResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused for all nine parts. Each block sets Name, Type and ID before
    // WriteFieldBegin, so reordering blocks is safe only if each keeps all three assignments.
    TField field = new TField();
    if (Field != null && __isset.field) {
      field.Name = "field";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Field.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Parties != null && __isset.parties) {
      field.Name = "parties";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and Parties.Count. The foreach must write exactly
        // that many structs for a reader's count-driven loop to stay aligned.
        oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
        foreach (MsgParty _iter13 in Parties)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Party_heroes is written independently of Parties. Either list can be present without the
    // other.
    if (Party_heroes != null && __isset.party_heroes) {
      field.Name = "party_heroes";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Party_heroes.Count));
        foreach (MsgHero _iter14 in Party_heroes)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Prison_info != null && __isset.prison_info) {
      field.Name = "prison_info";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Prison_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Related_quest_id != null && __isset.related_quest_id) {
      field.Name = "related_quest_id";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Related_quest_id);
      oprot.WriteFieldEnd();
    }
    if (Report != null && __isset.report) {
      field.Name = "report";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      Report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandShipfightdoneResponse(");
    __sb.Append("Field: ");
    __sb.Append(Field);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Parties: ");
    // For the two lists, Append(object) prints the List type name rather than the elements. Nested
    // structs use their own ToString, and null parts append nothing.
    __sb.Append(Parties);
    __sb.Append(",Party_heroes: ");
    __sb.Append(Party_heroes);
    __sb.Append(",Prison_info: ");
    __sb.Append(Prison_info);
    __sb.Append(",Related_quest_id: ");
    __sb.Append(Related_quest_id);
    __sb.Append(",Report: ");
    __sb.Append(Report);
    __sb.Append(",Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Scene: ");
    __sb.Append(Scene);
    __sb.Append(")");
    return __sb.ToString();
  }

}
