/*
 * Holds a record of four integer and five string fields, each optional, and converts it to and
 * from JSON and a Thrift protocol stream. Setters raise per-field flags in __isset, and both
 * readers assign through them, so whatever they read is marked present. Write emits fields in id
 * order 1 to 9: strings only when flagged and non-null, integers whenever flagged, then a stop
 * marker. ToString ignores the flags and prints every field.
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
public class MsgRaidHistory : TBase
{
  private string _card_id;
  /// <summary>
  /// Integer fields default to 0, so their __isset flag is the only way to tell an unset value from
  /// a real zero.
  /// </summary>
  private int _created_ago;
  private int _damage;
  private string _legion_id;
  private int _level;
  private string _link_id;
  private int _morale;
  private string _name;
  private string _type_raid_history;

  public MsgRaidHistory() {
  }

  public string Card_id
  {
    get
    {
      return _card_id;
    }
    set
    {
      __isset.card_id = true;
      this._card_id = value;
    }
  }

  /// <summary>
  /// Like every setter here, assigning any value, 0 included, marks the field as present.
  /// </summary>
  public int Created_ago
  {
    get
    {
      return _created_ago;
    }
    set
    {
      __isset.created_ago = true;
      this._created_ago = value;
    }
  }

  public int Damage
  {
    get
    {
      return _damage;
    }
    set
    {
      __isset.damage = true;
      this._damage = value;
    }
  }

  public string Legion_id
  {
    get
    {
      return _legion_id;
    }
    set
    {
      __isset.legion_id = true;
      this._legion_id = value;
    }
  }

  public int Level
  {
    get
    {
      return _level;
    }
    set
    {
      __isset.level = true;
      this._level = value;
    }
  }

  public string Link_id
  {
    get
    {
      return _link_id;
    }
    set
    {
      __isset.link_id = true;
      this._link_id = value;
    }
  }

  public int Morale
  {
    get
    {
      return _morale;
    }
    set
    {
      __isset.morale = true;
      this._morale = value;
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

  public string Type_raid_history
  {
    get
    {
      return _type_raid_history;
    }
    set
    {
      __isset.type_raid_history = true;
      this._type_raid_history = value;
    }
  }

  /// <summary>
  /// Nine flags, one per field. The setters and the JSON reader raise them, and this class never
  /// resets them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool card_id;
    public bool created_ago;
    public bool damage;
    public bool legion_id;
    public bool level;
    public bool link_id;
    public bool morale;
    public bool name;
    public bool type_raid_history;
  }

  /// <summary>
  /// Looks up each field under its number as text ("1" to "9") when use_schema is true, or under
  /// its name otherwise. For example, {"3": 250, "5": 12} sets Damage to 250 and Level to 12 and
  /// leaves the other seven fields and their flags untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "1";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_created_ago = null;
    if (use_schema) {
      key_created_ago = "2";
    }else {
      key_created_ago = "created_ago";
    }
    if (_value[key_created_ago] != null) {
      this.__isset.created_ago = true;
      Created_ago = (int)_value[key_created_ago];
    }
    string key_damage = null;
    if (use_schema) {
      key_damage = "3";
    }else {
      key_damage = "damage";
    }
    if (_value[key_damage] != null) {
      this.__isset.damage = true;
      Damage = (int)_value[key_damage];
    }
    string key_legion_id = null;
    if (use_schema) {
      key_legion_id = "4";
    }else {
      key_legion_id = "legion_id";
    }
    if (_value[key_legion_id] != null) {
      this.__isset.legion_id = true;
      Legion_id = (string)_value[key_legion_id];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "5";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_link_id = null;
    if (use_schema) {
      key_link_id = "6";
    }else {
      key_link_id = "link_id";
    }
    if (_value[key_link_id] != null) {
      this.__isset.link_id = true;
      Link_id = (string)_value[key_link_id];
    }
    string key_morale = null;
    if (use_schema) {
      key_morale = "7";
    }else {
      key_morale = "morale";
    }
    if (_value[key_morale] != null) {
      this.__isset.morale = true;
      Morale = (int)_value[key_morale];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "8";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    // Keys other than these nine are never looked up, so extra JSON members are ignored.
    string key_type_raid_history = null;
    if (use_schema) {
      key_type_raid_history = "9";
    }else {
      key_type_raid_history = "type_raid_history";
    }
    if (_value[key_type_raid_history] != null) {
      this.__isset.type_raid_history = true;
      Type_raid_history = (string)_value[key_type_raid_history];
    }
  }

  /// <summary>
  /// Loops over field headers until the Stop marker. Ids 1, 4, 6, 8 and 9 must arrive as String,
  /// and ids 2, 3, 5 and 7 as I32. A field with any other type, or with an unknown id, is skipped
  /// with TProtocolUtil.Skip so the rest of the struct still decodes.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // ReadFieldBegin returns the header of the next field. A Stop type means the struct has no
      // more fields, whether or not any fields were read.
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Created_ago is accepted only as I32; a value sent with another integer width is
          // skipped rather than converted.
          if (field.Type == TType.I32) {
            Created_ago = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Damage = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Link_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Morale = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Type_raid_history = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Each field, whether taken or skipped, is closed here before the next header is read.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Reuses one TField for every written field, changing name, type and id before each
  /// WriteFieldBegin. These ids must match the case labels in Read (TProtocol) for a round trip to
  /// work.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgRaidHistory");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    // Integers cannot be null, so only the flag decides. A Created_ago assigned 0 is written as 0,
    // while one never assigned is left out of the stream.
    if (__isset.created_ago) {
      field.Name = "created_ago";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Created_ago);
      oprot.WriteFieldEnd();
    }
    if (__isset.damage) {
      field.Name = "damage";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Damage);
      oprot.WriteFieldEnd();
    }
    // String fields need both the flag and a non-null value. A null assigned through the setter is
    // flagged but not written.
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (Link_id != null && __isset.link_id) {
      field.Name = "link_id";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Link_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.morale) {
      field.Name = "morale";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Morale);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    // This is the last field written. Ids run 1 to 9, in the same order as the JSON schema keys.
    if (Type_raid_history != null && __isset.type_raid_history) {
      field.Name = "type_raid_history";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_raid_history);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the reading loop on the other side, and it is written even when no
    // field is.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all nine fields regardless of flags, so unset integers show as 0 and unset strings show
  /// nothing after their label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgRaidHistory(");
    __sb.Append("Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Created_ago: ");
    __sb.Append(Created_ago);
    __sb.Append(",Damage: ");
    __sb.Append(Damage);
    __sb.Append(",Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Link_id: ");
    __sb.Append(Link_id);
    __sb.Append(",Morale: ");
    __sb.Append(Morale);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Type_raid_history: ");
    __sb.Append(Type_raid_history);
    __sb.Append(")");
    return __sb.ToString();
  }

}
