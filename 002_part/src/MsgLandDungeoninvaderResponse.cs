/*
 * Carries a lord, a report id, a battle report, hero and party lists, an integer Boss_point_gain
 * and prison info. It reads them from LitJson trees and reads and writes them on Thrift protocol
 * streams. Nested values are objects of other message types that read and write themselves, so
 * Read and Write here only open each field and hand the reader or writer down. Setters raise
 * __isset flags, and readers assign fields through those setters. Write sends a field only when
 * its flag is set, and for the reference-typed fields only when the value is also non-null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Xml.Serialization;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandDungeoninvaderResponse : TBase
	{
  private MsgLord _lord;
  private string _report_id;
  private MsgBattleReport _report;
  private List<MsgHero> _party_heroes;
  private List<MsgParty> _parties;
  private int _boss_point_gain;
  private MsgPrisonInfo _prison_info;

  /// <summary>
  /// One flag per field. Boss_point_gain is an int and cannot be null, so its flag is the only
  /// record of whether a value was given.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool report_id;
    public bool report;
    public bool party_heroes;
    public bool parties;
    public bool boss_point_gain;
    public bool prison_info;
  }
	public MsgLandDungeoninvaderResponse() {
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

  public List<MsgHero> Party_heroes {
    get {
      return _party_heroes;
    }
    set {
      __isset.party_heroes = true;
      this._party_heroes = value;
    }
  }

  public List<MsgParty> Parties {
    get {
      return _parties;
    }
    set {
      __isset.parties = true;
      this._parties = value;
    }
  }

  /// <summary>
  /// Reads 0 until assigned; only __isset.boss_point_gain tells a sent 0 from an absent field.
  /// </summary>
  public int Boss_point_gain {
    get {
      return _boss_point_gain;
    }
    set {
      __isset.boss_point_gain = true;
      this._boss_point_gain = value;
    }
  }

  public MsgPrisonInfo Prison_info {
    get {
      return _prison_info;
    }
    set {
      __isset.prison_info = true;
      this._prison_info = value;
    }
  }

  /// <summary>
  /// JSON keys run from "1" to "7" under use_schema, otherwise they are the field names. Nested
  /// objects are created fresh and handed the same use_schema flag, so the whole tree is read with
  /// one key style. Keys whose lookup is null leave their field untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) {
    string key_lord = null;
    if (use_schema) {
      key_lord = "1";
    } else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {

      __isset.lord = true;
      // A new MsgLord is built each time rather than filling the existing one, so nested values
      // from a prior read do not carry over.
      Lord = new MsgLord();
      Lord.Read((JsonData)_value[key_lord], use_schema);
    }
    string key_report_id = null;
    if (use_schema) {
      key_report_id = "2";
    } else {
      key_report_id = "report_id";
    }
    if (_value[key_report_id] != null) {

      __isset.report_id = true;
      Report_id = (string)_value[key_report_id];
    }
    string key_report = null;
    if (use_schema) {
      key_report = "3";
    } else {
      key_report = "report";
    }
    if (_value[key_report] != null) {

      __isset.report = true;
      Report = new MsgBattleReport();
      Report.Read((JsonData)_value[key_report], use_schema);
    }
    string key_party_heroes = null;
    if (use_schema) {
      key_party_heroes = "4";
    } else {
      key_party_heroes = "party_heroes";
    }
    if (_value[key_party_heroes] != null) {

      __isset.party_heroes = true;
      Party_heroes = new List<MsgHero>();

      JsonData key_party_heroes_list = _value[key_party_heroes];
      for(int key_party_heroes_index = 0; key_party_heroes_index < key_party_heroes_list.Count; key_party_heroes_index++) {

        MsgHero _item_in_list;
        _item_in_list = new MsgHero();
        // Each array element is cast to JsonData and read into its own MsgHero, keeping array
        // order.
        _item_in_list.Read((JsonData)key_party_heroes_list[key_party_heroes_index], use_schema);
        Party_heroes.Add(_item_in_list);
      }
    }
    string key_parties = null;
    if (use_schema) {
      key_parties = "5";
    } else {
      key_parties = "parties";
    }
    if (_value[key_parties] != null) {

      __isset.parties = true;
      Parties = new List<MsgParty>();

      JsonData key_parties_list = _value[key_parties];
      for(int key_parties_index = 0; key_parties_index < key_parties_list.Count; key_parties_index++) {

        MsgParty _item_in_list;
        _item_in_list = new MsgParty();
        _item_in_list.Read((JsonData)key_parties_list[key_parties_index], use_schema);
        Parties.Add(_item_in_list);
      }
    }
    string key_boss_point_gain = null;
    if (use_schema) {
      key_boss_point_gain = "6";
    } else {
      key_boss_point_gain = "boss_point_gain";
    }
    if (_value[key_boss_point_gain] != null) {

      __isset.boss_point_gain = true;
      // The JSON value is converted with an explicit int cast; the Thrift path carries the same
      // field as I32.
      Boss_point_gain = (int)_value[key_boss_point_gain];
    }
    string key_prison_info = null;
    if (use_schema) {
      key_prison_info = "7";
    } else {
      key_prison_info = "prison_info";
    }
    if (_value[key_prison_info] != null) {

      __isset.prison_info = true;
      Prison_info = new MsgPrisonInfo();
      Prison_info.Read((JsonData)_value[key_prison_info], use_schema);
    }
  }

  /// <summary>
  /// Takes a field when its ID and wire type match, otherwise skips it. Struct fields 1, 3 and 7
  /// and the list elements call the nested type's Read on the same protocol object, and this loop's
  /// next ReadFieldBegin continues from where that call stopped.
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
            Lord = new MsgLord();
            Lord.Read(iprot);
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
            Report.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            Party_heroes = new List<MsgHero>();
            TList _list8 = iprot.ReadListBegin();
            for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
            {
              // Each element is a new MsgHero filled from the stream, and the count in the list
              // header fixes how many are read.
              MsgHero _elem10 = new MsgHero();
              _elem10 = new MsgHero();
              _elem10.Read(iprot);
              Party_heroes.Add(_elem10);
            }
            iprot.ReadListEnd();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            Parties = new List<MsgParty>();
            TList _list11 = iprot.ReadListBegin();
            for( int _i12 = 0; _i12 < _list11.Count; ++_i12)
            {
              MsgParty _elem13 = new MsgParty();
              _elem13 = new MsgParty();
              _elem13.Read(iprot);
              Parties.Add(_elem13);
            }
            iprot.ReadListEnd();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          // Field 6 is taken only as I32; any other wire type is skipped, and the property keeps
          // its value and flag.
          if (field.Type == TType.I32) {
            Boss_point_gain = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            Prison_info = new MsgPrisonInfo();
            Prison_info.Read(iprot);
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
  /// Writes the set fields in ID order 1 to 7, then Stop. Nested structs and list elements write
  /// themselves through their own Write on the same protocol.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandDungeoninvaderResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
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
    if (Party_heroes != null && __isset.party_heroes) {
      field.Name = "party_heroes";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The list header tags elements as Struct and gives Party_heroes.Count, which the reader
        // uses as its loop bound.
        oprot.WriteListBegin(new TList(TType.Struct, Party_heroes.Count));
        foreach (MsgHero _iter14 in Party_heroes)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Parties != null && __isset.parties) {
      field.Name = "parties";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
        foreach (MsgParty _iter15 in Parties)
        {
          _iter15.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // There is no null test here because an int is never null, so the flag alone decides. Example:
    // a response that never assigns Boss_point_gain omits field 6. One that assigns 0 writes 0,
    // and a reader then sees the flag set.
    if (__isset.boss_point_gain) {
      field.Name = "boss_point_gain";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Boss_point_gain);
      oprot.WriteFieldEnd();
    }
    if (Prison_info != null && __isset.prison_info) {
      field.Name = "prison_info";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      Prison_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds text for display. Nested messages print through their own ToString or as &lt;null&gt;,
  /// while the string, the lists and the int are appended directly.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandDungeoninvaderResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Report: ");
    __sb.Append(Report== null ? "<null>" : Report.ToString());
    __sb.Append(",Party_heroes: ");
    __sb.Append(Party_heroes);
    __sb.Append(",Parties: ");
    __sb.Append(Parties);
    __sb.Append(",Boss_point_gain: ");
    __sb.Append(Boss_point_gain);
    __sb.Append(",Prison_info: ");
    __sb.Append(Prison_info== null ? "<null>" : Prison_info.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }
}
