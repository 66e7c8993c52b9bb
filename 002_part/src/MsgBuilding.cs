/*
 * Holds one building record of eighteen optional fields and moves it between three forms: a
 * LitJson tree, a Thrift protocol stream and a readable string. Each property setter raises a
 * matching flag in __isset, and Write checks those flags so only assigned fields go on the wire.
 * Read(JsonData, bool) looks fields up either by their Thrift field ID written as a decimal string
 * or by their snake_case name, chosen by use_schema. Read(TProtocol) dispatches on the numeric
 * field ID instead. The nested repair cost is handed to MsgCost's own Read and Write, and the JSON
 * reader passes use_schema down so that object is keyed the same way.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Marked serializable together with its nested Isset struct, so .NET serialization carries both
/// the values and the set flags; TBase is the Thrift interface that requires Read(TProtocol) and
/// Write(TProtocol).
/// </summary>
[Serializable]
public class MsgBuilding : TBase
{
  /// <summary>
  /// Backing fields start at the CLR defaults: null for the strings and _repair_cost, 0 for the
  /// ints and false for _is_max. The defaults alone never mark a field as set, so a fresh instance
  /// writes only the struct framing and the Stop marker.
  /// </summary>
  private string _desc_develop;
  private string _desc_next;
  private string _desc_present;
  private int _dp;
  private int _dp_for_next;
  private int _dp_pct;
  private int _durability;
  private int _durability_max;
  private bool _is_max;
  private int _level;
  private string _name;
  private int _need_food;
  private int _need_gold;
  private int _need_level;
  private int _need_time;
  private string _need_type;
  private MsgCost _repair_cost;
  private string _type_building;

  public MsgBuilding() {
  }

  /// <summary>
  /// Every setter follows the same pattern. Any assignment, including null or a value equal to the
  /// current one, raises the field's __isset flag before storing the value. Write relies on that
  /// flag, so assigning 0 to an int property is what makes a zero actually get written.
  /// </summary>
  public string Desc_develop
  {
    get
    {
      return _desc_develop;
    }
    set
    {
      __isset.desc_develop = true;
      this._desc_develop = value;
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

  public string Desc_present
  {
    get
    {
      return _desc_present;
    }
    set
    {
      __isset.desc_present = true;
      this._desc_present = value;
    }
  }

  /// <summary>
  /// Example: an instance with Dp assigned 0 writes field 4 with value 0. An instance whose Dp was
  /// never assigned omits field 4, even though Dp also reads 0.
  /// </summary>
  public int Dp
  {
    get
    {
      return _dp;
    }
    set
    {
      __isset.dp = true;
      this._dp = value;
    }
  }

  public int Dp_for_next
  {
    get
    {
      return _dp_for_next;
    }
    set
    {
      __isset.dp_for_next = true;
      this._dp_for_next = value;
    }
  }

  public int Dp_pct
  {
    get
    {
      return _dp_pct;
    }
    set
    {
      __isset.dp_pct = true;
      this._dp_pct = value;
    }
  }

  public int Durability
  {
    get
    {
      return _durability;
    }
    set
    {
      __isset.durability = true;
      this._durability = value;
    }
  }

  public int Durability_max
  {
    get
    {
      return _durability_max;
    }
    set
    {
      __isset.durability_max = true;
      this._durability_max = value;
    }
  }

  /// <summary>
  /// On the receiving side, __isset.is_max tells a transmitted false apart from an absent field,
  /// since both leave Is_max reading false.
  /// </summary>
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

  public string Need_type
  {
    get
    {
      return _need_type;
    }
    set
    {
      __isset.need_type = true;
      this._need_type = value;
    }
  }

  /// <summary>
  /// Write emits this nested object only when it is non-null and flagged, so assigning null keeps
  /// the flag raised but still sends nothing for field 17.
  /// </summary>
  public MsgCost Repair_cost
  {
    get
    {
      return _repair_cost;
    }
    set
    {
      __isset.repair_cost = true;
      this._repair_cost = value;
    }
  }

  public string Type_building
  {
    get
    {
      return _type_building;
    }
    set
    {
      __isset.type_building = true;
      this._type_building = value;
    }
  }

  /// <summary>
  /// Public presence flags, one per property. The struct's bools all start false, and a caller may
  /// clear a flag directly to leave a field out of the next Write without touching its value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool desc_develop;
    public bool desc_next;
    public bool desc_present;
    public bool dp;
    public bool dp_for_next;
    public bool dp_pct;
    public bool durability;
    public bool durability_max;
    public bool is_max;
    public bool level;
    public bool name;
    public bool need_food;
    public bool need_gold;
    public bool need_level;
    public bool need_time;
    public bool need_type;
    public bool repair_cost;
    public bool type_building;
  }

  /// <summary>
  /// Fills fields from a parsed JSON object, one key at a time in field ID order. A field whose
  /// entry is null keeps its previous value and flag, so reading into a reused instance can keep
  /// earlier data. Values are converted with LitJson's explicit casts to string, int and bool.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_desc_develop = null;
    if (use_schema) {
      // The numeric key equals the Thrift field ID used by Read(TProtocol) and Write, so keys "1"
      // to "18" map one to one onto the binary layout, from desc_develop to type_building.
      key_desc_develop = "1";
    }else {
      key_desc_develop = "desc_develop";
    }
    if (_value[key_desc_develop] != null) {
      this.__isset.desc_develop = true;
      Desc_develop = (string)_value[key_desc_develop];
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
    string key_desc_present = null;
    if (use_schema) {
      key_desc_present = "3";
    }else {
      key_desc_present = "desc_present";
    }
    if (_value[key_desc_present] != null) {
      this.__isset.desc_present = true;
      Desc_present = (string)_value[key_desc_present];
    }
    string key_dp = null;
    if (use_schema) {
      key_dp = "4";
    }else {
      key_dp = "dp";
    }
    if (_value[key_dp] != null) {
      this.__isset.dp = true;
      // Example: with use_schema false and input {"dp": 30}, key_dp is "dp" and the entry is
      // non-null, so Dp becomes 30 and __isset.dp is true. With use_schema true the same value
      // would have to sit under "4".
      Dp = (int)_value[key_dp];
    }
    string key_dp_for_next = null;
    if (use_schema) {
      key_dp_for_next = "5";
    }else {
      key_dp_for_next = "dp_for_next";
    }
    if (_value[key_dp_for_next] != null) {
      this.__isset.dp_for_next = true;
      Dp_for_next = (int)_value[key_dp_for_next];
    }
    string key_dp_pct = null;
    if (use_schema) {
      key_dp_pct = "6";
    }else {
      key_dp_pct = "dp_pct";
    }
    if (_value[key_dp_pct] != null) {
      this.__isset.dp_pct = true;
      Dp_pct = (int)_value[key_dp_pct];
    }
    string key_durability = null;
    if (use_schema) {
      key_durability = "7";
    }else {
      key_durability = "durability";
    }
    if (_value[key_durability] != null) {
      this.__isset.durability = true;
      Durability = (int)_value[key_durability];
    }
    string key_durability_max = null;
    if (use_schema) {
      key_durability_max = "8";
    }else {
      key_durability_max = "durability_max";
    }
    if (_value[key_durability_max] != null) {
      this.__isset.durability_max = true;
      Durability_max = (int)_value[key_durability_max];
    }
    string key_is_max = null;
    if (use_schema) {
      key_is_max = "9";
    }else {
      key_is_max = "is_max";
    }
    if (_value[key_is_max] != null) {
      this.__isset.is_max = true;
      Is_max = (bool)_value[key_is_max];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "10";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "11";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_need_food = null;
    if (use_schema) {
      key_need_food = "12";
    }else {
      key_need_food = "need_food";
    }
    if (_value[key_need_food] != null) {
      this.__isset.need_food = true;
      Need_food = (int)_value[key_need_food];
    }
    string key_need_gold = null;
    if (use_schema) {
      key_need_gold = "13";
    }else {
      key_need_gold = "need_gold";
    }
    if (_value[key_need_gold] != null) {
      this.__isset.need_gold = true;
      Need_gold = (int)_value[key_need_gold];
    }
    string key_need_level = null;
    if (use_schema) {
      key_need_level = "14";
    }else {
      key_need_level = "need_level";
    }
    if (_value[key_need_level] != null) {
      this.__isset.need_level = true;
      Need_level = (int)_value[key_need_level];
    }
    string key_need_time = null;
    if (use_schema) {
      key_need_time = "15";
    }else {
      key_need_time = "need_time";
    }
    if (_value[key_need_time] != null) {
      this.__isset.need_time = true;
      Need_time = (int)_value[key_need_time];
    }
    string key_need_type = null;
    if (use_schema) {
      key_need_type = "16";
    }else {
      key_need_type = "need_type";
    }
    if (_value[key_need_type] != null) {
      this.__isset.need_type = true;
      Need_type = (string)_value[key_need_type];
    }
    string key_repair_cost = null;
    if (use_schema) {
      key_repair_cost = "17";
    }else {
      key_repair_cost = "repair_cost";
    }
    if (_value[key_repair_cost] != null) {
      this.__isset.repair_cost = true;
      // A new MsgCost replaces any earlier one instead of being filled in place. Its nested JSON
      // object is read with the same use_schema, so its keys follow the same naming mode.
      Repair_cost = new MsgCost();
      Repair_cost.Read(_value[key_repair_cost], use_schema);
    }
    string key_type_building = null;
    if (use_schema) {
      key_type_building = "18";
    }else {
      key_type_building = "type_building";
    }
    if (_value[key_type_building] != null) {
      this.__isset.type_building = true;
      Type_building = (string)_value[key_type_building];
    }
  }

  /// <summary>
  /// Decodes a Thrift struct by looping over field headers until the Stop marker. Each known ID is
  /// read only if its wire type matches the expected one. A type mismatch or an unknown ID is
  /// passed to TProtocolUtil.Skip, so extra fields from a sender or a changed field type do not
  /// break decoding. Fields not present keep their earlier values and flags.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Stop is the marker Write emits through WriteFieldStop. Without this check the loop would
      // never end.
      if (field.Type == TType.Stop) { 
        break;
      }
      // Example: a header with ID 4 and type I32 sets Dp. ID 4 arriving as String is skipped,
      // which leaves Dp and its flag as they were.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Desc_develop = iprot.ReadString();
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
            Desc_present = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Dp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Dp_for_next = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Dp_pct = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Durability = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Durability_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Bool) {
            Is_max = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Need_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Need_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            Need_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            Need_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.String) {
            Need_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.Struct) {
            // As in the JSON path, a new MsgCost replaces any earlier one and reads its own fields
            // from the same stream. This loop resumes at the next outer header only after that
            // nested read returns.
            Repair_cost = new MsgCost();
            Repair_cost.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.String) {
            Type_building = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, including skipped ones, which keeps the protocol's
      // field framing balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes a Thrift struct that holds only flagged fields, in ascending ID order, then the Stop
  /// marker that Read(TProtocol) depends on. One TField instance is reused, so Name, Type and ID
  /// are all overwritten together before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgBuilding");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // String and struct fields also need a non-null value. A flagged null is left out rather than
    // passed to WriteString.
    if (Desc_develop != null && __isset.desc_develop) {
      field.Name = "desc_develop";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc_develop);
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
    if (Desc_present != null && __isset.desc_present) {
      field.Name = "desc_present";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc_present);
      oprot.WriteFieldEnd();
    }
    // Int and bool fields have no null state, so the flag alone decides whether they are written.
    if (__isset.dp) {
      field.Name = "dp";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Dp);
      oprot.WriteFieldEnd();
    }
    if (__isset.dp_for_next) {
      field.Name = "dp_for_next";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Dp_for_next);
      oprot.WriteFieldEnd();
    }
    if (__isset.dp_pct) {
      field.Name = "dp_pct";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Dp_pct);
      oprot.WriteFieldEnd();
    }
    if (__isset.durability) {
      field.Name = "durability";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Durability);
      oprot.WriteFieldEnd();
    }
    if (__isset.durability_max) {
      field.Name = "durability_max";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Durability_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_max) {
      field.Name = "is_max";
      field.Type = TType.Bool;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_food) {
      field.Name = "need_food";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_food);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_gold) {
      field.Name = "need_gold";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_level) {
      field.Name = "need_level";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_level);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_time) {
      field.Name = "need_time";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_time);
      oprot.WriteFieldEnd();
    }
    if (Need_type != null && __isset.need_type) {
      field.Name = "need_type";
      field.Type = TType.String;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Need_type);
      oprot.WriteFieldEnd();
    }
    // The nested struct is written inline, between this field's begin and end markers, by
    // MsgCost's own Write.
    if (Repair_cost != null && __isset.repair_cost) {
      field.Name = "repair_cost";
      field.Type = TType.Struct;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      Repair_cost.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Type_building != null && __isset.type_building) {
      field.Name = "type_building";
      field.Type = TType.String;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_building);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a debug string of every field in declaration order without consulting __isset, so unset
  /// ints show as 0 and unset strings add nothing after their label. A null Repair_cost likewise
  /// appends nothing; otherwise it contributes its own ToString text.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBuilding(");
    __sb.Append("Desc_develop: ");
    __sb.Append(Desc_develop);
    __sb.Append(",Desc_next: ");
    __sb.Append(Desc_next);
    __sb.Append(",Desc_present: ");
    __sb.Append(Desc_present);
    __sb.Append(",Dp: ");
    __sb.Append(Dp);
    __sb.Append(",Dp_for_next: ");
    __sb.Append(Dp_for_next);
    __sb.Append(",Dp_pct: ");
    __sb.Append(Dp_pct);
    __sb.Append(",Durability: ");
    __sb.Append(Durability);
    __sb.Append(",Durability_max: ");
    __sb.Append(Durability_max);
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
    __sb.Append(",Need_type: ");
    __sb.Append(Need_type);
    __sb.Append(",Repair_cost: ");
    __sb.Append(Repair_cost);
    __sb.Append(",Type_building: ");
    __sb.Append(Type_building);
    __sb.Append(")");
    return __sb.ToString();
  }

}
