/*
 * Holds one record of twenty-two values and moves it between two formats. The first is an Apache
 * Thrift protocol stream, where each value travels under a numeric field ID from 1 to 22. The
 * second is a LitJson tree, keyed either by those IDs written as strings or by the field names.
 * Every value has a matching flag in the shared __isset struct, which the property setters and
 * both Read methods raise whenever they store a value. Write consults those flags, so only
 * assigned or read values are sent, and neither Read clears anything, so reading into a used
 * instance merges onto its earlier state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using LitJson;

/// <summary>
/// Serializable allows .NET runtime serialization of the whole object; TBase is the Thrift struct
/// contract met by Read(TProtocol) and Write, and ICloneable is met by the shallow Clone at the
/// end.
/// </summary>
[Serializable]
public class MsgPick : TBase, ICloneable
{
  /// <summary>
  /// Backing stores for the twenty-two values: ints default to 0, the bool to false, and strings
  /// and the list to null, so an unassigned value cannot be told from a real 0 or false without
  /// checking its flag in __isset.
  /// </summary>
  private string _type_pick;
  private string _type_cost;
  private int _need_cost;
  private string _type_grade_min;
  private string _type_grade_max;
  private int _need_palace_lv;
  private int _pick_mileage;
  private int _need_mileage;
  private string _help_url;
  private string _ticket_id;
  private int _ticket_count;
  private int _expires_in;
  private string _status;
  private int _remain_event_count;
  private string _desc_title;
  private string _desc_body;
  private string _desc_hero;
  private bool _has_pil_bonus;
  private int _pick_count;
  private int _remain_free_pick_count;
  private int _free_pick_resets_at;
  private List<string> _card_id_list;

  /// <summary>
  /// One flag per backing field, under the same name; being a struct it is held by value, so a
  /// memberwise clone gets its own independent copy of every flag.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool type_pick;
    public bool type_cost;
    public bool need_cost;
    public bool type_grade_min;
    public bool type_grade_max;
    public bool need_palace_lv;
    public bool pick_mileage;
    public bool need_mileage;
    public bool help_url;
    public bool ticket_id;
    public bool ticket_count;
    public bool expires_in;
    public bool status;
    public bool remain_event_count;
    public bool desc_title;
    public bool desc_body;
    public bool desc_hero;
    public bool has_pil_bonus;
    public bool pick_count;
    public bool remain_free_pick_count;
    public bool free_pick_resets_at;
    public bool card_id_list;
  }

  /// <summary>
  /// Public and mutable, so callers can lower or raise a flag without touching the value, which
  /// changes what Write emits; for example, clearing __isset.need_cost drops field 3 from the
  /// output even when Need_cost holds 5.
  /// </summary>
  public Isset __isset;

  /// <summary>
  /// A fresh instance has every field at its default and every flag false, so Write on it emits
  /// only the stop marker.
  /// </summary>
  public MsgPick() {
  }

  /// <summary>
  /// Every property follows this pattern: the getter returns the backing field, and the setter
  /// stores the value and raises its flag even when the value is null, zero or equal to the current
  /// one.
  /// </summary>
  public string Type_pick {
    get {
      return _type_pick;
    }
    set {
      __isset.type_pick = true;
      this._type_pick = value;
    }
  }

  public string Type_cost {
    get {
      return _type_cost;
    }
    set {
      __isset.type_cost = true;
      this._type_cost = value;
    }
  }

  public int Need_cost {
    get {
      return _need_cost;
    }
    set {
      __isset.need_cost = true;
      this._need_cost = value;
    }
  }

  public string Type_grade_min {
    get {
      return _type_grade_min;
    }
    set {
      __isset.type_grade_min = true;
      this._type_grade_min = value;
    }
  }

  public string Type_grade_max {
    get {
      return _type_grade_max;
    }
    set {
      __isset.type_grade_max = true;
      this._type_grade_max = value;
    }
  }

  public int Need_palace_lv {
    get {
      return _need_palace_lv;
    }
    set {
      __isset.need_palace_lv = true;
      this._need_palace_lv = value;
    }
  }

  public int Pick_mileage {
    get {
      return _pick_mileage;
    }
    set {
      __isset.pick_mileage = true;
      this._pick_mileage = value;
    }
  }

  public int Need_mileage {
    get {
      return _need_mileage;
    }
    set {
      __isset.need_mileage = true;
      this._need_mileage = value;
    }
  }

  public string Help_url {
    get {
      return _help_url;
    }
    set {
      __isset.help_url = true;
      this._help_url = value;
    }
  }

  public string Ticket_id {
    get {
      return _ticket_id;
    }
    set {
      __isset.ticket_id = true;
      this._ticket_id = value;
    }
  }

  public int Ticket_count {
    get {
      return _ticket_count;
    }
    set {
      __isset.ticket_count = true;
      this._ticket_count = value;
    }
  }

  public int Expires_in {
    get {
      return _expires_in;
    }
    set {
      __isset.expires_in = true;
      this._expires_in = value;
    }
  }

  public string Status {
    get {
      return _status;
    }
    set {
      __isset.status = true;
      this._status = value;
    }
  }

  public int Remain_event_count {
    get {
      return _remain_event_count;
    }
    set {
      __isset.remain_event_count = true;
      this._remain_event_count = value;
    }
  }

  public string Desc_title {
    get {
      return _desc_title;
    }
    set {
      __isset.desc_title = true;
      this._desc_title = value;
    }
  }

  public string Desc_body {
    get {
      return _desc_body;
    }
    set {
      __isset.desc_body = true;
      this._desc_body = value;
    }
  }

  public string Desc_hero {
    get {
      return _desc_hero;
    }
    set {
      __isset.desc_hero = true;
      this._desc_hero = value;
    }
  }

  public bool Has_pil_bonus {
    get {
      return _has_pil_bonus;
    }
    set {
      __isset.has_pil_bonus = true;
      this._has_pil_bonus = value;
    }
  }

  public int Pick_count {
    get {
      return _pick_count;
    }
    set {
      __isset.pick_count = true;
      this._pick_count = value;
    }
  }

  public int Remain_free_pick_count {
    get {
      return _remain_free_pick_count;
    }
    set {
      __isset.remain_free_pick_count = true;
      this._remain_free_pick_count = value;
    }
  }

  public int Free_pick_resets_at {
    get {
      return _free_pick_resets_at;
    }
    set {
      __isset.free_pick_resets_at = true;
      this._free_pick_resets_at = value;
    }
  }

  /// <summary>
  /// The setter keeps the caller's list reference rather than a copy, so later changes the caller
  /// makes to that list show up in this message and in what Write emits.
  /// </summary>
  public List<string> Card_id_list {
    get {
      return _card_id_list;
    }
    set {
      __isset.card_id_list = true;
      this._card_id_list = value;
    }
  }

  /// <summary>
  /// Fills the message from a LitJson object by visiting all twenty-two values in ID order. A value
  /// is taken and its flag raised only when the lookup is non-null; otherwise the current value and
  /// flag stay as they were. For example, {"1":"x","3":5} with use_schema true sets Type_pick to
  /// "x" and Need_cost to 5, raises just those two flags, and leaves the other twenty values
  /// untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    // Reassigned before every lookup so that it always names the key for the field currently being
    // read.
    string key_name;

    // With use_schema true the keys are the same numbers Read(TProtocol) uses as field IDs, "1"
    // for Type_pick through "22" for Card_id_list; with false they are the names such as
    // "type_pick", so either JSON form fills the same slots.
    if (use_schema) {
      key_name = "1";
    }
    else {
      key_name = "type_pick";
    }

    if (_value[key_name] != null) {
      __isset.type_pick = true;
      this._type_pick = (string)_value[key_name];
    }

    if (use_schema) {
      key_name = "2";
    }
    else {
      key_name = "type_cost";
    }

    if (_value[key_name] != null) {
      __isset.type_cost = true;
      this._type_cost = (string)_value[key_name];
    }

    if (use_schema) {
      key_name = "3";
    }
    else {
      key_name = "need_cost";
    }

    // The (int) conversion goes through LitJson's explicit cast, so the entry is expected to hold
    // a JSON integer; the same applies to every int field below.
    if (_value[key_name] != null) {
      __isset.need_cost = true;
      this._need_cost = (int)_value[key_name];
    }

    if (use_schema) {
      key_name = "4";
    }
    else {
      key_name = "type_grade_min";
    }

    if (_value[key_name] != null) {
      __isset.type_grade_min = true;
      this._type_grade_min = (string)_value[key_name];
    }

    if (use_schema) {
      key_name = "5";
    }
    else {
      key_name = "type_grade_max";
    }

    if (_value[key_name] != null) {
      __isset.type_grade_max = true;
      this._type_grade_max = (string)_value[key_name];
    }

    if (use_schema) {
      key_name = "6";
    }
    else {
      key_name = "need_palace_lv";
    }

    if (_value[key_name] != null) {
      __isset.need_palace_lv = true;
      this._need_palace_lv = (int)_value[key_name];
    }

    if (use_schema) {
      key_name = "7";
    }
    else {
      key_name = "pick_mileage";
    }

    if (_value[key_name] != null) {
      __isset.pick_mileage = true;
      this._pick_mileage = (int)_value[key_name];
    }

    if (use_schema) {
      key_name = "8";
    }
    else {
      key_name = "need_mileage";
    }

    if (_value[key_name] != null) {
      __isset.need_mileage = true;
      this._need_mileage = (int)_value[key_name];
    }

    if (use_schema) {
      key_name = "9";
    }
    else {
      key_name = "help_url";
    }

    if (_value[key_name] != null) {
      __isset.help_url = true;
      this._help_url = (string)_value[key_name];
    }

    if (use_schema) {
      key_name = "10";
    }
    else {
      key_name = "ticket_id";
    }

    if (_value[key_name] != null) {
      __isset.ticket_id = true;
      this._ticket_id = (string)_value[key_name];
    }

    if (use_schema) {
      key_name = "11";
    }
    else {
      key_name = "ticket_count";
    }

    if (_value[key_name] != null) {
      __isset.ticket_count = true;
      this._ticket_count = (int)_value[key_name];
    }

    if (use_schema) {
      key_name = "12";
    }
    else {
      key_name = "expires_in";
    }

    if (_value[key_name] != null) {
      __isset.expires_in = true;
      this._expires_in = (int)_value[key_name];
    }

    if (use_schema) {
      key_name = "13";
    }
    else {
      key_name = "status";
    }

    if (_value[key_name] != null) {
      __isset.status = true;
      this._status = (string)_value[key_name];
    }

    if (use_schema) {
      key_name = "14";
    }
    else {
      key_name = "remain_event_count";
    }

    if (_value[key_name] != null) {
      __isset.remain_event_count = true;
      this._remain_event_count = (int)_value[key_name];
    }

    if (use_schema) {
      key_name = "15";
    }
    else {
      key_name = "desc_title";
    }

    if (_value[key_name] != null) {
      __isset.desc_title = true;
      this._desc_title = (string)_value[key_name];
    }

    if (use_schema) {
      key_name = "16";
    }
    else {
      key_name = "desc_body";
    }

    if (_value[key_name] != null) {
      __isset.desc_body = true;
      this._desc_body = (string)_value[key_name];
    }

    if (use_schema) {
      key_name = "17";
    }
    else {
      key_name = "desc_hero";
    }

    if (_value[key_name] != null) {
      __isset.desc_hero = true;
      this._desc_hero = (string)_value[key_name];
    }

    if (use_schema) {
      key_name = "18";
    }
    else {
      key_name = "has_pil_bonus";
    }

    // Converted with LitJson's explicit bool cast, so the entry is expected to hold a JSON
    // boolean.
    if (_value[key_name] != null) {
      __isset.has_pil_bonus = true;
      this._has_pil_bonus = (bool)_value[key_name];
    }

    if (use_schema) {
      key_name = "19";
    }
    else {
      key_name = "pick_count";
    }

    if (_value[key_name] != null) {
      __isset.pick_count = true;
      this._pick_count = (int)_value[key_name];
    }

    if (use_schema) {
      key_name = "20";
    }
    else {
      key_name = "remain_free_pick_count";
    }

    if (_value[key_name] != null) {
      __isset.remain_free_pick_count = true;
      this._remain_free_pick_count = (int)_value[key_name];
    }

    if (use_schema) {
      key_name = "21";
    }
    else {
      key_name = "free_pick_resets_at";
    }

    if (_value[key_name] != null) {
      __isset.free_pick_resets_at = true;
      this._free_pick_resets_at = (int)_value[key_name];
    }

    if (use_schema) {
      key_name = "22";
    }
    else {
      key_name = "card_id_list";
    }

    // Whenever the key is present the flag is raised, even for an empty array, which yields an
    // empty list rather than null.
    if (_value[key_name] != null) {
      __isset.card_id_list = true;

      // A new list replaces any earlier one instead of being appended to, so reading twice into
      // one instance does not duplicate ids.
      this._card_id_list = new List<string>();
      JsonData _list = _value[key_name];
      // Copies the array's elements in their JSON order, converting each one to string.
      for (int _i = 0; _i < _list.Count; _i++) {
        this._card_id_list.Add((string)_list[_i]);
      }
    }
  }

  /// <summary>
  /// Reads one struct from a Thrift protocol. Fields may arrive in any order until a Stop header,
  /// and each is dispatched by its ID to the matching property setter, which raises its flag. A
  /// field whose wire type differs from the expected one, or whose ID falls outside 1 to 22, is
  /// consumed with TProtocolUtil.Skip so the stream stays aligned for the next header. Values
  /// absent from the stream keep whatever the instance held before.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // Each pass reads one field header; a TType.Stop header ends the loop and matches the
      // WriteFieldStop call in Write.
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // The type check protects against a sender with a different schema: if field 1 arrives
          // as I32 instead of String, its bytes are skipped and Type_pick keeps its earlier value
          // and flag.
          if (field.Type == TType.String) {
            Type_pick = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Type_cost = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Need_cost = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Type_grade_min = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Type_grade_max = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Need_palace_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Pick_mileage = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Need_mileage = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Help_url = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Ticket_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Ticket_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.String) {
            Status = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            Remain_event_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.String) {
            Desc_title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.String) {
            Desc_body = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.String) {
            Desc_hero = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.Bool) {
            Has_pil_bonus = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.I32) {
            Pick_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.I32) {
            Remain_free_pick_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            Free_pick_resets_at = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          // Card_id_list is replaced through its setter with a new empty list, then filled with
          // exactly as many strings as the list header counts, in stream order.
          if (field.Type == TType.List) {
            {
              Card_id_list = new List<string>();
              TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                string _elem2;
                _elem2 = iprot.ReadString();
                Card_id_list.Add(_elem2);
              }
              // ReadListEnd closes the list before ReadFieldEnd closes the field, mirroring the
              // nesting used by Write.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped whole, including nested structs or lists, so a stream carrying
        // extra fields can still be read.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs for every field, whether stored, skipped or unknown, before the next header is read.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the struct as Thrift fields in ascending ID order, each under the ID and type that
  /// Read(TProtocol) expects. String and list fields need both a raised flag and a non-null value;
  /// int and bool fields need only the flag, so an assigned 0 or false is still sent. For example,
  /// an instance where only Need_cost = 0 was assigned produces field 3 as I32 0, then the stop
  /// marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPick");
    oprot.WriteStructBegin(struc);
    // A single TField is reused: Name, Type and ID are all overwritten before each
    // WriteFieldBegin, so a new field block must set all three or it inherits the previous field's
    // values.
    TField field = new TField();
    // Setting Type_pick to null raises its flag but still emits nothing for field 1, because the
    // null check comes first.
    if (Type_pick != null && __isset.type_pick) {
      field.Name = "type_pick";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_pick);
      oprot.WriteFieldEnd();
    }
    if (Type_cost != null && __isset.type_cost) {
      field.Name = "type_cost";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_cost);
      oprot.WriteFieldEnd();
    }
    // Int fields skip the null check because an int cannot be null; the flag alone decides whether
    // field 3 is written.
    if (__isset.need_cost) {
      field.Name = "need_cost";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_cost);
      oprot.WriteFieldEnd();
    }
    if (Type_grade_min != null && __isset.type_grade_min) {
      field.Name = "type_grade_min";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_grade_min);
      oprot.WriteFieldEnd();
    }
    if (Type_grade_max != null && __isset.type_grade_max) {
      field.Name = "type_grade_max";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_grade_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_palace_lv) {
      field.Name = "need_palace_lv";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_palace_lv);
      oprot.WriteFieldEnd();
    }
    if (__isset.pick_mileage) {
      field.Name = "pick_mileage";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pick_mileage);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_mileage) {
      field.Name = "need_mileage";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_mileage);
      oprot.WriteFieldEnd();
    }
    if (Help_url != null && __isset.help_url) {
      field.Name = "help_url";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Help_url);
      oprot.WriteFieldEnd();
    }
    if (Ticket_id != null && __isset.ticket_id) {
      field.Name = "ticket_id";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Ticket_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.ticket_count) {
      field.Name = "ticket_count";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Ticket_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    if (Status != null && __isset.status) {
      field.Name = "status";
      field.Type = TType.String;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status);
      oprot.WriteFieldEnd();
    }
    if (__isset.remain_event_count) {
      field.Name = "remain_event_count";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_event_count);
      oprot.WriteFieldEnd();
    }
    if (Desc_title != null && __isset.desc_title) {
      field.Name = "desc_title";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc_title);
      oprot.WriteFieldEnd();
    }
    if (Desc_body != null && __isset.desc_body) {
      field.Name = "desc_body";
      field.Type = TType.String;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc_body);
      oprot.WriteFieldEnd();
    }
    if (Desc_hero != null && __isset.desc_hero) {
      field.Name = "desc_hero";
      field.Type = TType.String;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc_hero);
      oprot.WriteFieldEnd();
    }
    // Written as a Bool field whenever flagged, including when the value is false.
    if (__isset.has_pil_bonus) {
      field.Name = "has_pil_bonus";
      field.Type = TType.Bool;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_pil_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.pick_count) {
      field.Name = "pick_count";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pick_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.remain_free_pick_count) {
      field.Name = "remain_free_pick_count";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_free_pick_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.free_pick_resets_at) {
      field.Name = "free_pick_resets_at";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Free_pick_resets_at);
      oprot.WriteFieldEnd();
    }
    // The list header carries the element type String and the list's current count, and then every
    // element is written in order. A flagged empty list is still sent as a zero-length list, which
    // Read turns back into an empty list.
    if (Card_id_list != null && __isset.card_id_list) {
      field.Name = "card_id_list";
      field.Type = TType.List;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Card_id_list.Count));
        foreach (string _iter3 in Card_id_list)
        {
          oprot.WriteString(_iter3);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the field sequence and is what breaks the loop in Read(TProtocol).
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line dump of all twenty-two values regardless of their flags, so unset ints show
  /// 0 and the unset bool shows False. Null strings append nothing after their label. Card_id_list
  /// is appended through List&lt;string&gt;.ToString, which gives the type name rather than the
  /// elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPick(");
    __sb.Append("Type_pick: ");
    __sb.Append(Type_pick);
    __sb.Append(",Type_cost: ");
    __sb.Append(Type_cost);
    __sb.Append(",Need_cost: ");
    __sb.Append(Need_cost);
    __sb.Append(",Type_grade_min: ");
    __sb.Append(Type_grade_min);
    __sb.Append(",Type_grade_max: ");
    __sb.Append(Type_grade_max);
    __sb.Append(",Need_palace_lv: ");
    __sb.Append(Need_palace_lv);
    __sb.Append(",Pick_mileage: ");
    __sb.Append(Pick_mileage);
    __sb.Append(",Need_mileage: ");
    __sb.Append(Need_mileage);
    __sb.Append(",Help_url: ");
    __sb.Append(Help_url);
    __sb.Append(",Ticket_id: ");
    __sb.Append(Ticket_id);
    __sb.Append(",Ticket_count: ");
    __sb.Append(Ticket_count);
    __sb.Append(",Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(",Status: ");
    __sb.Append(Status);
    __sb.Append(",Remain_event_count: ");
    __sb.Append(Remain_event_count);
    __sb.Append(",Desc_title: ");
    __sb.Append(Desc_title);
    __sb.Append(",Desc_body: ");
    __sb.Append(Desc_body);
    __sb.Append(",Desc_hero: ");
    __sb.Append(Desc_hero);
    __sb.Append(",Has_pil_bonus: ");
    __sb.Append(Has_pil_bonus);
    __sb.Append(",Pick_count: ");
    __sb.Append(Pick_count);
    __sb.Append(",Remain_free_pick_count: ");
    __sb.Append(Remain_free_pick_count);
    __sb.Append(",Free_pick_resets_at: ");
    __sb.Append(Free_pick_resets_at);
    __sb.Append(",Card_id_list: ");
    __sb.Append(Card_id_list);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone makes a shallow copy: numbers, the bool and the __isset flags are copied, and
  /// strings are shared but immutable. Card_id_list, however, is the same List object in both
  /// instances, so adding an id through one shows up in the other and in both outputs of Write.
  /// </summary>
  public object Clone() {
    return this.MemberwiseClone();
  }
}
