/*
 * Holds thirteen optional trait attributes and converts them to and from a LitJson tree or a
 * Thrift protocol stream: seven strings, three bools and three ints. Every property setter raises
 * the matching flag in __isset, and both Read methods assign through those setters, so on a fresh
 * instance the flags afterwards record which fields were present. Write then emits only flagged
 * fields in ascending ID order, skipping null strings. ToString prints every property whatever its
 * flag. The field IDs 1 to 13 tie the JSON schema keys, the Thrift case labels and the Write IDs
 * together.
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
public class MsgTrait : TBase
{
  /// <summary>
  /// Backing fields start at their type defaults (null, false, 0); only the __isset flags tell a
  /// stored default from a value that was actually set.
  /// </summary>
  private string _desc;
  private string _desc_next;
  private string _id;
  private bool _is_active;
  private bool _is_max_level;
  private bool _is_unlocked;
  private int _level;
  private int _mana;
  private string _name;
  private string _related_stat;
  private string _skill_scale;
  private string _slot_id;
  private int _unlock_level;

  public MsgTrait() {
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

  public string Desc_next
  {
    get
    {
      return _desc_next;
    }
    set
    {
      __isset.desc_next = true;
      this._desc_next = value;
    }
  }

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

  public bool Is_active
  {
    get
    {
      return _is_active;
    }
    set
    {
      __isset.is_active = true;
      this._is_active = value;
    }
  }

  public bool Is_max_level
  {
    get
    {
      return _is_max_level;
    }
    set
    {
      __isset.is_max_level = true;
      this._is_max_level = value;
    }
  }

  public bool Is_unlocked
  {
    get
    {
      return _is_unlocked;
    }
    set
    {
      __isset.is_unlocked = true;
      this._is_unlocked = value;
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

  public int Mana
  {
    get
    {
      return _mana;
    }
    set
    {
      __isset.mana = true;
      this._mana = value;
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

  public string Related_stat
  {
    get
    {
      return _related_stat;
    }
    set
    {
      __isset.related_stat = true;
      this._related_stat = value;
    }
  }

  public string Skill_scale
  {
    get
    {
      return _skill_scale;
    }
    set
    {
      __isset.skill_scale = true;
      this._skill_scale = value;
    }
  }

  public string Slot_id
  {
    get
    {
      return _slot_id;
    }
    set
    {
      __isset.slot_id = true;
      this._slot_id = value;
    }
  }

  public int Unlock_level
  {
    get
    {
      return _unlock_level;
    }
    set
    {
      __isset.unlock_level = true;
      this._unlock_level = value;
    }
  }

  /// <summary>
  /// One flag per property. Each flag turns true when the property's setter runs, and nothing in
  /// this class turns it back to false. Write relies on these flags to tell an assigned false or 0
  /// from an unassigned one, since the bool and int values cannot be null.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool desc;
    public bool desc_next;
    public bool id;
    public bool is_active;
    public bool is_max_level;
    public bool is_unlocked;
    public bool level;
    public bool mana;
    public bool name;
    public bool related_stat;
    public bool skill_scale;
    public bool slot_id;
    public bool unlock_level;
  }

  /// <summary>
  /// Looks up each field in turn in a JSON object and assigns the ones found. Absent fields keep
  /// whatever value and flag the instance already had, so reading into a reused instance merges
  /// rather than replaces.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    // Schema keys must match the Thrift IDs: 1 desc, 2 desc_next, 3 id, 4 is_active, 5
    // is_max_level, 6 is_unlocked, 7 level, 8 mana, 9 name, 10 related_stat, 11 skill_scale, 12
    // slot_id, 13 unlock_level. Changing one here without the case labels and Write IDs breaks
    // schema-keyed JSON.
    string key_desc = null;
    if (use_schema) {
      key_desc = "1";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_desc_next = null;
    if (use_schema) {
      key_desc_next = "2";
    }else {
      key_desc_next = "desc_next";
    }
    if (_value[key_desc_next] != null) {
      this.__isset.desc_next = true;
      Desc_next = (string)_value[key_desc_next];
    }
    string key_id = null;
    if (use_schema) {
      key_id = "3";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_is_active = null;
    if (use_schema) {
      key_is_active = "4";
    }else {
      key_is_active = "is_active";
    }
    if (_value[key_is_active] != null) {
      this.__isset.is_active = true;
      Is_active = (bool)_value[key_is_active];
    }
    string key_is_max_level = null;
    if (use_schema) {
      key_is_max_level = "5";
    }else {
      key_is_max_level = "is_max_level";
    }
    if (_value[key_is_max_level] != null) {
      this.__isset.is_max_level = true;
      Is_max_level = (bool)_value[key_is_max_level];
    }
    string key_is_unlocked = null;
    if (use_schema) {
      key_is_unlocked = "6";
    }else {
      key_is_unlocked = "is_unlocked";
    }
    if (_value[key_is_unlocked] != null) {
      this.__isset.is_unlocked = true;
      Is_unlocked = (bool)_value[key_is_unlocked];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "7";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      // For {"level": 3} read with use_schema false, this sets Level to 3 and raises its flag;
      // with use_schema true the same value would have to sit under "7".
      Level = (int)_value[key_level];
    }
    string key_mana = null;
    if (use_schema) {
      key_mana = "8";
    }else {
      key_mana = "mana";
    }
    if (_value[key_mana] != null) {
      this.__isset.mana = true;
      Mana = (int)_value[key_mana];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "9";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_related_stat = null;
    if (use_schema) {
      key_related_stat = "10";
    }else {
      key_related_stat = "related_stat";
    }
    if (_value[key_related_stat] != null) {
      this.__isset.related_stat = true;
      Related_stat = (string)_value[key_related_stat];
    }
    string key_skill_scale = null;
    if (use_schema) {
      key_skill_scale = "11";
    }else {
      key_skill_scale = "skill_scale";
    }
    if (_value[key_skill_scale] != null) {
      this.__isset.skill_scale = true;
      Skill_scale = (string)_value[key_skill_scale];
    }
    string key_slot_id = null;
    if (use_schema) {
      key_slot_id = "12";
    }else {
      key_slot_id = "slot_id";
    }
    if (_value[key_slot_id] != null) {
      this.__isset.slot_id = true;
      Slot_id = (string)_value[key_slot_id];
    }
    string key_unlock_level = null;
    if (use_schema) {
      key_unlock_level = "13";
    }else {
      key_unlock_level = "unlock_level";
    }
    if (_value[key_unlock_level] != null) {
      this.__isset.unlock_level = true;
      Unlock_level = (int)_value[key_unlock_level];
    }
  }

  /// <summary>
  /// Fields may arrive in any order. Each is dispatched by its ID and checked against its expected
  /// wire type, and a field with a mismatched type is skipped. For example, a level sent as a
  /// string leaves Level and its flag unchanged.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Stop marks the end of the struct; this break is the only way out of the loop.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // Each string field is accepted only with TType.String; the check keeps ReadString from
          // misreading bytes of another type.
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Desc_next = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // IDs 4, 5 and 6 all expect TType.Bool.
          if (field.Type == TType.Bool) {
            Is_active = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Bool) {
            Is_max_level = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Bool) {
            Is_unlocked = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          // Level, Mana (ID 8) and Unlock_level (ID 13) all expect I32; an I64 or other type under
          // these IDs is skipped, not narrowed.
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Mana = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Related_stat = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            Skill_scale = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.String) {
            Slot_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Unlock_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped by type, so a peer with extra fields can still be read.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd closes each field, including skipped ones, before the next ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the flagged fields in ascending ID order between the struct begin and the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTrait");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field; its Name, Type and ID are overwritten before
    // each WriteFieldBegin.
    TField field = new TField();
    // String fields need both tests, because assigning null through the setter still raises the
    // flag.
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Desc_next != null && __isset.desc_next) {
      field.Name = "desc_next";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc_next);
      oprot.WriteFieldEnd();
    }
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    // Bool and int fields need only the flag. An unassigned false or 0 is left off the wire, so a
    // receiver keeps its own current value for it.
    if (__isset.is_active) {
      field.Name = "is_active";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_active);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_max_level) {
      field.Name = "is_max_level";
      field.Type = TType.Bool;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_max_level);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_unlocked) {
      field.Name = "is_unlocked";
      field.Type = TType.Bool;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_unlocked);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.mana) {
      field.Name = "mana";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mana);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Related_stat != null && __isset.related_stat) {
      field.Name = "related_stat";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Related_stat);
      oprot.WriteFieldEnd();
    }
    if (Skill_scale != null && __isset.skill_scale) {
      field.Name = "skill_scale";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Skill_scale);
      oprot.WriteFieldEnd();
    }
    if (Slot_id != null && __isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Slot_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.unlock_level) {
      field.Name = "unlock_level";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Unlock_level);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the struct, and readers break their field loops on it.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Values print regardless of their flags, so an unset bool shows as False, an unset int as 0,
  /// and a null string appends nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTrait(");
    __sb.Append("Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Desc_next: ");
    __sb.Append(Desc_next);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Is_active: ");
    __sb.Append(Is_active);
    __sb.Append(",Is_max_level: ");
    __sb.Append(Is_max_level);
    __sb.Append(",Is_unlocked: ");
    __sb.Append(Is_unlocked);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Mana: ");
    __sb.Append(Mana);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Related_stat: ");
    __sb.Append(Related_stat);
    __sb.Append(",Skill_scale: ");
    __sb.Append(Skill_scale);
    __sb.Append(",Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(",Unlock_level: ");
    __sb.Append(Unlock_level);
    __sb.Append(")");
    return __sb.ToString();
  }

}
