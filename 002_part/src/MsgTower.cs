/*
 * Describes a tower record: two string identifiers, a nested MsgTowerFloor, a string talk id and
 * eight integer counters, with JSON and Thrift conversion. Field IDs 1 through 12 follow
 * declaration order and are shared by the JSON schema keys, the Thrift reader's switch and the
 * writer. Every setter raises its matching __isset flag, and Write uses those flags to decide what
 * to emit; strings and the nested struct must also be non-null. The nested floor is handled by
 * MsgTowerFloor's own Read and Write. Neither Read resets fields that are absent from the input.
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
public class MsgTower : TBase
{
  /// <summary>
  /// Field IDs: id 1, name 2, floor_now 3, floor_max 4, tower_clear_count 5, reset_count_remains 6,
  /// resets_in 7, ticket_remains 8, ticket_resets_in 9, ticket_buy_remains 10, ticket_buy_rune 11,
  /// talk_id 12.
  /// </summary>
  private string _id;
  private string _name;
  private MsgTowerFloor _floor_now;
  private int _floor_max;
  private int _tower_clear_count;
  private int _reset_count_remains;
  private int _resets_in;
  private int _ticket_remains;
  private int _ticket_resets_in;
  private int _ticket_buy_remains;
  private int _ticket_buy_rune;
  private string _talk_id;

  public MsgTower() {
  }

  /// <summary>
  /// Setting Id to null still raises its flag, but Write then omits the field because of its null
  /// check.
  /// </summary>
  public string Id
  {
    get
    {
      return _id;
    }
    set
    {
      __isset.id = true;
      this._id = value;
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

  /// <summary>
  /// The getter returns the stored reference, so edits made through it reach later Write and
  /// ToString output.
  /// </summary>
  public MsgTowerFloor Floor_now
  {
    get
    {
      return _floor_now;
    }
    set
    {
      __isset.floor_now = true;
      this._floor_now = value;
    }
  }

  public int Floor_max
  {
    get
    {
      return _floor_max;
    }
    set
    {
      __isset.floor_max = true;
      this._floor_max = value;
    }
  }

  public int Tower_clear_count
  {
    get
    {
      return _tower_clear_count;
    }
    set
    {
      __isset.tower_clear_count = true;
      this._tower_clear_count = value;
    }
  }

  public int Reset_count_remains
  {
    get
    {
      return _reset_count_remains;
    }
    set
    {
      __isset.reset_count_remains = true;
      this._reset_count_remains = value;
    }
  }

  public int Resets_in
  {
    get
    {
      return _resets_in;
    }
    set
    {
      __isset.resets_in = true;
      this._resets_in = value;
    }
  }

  public int Ticket_remains
  {
    get
    {
      return _ticket_remains;
    }
    set
    {
      __isset.ticket_remains = true;
      this._ticket_remains = value;
    }
  }

  public int Ticket_resets_in
  {
    get
    {
      return _ticket_resets_in;
    }
    set
    {
      __isset.ticket_resets_in = true;
      this._ticket_resets_in = value;
    }
  }

  public int Ticket_buy_remains
  {
    get
    {
      return _ticket_buy_remains;
    }
    set
    {
      __isset.ticket_buy_remains = true;
      this._ticket_buy_remains = value;
    }
  }

  public int Ticket_buy_rune
  {
    get
    {
      return _ticket_buy_rune;
    }
    set
    {
      __isset.ticket_buy_rune = true;
      this._ticket_buy_rune = value;
    }
  }

  public string Talk_id
  {
    get
    {
      return _talk_id;
    }
    set
    {
      __isset.talk_id = true;
      this._talk_id = value;
    }
  }

  /// <summary>
  /// Twelve flags, one per field, all false on a new instance; the setters and the JSON reader turn
  /// them on, and nothing in this class turns one off.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool name;
    public bool floor_now;
    public bool floor_max;
    public bool tower_clear_count;
    public bool reset_count_remains;
    public bool resets_in;
    public bool ticket_remains;
    public bool ticket_resets_in;
    public bool ticket_buy_remains;
    public bool ticket_buy_rune;
    public bool talk_id;
  }

  /// <summary>
  /// Processes the twelve keys in ID order. With use_schema true the keys are "1" to "12",
  /// otherwise the field names; for example floor_max is looked up as "4" or as "floor_max".
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_id = null;
    if (use_schema) {
      key_id = "1";
    }else {
      key_id = "id";
    }
    // A non-null entry sets both the flag and the property; a null entry leaves the old value and
    // its flag unchanged.
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "2";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_floor_now = null;
    if (use_schema) {
      key_floor_now = "3";
    }else {
      key_floor_now = "floor_now";
    }
    // The nested object is rebuilt from scratch and read with the same use_schema value, so a
    // schema-keyed tower needs a schema-keyed floor as well.
    if (_value[key_floor_now] != null) {
      this.__isset.floor_now = true;
      Floor_now = new MsgTowerFloor();
      Floor_now.Read(_value[key_floor_now], use_schema);
    }
    string key_floor_max = null;
    if (use_schema) {
      key_floor_max = "4";
    }else {
      key_floor_max = "floor_max";
    }
    if (_value[key_floor_max] != null) {
      this.__isset.floor_max = true;
      // Integer entries go through LitJson's explicit int cast, which expects the JSON value to
      // already be an integer.
      Floor_max = (int)_value[key_floor_max];
    }
    string key_tower_clear_count = null;
    if (use_schema) {
      key_tower_clear_count = "5";
    }else {
      key_tower_clear_count = "tower_clear_count";
    }
    if (_value[key_tower_clear_count] != null) {
      this.__isset.tower_clear_count = true;
      Tower_clear_count = (int)_value[key_tower_clear_count];
    }
    string key_reset_count_remains = null;
    if (use_schema) {
      key_reset_count_remains = "6";
    }else {
      key_reset_count_remains = "reset_count_remains";
    }
    if (_value[key_reset_count_remains] != null) {
      this.__isset.reset_count_remains = true;
      Reset_count_remains = (int)_value[key_reset_count_remains];
    }
    string key_resets_in = null;
    if (use_schema) {
      key_resets_in = "7";
    }else {
      key_resets_in = "resets_in";
    }
    if (_value[key_resets_in] != null) {
      this.__isset.resets_in = true;
      Resets_in = (int)_value[key_resets_in];
    }
    string key_ticket_remains = null;
    if (use_schema) {
      key_ticket_remains = "8";
    }else {
      key_ticket_remains = "ticket_remains";
    }
    if (_value[key_ticket_remains] != null) {
      this.__isset.ticket_remains = true;
      Ticket_remains = (int)_value[key_ticket_remains];
    }
    string key_ticket_resets_in = null;
    if (use_schema) {
      key_ticket_resets_in = "9";
    }else {
      key_ticket_resets_in = "ticket_resets_in";
    }
    if (_value[key_ticket_resets_in] != null) {
      this.__isset.ticket_resets_in = true;
      Ticket_resets_in = (int)_value[key_ticket_resets_in];
    }
    string key_ticket_buy_remains = null;
    if (use_schema) {
      key_ticket_buy_remains = "10";
    }else {
      key_ticket_buy_remains = "ticket_buy_remains";
    }
    if (_value[key_ticket_buy_remains] != null) {
      this.__isset.ticket_buy_remains = true;
      Ticket_buy_remains = (int)_value[key_ticket_buy_remains];
    }
    string key_ticket_buy_rune = null;
    if (use_schema) {
      key_ticket_buy_rune = "11";
    }else {
      key_ticket_buy_rune = "ticket_buy_rune";
    }
    if (_value[key_ticket_buy_rune] != null) {
      this.__isset.ticket_buy_rune = true;
      Ticket_buy_rune = (int)_value[key_ticket_buy_rune];
    }
    string key_talk_id = null;
    if (use_schema) {
      key_talk_id = "12";
    }else {
      key_talk_id = "talk_id";
    }
    if (_value[key_talk_id] != null) {
      this.__isset.talk_id = true;
      Talk_id = (string)_value[key_talk_id];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker. Their order on the wire does not matter, because each
  /// field is dispatched by its ID.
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
          // Strings are accepted only with the String wire type; a mismatched type leaves Id as it
          // was.
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // A struct-typed field 3 replaces Floor_now with a fresh MsgTowerFloor, which reads the
          // nested struct from the same stream. Any other type under ID 3 is skipped so the reader
          // stays aligned.
          if (field.Type == TType.Struct) {
            Floor_now = new MsgTowerFloor();
            Floor_now.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // Cases 4 to 11 all expect I32 and differ only in the property they fill.
          if (field.Type == TType.I32) {
            Floor_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Tower_clear_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Reset_count_remains = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Resets_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Ticket_remains = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Ticket_resets_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Ticket_buy_remains = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Ticket_buy_rune = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          // Talk_id uses ID 12, the highest ID this reader recognizes.
          if (field.Type == TType.String) {
            Talk_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 12 are skipped whole by TProtocolUtil.Skip, which walks nested
        // containers and structs to reach the next field header.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits fields in ascending ID order with one TField reused for each. Name, Type and ID are all
  /// reassigned before every WriteFieldBegin, so no value carries over from the previous field.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTower");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    // Floor_now is written by its own Write between the field header and footer, producing a
    // nested struct that case 3 of the reader consumes.
    if (Floor_now != null && __isset.floor_now) {
      field.Name = "floor_now";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Floor_now.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Counters are gated only by their flags, so an explicitly set 0 is sent while an untouched 0
    // is omitted. A reader then keeps its previous value for any omitted field.
    if (__isset.floor_max) {
      field.Name = "floor_max";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Floor_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.tower_clear_count) {
      field.Name = "tower_clear_count";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Tower_clear_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.reset_count_remains) {
      field.Name = "reset_count_remains";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reset_count_remains);
      oprot.WriteFieldEnd();
    }
    if (__isset.resets_in) {
      field.Name = "resets_in";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Resets_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.ticket_remains) {
      field.Name = "ticket_remains";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Ticket_remains);
      oprot.WriteFieldEnd();
    }
    if (__isset.ticket_resets_in) {
      field.Name = "ticket_resets_in";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Ticket_resets_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.ticket_buy_remains) {
      field.Name = "ticket_buy_remains";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Ticket_buy_remains);
      oprot.WriteFieldEnd();
    }
    if (__isset.ticket_buy_rune) {
      field.Name = "ticket_buy_rune";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Ticket_buy_rune);
      oprot.WriteFieldEnd();
    }
    // Talk_id, like the other strings, needs both a non-null value and a raised flag.
    if (Talk_id != null && __isset.talk_id) {
      field.Name = "talk_id";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Talk_id);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the reader's loop, so it must be written after the last field
    // even when no field was emitted.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Appends every field whatever its flag. Floor_now is rendered through its own ToString, and a
  /// null reference or string adds nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTower(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Floor_now: ");
    __sb.Append(Floor_now);
    __sb.Append(",Floor_max: ");
    __sb.Append(Floor_max);
    __sb.Append(",Tower_clear_count: ");
    __sb.Append(Tower_clear_count);
    __sb.Append(",Reset_count_remains: ");
    __sb.Append(Reset_count_remains);
    __sb.Append(",Resets_in: ");
    __sb.Append(Resets_in);
    __sb.Append(",Ticket_remains: ");
    __sb.Append(Ticket_remains);
    __sb.Append(",Ticket_resets_in: ");
    __sb.Append(Ticket_resets_in);
    __sb.Append(",Ticket_buy_remains: ");
    __sb.Append(Ticket_buy_remains);
    __sb.Append(",Ticket_buy_rune: ");
    __sb.Append(Ticket_buy_rune);
    __sb.Append(",Talk_id: ");
    __sb.Append(Talk_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
