/*
 * Describes one area as ten optional fields: four strings (area_id, desc, mode, name), four
 * integers (max_clear_stars, round, stage, total_clear_stars), the is_locked flag and a nested
 * MsgAreaEvent. Values enter through the property setters, which mark each field in __isset,
 * either directly or from the JSON and Thrift readers. Write then emits only marked fields in ID
 * order 1 to 10, and ToString prints all of them. The nested event is read and written by its own
 * class, using the same protocol or the same use_schema choice.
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
public class MsgAreaSimple : TBase
{
  /// <summary>
  /// Backing fields keep their defaults (null, false, 0) until set; the getters return them without
  /// checking __isset, so callers must consult the flags to tell 0 or false from absent.
  /// </summary>
  private string _area_id;
  private string _desc;
  private MsgAreaEvent _event_info;
  private bool _is_locked;
  private int _max_clear_stars;
  private string _mode;
  private string _name;
  private int _round;
  private int _stage;
  private int _total_clear_stars;

  public MsgAreaSimple() {
  }

  public string Area_id
  {
    get
    {
      return _area_id;
    }
    set
    {
      __isset.area_id = true;
      this._area_id = value;
    }
  }

  public string Desc
  {
    get
    {
      return _desc;
    }
    set
    {
      __isset.desc = true;
      this._desc = value;
    }
  }

  public MsgAreaEvent Event_info
  {
    get
    {
      return _event_info;
    }
    set
    {
      __isset.event_info = true;
      this._event_info = value;
    }
  }

  public bool Is_locked
  {
    get
    {
      return _is_locked;
    }
    set
    {
      __isset.is_locked = true;
      this._is_locked = value;
    }
  }

  public int Max_clear_stars
  {
    get
    {
      return _max_clear_stars;
    }
    set
    {
      __isset.max_clear_stars = true;
      this._max_clear_stars = value;
    }
  }

  public string Mode
  {
    get
    {
      return _mode;
    }
    set
    {
      __isset.mode = true;
      this._mode = value;
    }
  }

  public string Name
  {
    get
    {
      return _name;
    }
    set
    {
      __isset.name = true;
      this._name = value;
    }
  }

  public int Round
  {
    get
    {
      return _round;
    }
    set
    {
      __isset.round = true;
      this._round = value;
    }
  }

  public int Stage
  {
    get
    {
      return _stage;
    }
    set
    {
      __isset.stage = true;
      this._stage = value;
    }
  }

  public int Total_clear_stars
  {
    get
    {
      return _total_clear_stars;
    }
    set
    {
      __isset.total_clear_stars = true;
      this._total_clear_stars = value;
    }
  }

  /// <summary>
  /// One flag per field, set by the matching setter and also directly by the JSON reader; nothing
  /// here resets them, so reading a second message into the same object keeps the flags from the
  /// first.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool area_id;
    public bool desc;
    public bool event_info;
    public bool is_locked;
    public bool max_clear_stars;
    public bool mode;
    public bool name;
    public bool round;
    public bool stage;
    public bool total_clear_stars;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // Each block below repeats one pattern: choose the key, the field ID as a string ("1" to "10")
    // when use_schema is true or the field name otherwise, and copy the entry only when the lookup
    // is non-null.
    string key_area_id = null;
    if (use_schema) {
      key_area_id = "1";
    }else {
      key_area_id = "area_id";
    }
    if (_value[key_area_id] != null) {
      this.__isset.area_id = true;
      // Strings, the bool and the integers come through LitJson's explicit conversions, so each
      // entry must hold the matching JSON type.
      Area_id = (string)_value[key_area_id];
    }
    string key_desc = null;
    if (use_schema) {
      key_desc = "2";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_event_info = null;
    if (use_schema) {
      key_event_info = "3";
    }else {
      key_event_info = "event_info";
    }
    // A fresh MsgAreaEvent replaces any earlier one and is read with the same use_schema, so its
    // keys follow the same naming as the outer object.
    if (_value[key_event_info] != null) {
      this.__isset.event_info = true;
      Event_info = new MsgAreaEvent();
      Event_info.Read(_value[key_event_info], use_schema);
    }
    string key_is_locked = null;
    if (use_schema) {
      key_is_locked = "4";
    }else {
      key_is_locked = "is_locked";
    }
    if (_value[key_is_locked] != null) {
      this.__isset.is_locked = true;
      Is_locked = (bool)_value[key_is_locked];
    }
    string key_max_clear_stars = null;
    if (use_schema) {
      key_max_clear_stars = "5";
    }else {
      key_max_clear_stars = "max_clear_stars";
    }
    if (_value[key_max_clear_stars] != null) {
      this.__isset.max_clear_stars = true;
      Max_clear_stars = (int)_value[key_max_clear_stars];
    }
    string key_mode = null;
    if (use_schema) {
      key_mode = "6";
    }else {
      key_mode = "mode";
    }
    if (_value[key_mode] != null) {
      this.__isset.mode = true;
      Mode = (string)_value[key_mode];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "7";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_round = null;
    if (use_schema) {
      key_round = "8";
    }else {
      key_round = "round";
    }
    if (_value[key_round] != null) {
      this.__isset.round = true;
      Round = (int)_value[key_round];
    }
    string key_stage = null;
    if (use_schema) {
      key_stage = "9";
    }else {
      key_stage = "stage";
    }
    if (_value[key_stage] != null) {
      this.__isset.stage = true;
      Stage = (int)_value[key_stage];
    }
    string key_total_clear_stars = null;
    if (use_schema) {
      key_total_clear_stars = "10";
    }else {
      key_total_clear_stars = "total_clear_stars";
    }
    if (_value[key_total_clear_stars] != null) {
      this.__isset.total_clear_stars = true;
      Total_clear_stars = (int)_value[key_total_clear_stars];
    }
  }

  /// <summary>
  /// Reads until the stop marker; a known ID whose wire type differs from the declared one (String,
  /// Struct, Bool or I32) is skipped rather than failing, and an unknown ID is skipped too.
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
            Area_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            // The nested event is kept only when field 3 arrives as a Struct; a fresh MsgAreaEvent
            // then consumes the nested fields up to its own stop marker before this loop resumes.
            Event_info = new MsgAreaEvent();
            Event_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Bool) {
            Is_locked = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Max_clear_stars = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Mode = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Round = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Stage = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Total_clear_stars = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Fields missing from the stream keep whatever the object held before, since nothing is
      // cleared at the start.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgAreaSimple");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Reference fields need both a set flag and a non-null value: after Area_id = null the flag is
    // true, yet field 1 is left out.
    if (Area_id != null && __isset.area_id) {
      field.Name = "area_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Area_id);
      oprot.WriteFieldEnd();
    }
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    // The nested event writes its own struct begin, fields and stop inside field 3, so only its
    // marked fields appear there.
    if (Event_info != null && __isset.event_info) {
      field.Name = "event_info";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Event_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Value fields depend on the flag alone, so Is_locked = false or Round = 0 set explicitly
    // still goes on the wire, while never-set ones are omitted.
    if (__isset.is_locked) {
      field.Name = "is_locked";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_locked);
      oprot.WriteFieldEnd();
    }
    if (__isset.max_clear_stars) {
      field.Name = "max_clear_stars";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Max_clear_stars);
      oprot.WriteFieldEnd();
    }
    if (Mode != null && __isset.mode) {
      field.Name = "mode";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Mode);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.round) {
      field.Name = "round";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Round);
      oprot.WriteFieldEnd();
    }
    if (__isset.stage) {
      field.Name = "stage";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Stage);
      oprot.WriteFieldEnd();
    }
    if (__isset.total_clear_stars) {
      field.Name = "total_clear_stars";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Total_clear_stars);
      oprot.WriteFieldEnd();
    }
    // The stop marker closes the field list; the reader loops until it sees it.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field regardless of flags; null strings and a null event add nothing after their
  /// labels, and a present event shows through MsgAreaEvent.ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAreaSimple(");
    __sb.Append("Area_id: ");
    __sb.Append(Area_id);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Event_info: ");
    __sb.Append(Event_info);
    __sb.Append(",Is_locked: ");
    __sb.Append(Is_locked);
    __sb.Append(",Max_clear_stars: ");
    __sb.Append(Max_clear_stars);
    __sb.Append(",Mode: ");
    __sb.Append(Mode);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Round: ");
    __sb.Append(Round);
    __sb.Append(",Stage: ");
    __sb.Append(Stage);
    __sb.Append(",Total_clear_stars: ");
    __sb.Append(Total_clear_stars);
    __sb.Append(")");
    return __sb.ToString();
  }

}
