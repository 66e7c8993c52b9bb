/*
 * Carries nine fields under Thrift field IDs 1 to 9: strings Desc, Desc_next, Id and Name, ints
 * Level, Level_max and Need_legion_lv, a list of MsgCost structs, and a string Type_skill.
 * Read(JsonData) fills them from a LitJson object keyed by ID strings or field names.
 * Read(TProtocol) fills them from a Thrift stream in any field order, and Write emits them in
 * ascending ID order. Each setter marks its __isset flag. Write checks the flag for every field
 * and also requires a non-null value for the strings and the list, while the three ints go out
 * whenever flagged. The cost list is decoded and encoded element by element through MsgCost.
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
public class MsgLegionSkill : TBase
{
  private string _desc;
  private string _desc_next;
  private string _id;
  /// <summary>
  /// Level, Level_max and Need_legion_lv are plain ints, so 0 is both their default and a valid
  /// assigned value; only __isset tells the two apart.
  /// </summary>
  private int _level;
  private int _level_max;
  private string _name;
  private int _need_legion_lv;
  private List<MsgCost> _next_costs;
  private string _type_skill;

  public MsgLegionSkill() {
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

  public int Level_max
  {
    get
    {
      return _level_max;
    }
    set
    {
      __isset.level_max = true;
      this._level_max = value;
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

  public int Need_legion_lv
  {
    get
    {
      return _need_legion_lv;
    }
    set
    {
      __isset.need_legion_lv = true;
      this._need_legion_lv = value;
    }
  }

  public List<MsgCost> Next_costs
  {
    get
    {
      return _next_costs;
    }
    set
    {
      __isset.next_costs = true;
      this._next_costs = value;
    }
  }

  public string Type_skill
  {
    get
    {
      return _type_skill;
    }
    set
    {
      __isset.type_skill = true;
      this._type_skill = value;
    }
  }

  /// <summary>
  /// One flag per field, set by each property setter. Write reads these flags to choose which
  /// fields to send.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool desc;
    public bool desc_next;
    public bool id;
    public bool level;
    public bool level_max;
    public bool name;
    public bool need_legion_lv;
    public bool next_costs;
    public bool type_skill;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_desc = null;
    // Every field repeats this pattern. With use_schema the key is the field ID as a string, so
    // Desc uses "1" and Type_skill uses "9"; without it the key is the field name.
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
    string key_level = null;
    if (use_schema) {
      key_level = "4";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      // Uses LitJson's explicit int conversion, so the JSON value must hold an int; for example
      // {"4":2} with use_schema true sets Level to 2.
      Level = (int)_value[key_level];
    }
    string key_level_max = null;
    if (use_schema) {
      key_level_max = "5";
    }else {
      key_level_max = "level_max";
    }
    if (_value[key_level_max] != null) {
      this.__isset.level_max = true;
      Level_max = (int)_value[key_level_max];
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
    string key_need_legion_lv = null;
    if (use_schema) {
      key_need_legion_lv = "7";
    }else {
      key_need_legion_lv = "need_legion_lv";
    }
    if (_value[key_need_legion_lv] != null) {
      this.__isset.need_legion_lv = true;
      Need_legion_lv = (int)_value[key_need_legion_lv];
    }
    string key_next_costs = null;
    if (use_schema) {
      key_next_costs = "8";
    }else {
      key_next_costs = "next_costs";
    }
    // A fresh list is built on each read. For example, a two-element next_costs array gives two
    // MsgCost objects, each read with the same use_schema setting.
    if (_value[key_next_costs] != null) {
      this.__isset.next_costs = true;
      Next_costs = new List<MsgCost>();
      JsonData _list1 = _value[key_next_costs];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgCost _elem3;
        _elem3 = new MsgCost();
        _elem3.Read(_list1[_i2], use_schema);
        Next_costs.Add(_elem3);
      }
    }
    string key_type_skill = null;
    if (use_schema) {
      key_type_skill = "9";
    }else {
      key_type_skill = "type_skill";
    }
    if (_value[key_type_skill] != null) {
      this.__isset.type_skill = true;
      Type_skill = (string)_value[key_type_skill];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      // Each case accepts its field only with the expected wire type: String for 1, 2, 3, 6 and 9,
      // I32 for 4, 5 and 7, and List for 8. A mismatch or an unknown ID is skipped, so the next
      // ReadFieldBegin starts at a field boundary.
      switch (field.ID)
      {
        case 1:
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
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Level_max = iprot.ReadI32();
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
            Need_legion_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              Next_costs = new List<MsgCost>();
              TList _list4 = iprot.ReadListBegin();
              // The loop runs for the count in the list header. A count of 0 leaves Next_costs as
              // a new empty list that is still marked set.
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgCost _elem6;
                _elem6 = new MsgCost();
                _elem6.Read(iprot);
                Next_costs.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Type_skill = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd closes every field, including skipped ones, which keeps begin and end calls
      // paired for the protocol.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionSkill");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field; its Name, Type and ID are overwritten before each
    // WriteFieldBegin.
    TField field = new TField();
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
    // Ints need only their flag, so a Level assigned 0 is still written as 0, while a Level never
    // assigned is left out.
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.level_max) {
      field.Name = "level_max";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level_max);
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
    if (__isset.need_legion_lv) {
      field.Name = "need_legion_lv";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_legion_lv);
      oprot.WriteFieldEnd();
    }
    if (Next_costs != null && __isset.next_costs) {
      field.Name = "next_costs";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        // For two costs this writes a Struct list header with count 2, then each MsgCost's own
        // struct encoding in list order.
        oprot.WriteListBegin(new TList(TType.Struct, Next_costs.Count));
        foreach (MsgCost _iter7 in Next_costs)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Type_skill != null && __isset.type_skill) {
      field.Name = "type_skill";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_skill);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the field sequence; Read(TProtocol) loops until it sees this Stop type.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionSkill(");
    __sb.Append("Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Desc_next: ");
    __sb.Append(Desc_next);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Level: ");
    // Unset ints print as 0 here. Next_costs prints as its list type rather than its elements, and
    // null strings add nothing.
    __sb.Append(Level);
    __sb.Append(",Level_max: ");
    __sb.Append(Level_max);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Need_legion_lv: ");
    __sb.Append(Need_legion_lv);
    __sb.Append(",Next_costs: ");
    __sb.Append(Next_costs);
    __sb.Append(",Type_skill: ");
    __sb.Append(Type_skill);
    __sb.Append(")");
    return __sb.ToString();
  }

}
