/*
 * Holds one research entry of fourteen fields and moves it between three forms: a LitJson tree, a
 * Thrift protocol stream, and a debug string. Every property setter also raises the matching flag
 * in __isset, and Write emits only flagged fields, so a field counts as present only once
 * something has assigned it. The JSON reader picks each key once per call through use_schema,
 * either the field's numeric ID as a string or its snake_case name, so both readers share one ID
 * numbering from 1 to 14. Neither reader clears earlier state, so reading into a reused instance
 * keeps any field the input lacks.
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
public class MsgResearch : TBase
{
  /// <summary>
  /// Backing fields start at their type defaults (false, 0, null); the __isset flags, not these
  /// values, decide what Write sends.
  /// </summary>
  private bool _can_research;
  private string _desc;
  private string _hero_id;
  private bool _is_max;
  private int _level;
  private string _name;
  private int _need_food;
  private int _need_gold;
  private int _need_level;
  private int _need_time;
  private int _need_vip_level;
  private int _time;
  private string _type_research;
  /// <summary>
  /// Backs the property named _id; the extra leading underscore keeps the field name apart from
  /// that property.
  /// </summary>
  private string __id;

  public MsgResearch() {
  }

  public bool Can_research
  {
    get
    {
      return _can_research;
    }
    set
    {
      // The flag is raised on every assignment, including false, so an explicitly assigned false
      // is still written by Write.
      __isset.can_research = true;
      this._can_research = value;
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
      // Assigning null still raises the flag, but Write also checks for null, so a null Desc is
      // left out of the output.
      __isset.desc = true;
      this._desc = value;
    }
  }

  public string Hero_id
  {
    get
    {
      return _hero_id;
    }
    set
    {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public bool Is_max
  {
    get
    {
      return _is_max;
    }
    set
    {
      __isset.is_max = true;
      this._is_max = value;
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

  public int Need_food
  {
    get
    {
      return _need_food;
    }
    set
    {
      __isset.need_food = true;
      this._need_food = value;
    }
  }

  public int Need_gold
  {
    get
    {
      return _need_gold;
    }
    set
    {
      __isset.need_gold = true;
      this._need_gold = value;
    }
  }

  public int Need_level
  {
    get
    {
      return _need_level;
    }
    set
    {
      __isset.need_level = true;
      this._need_level = value;
    }
  }

  public int Need_time
  {
    get
    {
      return _need_time;
    }
    set
    {
      __isset.need_time = true;
      this._need_time = value;
    }
  }

  public int Need_vip_level
  {
    get
    {
      return _need_vip_level;
    }
    set
    {
      __isset.need_vip_level = true;
      this._need_vip_level = value;
    }
  }

  public int Time
  {
    get
    {
      return _time;
    }
    set
    {
      __isset.time = true;
      this._time = value;
    }
  }

  public string Type_research
  {
    get
    {
      return _type_research;
    }
    set
    {
      __isset.type_research = true;
      this._type_research = value;
    }
  }

  public string _id
  {
    get
    {
      return __id;
    }
    set
    {
      __isset._id = true;
      this.__id = value;
    }
  }

  /// <summary>
  /// One presence flag per field; as a struct held in a field they all start false. Being public, a
  /// flag can be cleared directly to keep that field out of Write without touching its value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool can_research;
    public bool desc;
    public bool hero_id;
    public bool is_max;
    public bool level;
    public bool name;
    public bool need_food;
    public bool need_gold;
    public bool need_level;
    public bool need_time;
    public bool need_vip_level;
    public bool time;
    public bool type_research;
    public bool _id;
  }

  /// <summary>
  /// Copies fields from a LitJson object. With use_schema true each key is the field's ID as a
  /// string, so need_time is looked up as "10"; with false the snake_case name "need_time" is used.
  /// Only keys whose lookup is non-null are copied, and every other field keeps what this instance
  /// already held.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_can_research = null;
    if (use_schema) {
      // Schema keys "1" to "14" are the same numbers as the Thrift field IDs in Read(TProtocol)
      // and Write, so both encodings share one numbering.
      key_can_research = "1";
    }else {
      key_can_research = "can_research";
    }
    if (_value[key_can_research] != null) {
      this.__isset.can_research = true;
      // The explicit LitJson cast expects the stored value to be a JSON boolean; it does not turn
      // strings or numbers into bool.
      Can_research = (bool)_value[key_can_research];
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
    string key_hero_id = null;
    if (use_schema) {
      key_hero_id = "3";
    }else {
      key_hero_id = "hero_id";
    }
    if (_value[key_hero_id] != null) {
      this.__isset.hero_id = true;
      Hero_id = (string)_value[key_hero_id];
    }
    string key_is_max = null;
    if (use_schema) {
      key_is_max = "4";
    }else {
      key_is_max = "is_max";
    }
    if (_value[key_is_max] != null) {
      this.__isset.is_max = true;
      Is_max = (bool)_value[key_is_max];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "5";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      // The int cast expects the JsonData to hold an int; a number held as long or double is not
      // converted here.
      Level = (int)_value[key_level];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "6";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_need_food = null;
    if (use_schema) {
      key_need_food = "7";
    }else {
      key_need_food = "need_food";
    }
    if (_value[key_need_food] != null) {
      this.__isset.need_food = true;
      Need_food = (int)_value[key_need_food];
    }
    string key_need_gold = null;
    if (use_schema) {
      key_need_gold = "8";
    }else {
      key_need_gold = "need_gold";
    }
    if (_value[key_need_gold] != null) {
      this.__isset.need_gold = true;
      Need_gold = (int)_value[key_need_gold];
    }
    string key_need_level = null;
    if (use_schema) {
      key_need_level = "9";
    }else {
      key_need_level = "need_level";
    }
    if (_value[key_need_level] != null) {
      this.__isset.need_level = true;
      Need_level = (int)_value[key_need_level];
    }
    string key_need_time = null;
    if (use_schema) {
      key_need_time = "10";
    }else {
      key_need_time = "need_time";
    }
    if (_value[key_need_time] != null) {
      this.__isset.need_time = true;
      Need_time = (int)_value[key_need_time];
    }
    string key_need_vip_level = null;
    if (use_schema) {
      key_need_vip_level = "11";
    }else {
      key_need_vip_level = "need_vip_level";
    }
    if (_value[key_need_vip_level] != null) {
      this.__isset.need_vip_level = true;
      Need_vip_level = (int)_value[key_need_vip_level];
    }
    string key_time = null;
    if (use_schema) {
      key_time = "12";
    }else {
      key_time = "time";
    }
    if (_value[key_time] != null) {
      this.__isset.time = true;
      Time = (int)_value[key_time];
    }
    string key_type_research = null;
    if (use_schema) {
      key_type_research = "13";
    }else {
      key_type_research = "type_research";
    }
    if (_value[key_type_research] != null) {
      this.__isset.type_research = true;
      Type_research = (string)_value[key_type_research];
    }
    string key__id = null;
    if (use_schema) {
      key__id = "14";
    }else {
      key__id = "_id";
    }
    if (_value[key__id] != null) {
      this.__isset._id = true;
      _id = (string)_value[key__id];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker that Write emits last. Fields may arrive in any order and
  /// are matched by ID; an ID with an unexpected wire type, or one not known here, is skipped whole
  /// with TProtocolUtil.Skip so the stream stays aligned for the next field.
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
          if (field.Type == TType.Bool) {
            // Assigning through the property raises the presence flag, so a field read from the
            // wire will be sent again by Write.
            Can_research = iprot.ReadBool();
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
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Bool) {
            Is_max = iprot.ReadBool();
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
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Need_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Need_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Need_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Need_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Need_vip_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.String) {
            Type_research = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.String) {
            _id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 14 are consumed and dropped, so a message carrying extra fields can
        // still be read.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, matched or skipped, keeping each ReadFieldBegin
      // paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes flagged fields in ID order, then a Stop marker. One TField instance is reused, its
  /// Name, Type and ID overwritten before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgResearch");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Bool and int fields need only their flag, so a flagged false or 0 is still written; the
    // string fields below also require a non-null value.
    if (__isset.can_research) {
      field.Name = "can_research";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Can_research);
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
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_max) {
      field.Name = "is_max";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_max);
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
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_food) {
      field.Name = "need_food";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_food);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_gold) {
      field.Name = "need_gold";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_level) {
      field.Name = "need_level";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_level);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_time) {
      field.Name = "need_time";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_vip_level) {
      field.Name = "need_vip_level";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_vip_level);
      oprot.WriteFieldEnd();
    }
    if (__isset.time) {
      field.Name = "time";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Time);
      oprot.WriteFieldEnd();
    }
    if (Type_research != null && __isset.type_research) {
      field.Name = "type_research";
      field.Type = TType.String;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_research);
      oprot.WriteFieldEnd();
    }
    if (_id != null && __isset._id) {
      field.Name = "_id";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(_id);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the field loop in Read(TProtocol); without it a reader would
    // keep consuming the stream as further fields.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whether or not its flag is set, so unset numbers show as 0 and a null
  /// string adds nothing after its label; a new instance begins "MsgResearch(Can_research:
  /// False,Desc: ,Hero_id: ,".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgResearch(");
    __sb.Append("Can_research: ");
    __sb.Append(Can_research);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Is_max: ");
    __sb.Append(Is_max);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Need_food: ");
    __sb.Append(Need_food);
    __sb.Append(",Need_gold: ");
    __sb.Append(Need_gold);
    __sb.Append(",Need_level: ");
    __sb.Append(Need_level);
    __sb.Append(",Need_time: ");
    __sb.Append(Need_time);
    __sb.Append(",Need_vip_level: ");
    __sb.Append(Need_vip_level);
    __sb.Append(",Time: ");
    __sb.Append(Time);
    __sb.Append(",Type_research: ");
    __sb.Append(Type_research);
    __sb.Append(",_id: ");
    __sb.Append(_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
