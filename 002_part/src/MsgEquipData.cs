/*
 * Carries an equipment description (grade, uniqueness flag, a nested MsgStat, a name, a list of
 * option description strings and two type strings) and converts it to and from a LitJson tree or a
 * Thrift protocol stream. Setters record presence in __isset, and both Read methods assign through
 * those setters. Write emits only fields that are marked and, for reference types, non-null. The
 * nested MsgStat is handled by its own Read and Write, which receive the same use_schema flag or
 * protocol. The string list is copied element by element in both directions.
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
public class MsgEquipData : TBase
{
  private string _grade;
  private bool _is_unique;
  private MsgStat _max_stat;
  private string _name;
  private List<string> _option_desces;
  private string _type_equip;
  private string _type_equip_slot;

  public MsgEquipData() {
  }

  public string Grade
  {
    get
    {
      return _grade;
    }
    set
    {
      __isset.grade = true;
      this._grade = value;
    }
  }

  public bool Is_unique
  {
    get
    {
      return _is_unique;
    }
    set
    {
      __isset.is_unique = true;
      this._is_unique = value;
    }
  }

  public MsgStat Max_stat
  {
    get
    {
      return _max_stat;
    }
    set
    {
      __isset.max_stat = true;
      this._max_stat = value;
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

  public List<string> Option_desces
  {
    get
    {
      return _option_desces;
    }
    set
    {
      __isset.option_desces = true;
      this._option_desces = value;
    }
  }

  public string Type_equip
  {
    get
    {
      return _type_equip;
    }
    set
    {
      __isset.type_equip = true;
      this._type_equip = value;
    }
  }

  public string Type_equip_slot
  {
    get
    {
      return _type_equip_slot;
    }
    set
    {
      __isset.type_equip_slot = true;
      this._type_equip_slot = value;
    }
  }

  /// <summary>
  /// One flag per field, in declaration order; Write consults these, ToString does not.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool grade;
    public bool is_unique;
    public bool max_stat;
    public bool name;
    public bool option_desces;
    public bool type_equip;
    public bool type_equip_slot;
  }

  /// <summary>
  /// Keys are the field numbers "1" to "7" when use_schema is true, matching the IDs in Write,
  /// otherwise the snake_case field names. Missing or null entries leave the corresponding property
  /// and flag untouched. As a result, calling Read on an object that already holds data merges the
  /// input into it rather than replacing it.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_grade = null;
    if (use_schema) {
      key_grade = "1";
    }else {
      key_grade = "grade";
    }
    if (_value[key_grade] != null) {
      this.__isset.grade = true;
      Grade = (string)_value[key_grade];
    }
    string key_is_unique = null;
    if (use_schema) {
      key_is_unique = "2";
    }else {
      key_is_unique = "is_unique";
    }
    if (_value[key_is_unique] != null) {
      this.__isset.is_unique = true;
      Is_unique = (bool)_value[key_is_unique];
    }
    string key_max_stat = null;
    if (use_schema) {
      key_max_stat = "3";
    }else {
      key_max_stat = "max_stat";
    }
    if (_value[key_max_stat] != null) {
      this.__isset.max_stat = true;
      // A fresh MsgStat replaces any previous one before it is filled from the sub-object.
      // use_schema is passed down so the nested keys follow the same numbering choice.
      Max_stat = new MsgStat();
      Max_stat.Read(_value[key_max_stat], use_schema);
    }
    string key_name = null;
    if (use_schema) {
      key_name = "4";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_option_desces = null;
    if (use_schema) {
      key_option_desces = "5";
    }else {
      key_option_desces = "option_desces";
    }
    if (_value[key_option_desces] != null) {
      this.__isset.option_desces = true;
      // A new list is built on each read rather than appended to. A JSON array ["a","b"] yields
      // Option_desces with exactly two items. An empty array yields an empty but non-null list,
      // which Write still emits as a zero-length list.
      Option_desces = new List<string>();
      JsonData _list1 = _value[key_option_desces];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Option_desces.Add(_elem3);
      }
    }
    string key_type_equip = null;
    if (use_schema) {
      key_type_equip = "6";
    }else {
      key_type_equip = "type_equip";
    }
    if (_value[key_type_equip] != null) {
      this.__isset.type_equip = true;
      Type_equip = (string)_value[key_type_equip];
    }
    string key_type_equip_slot = null;
    if (use_schema) {
      key_type_equip_slot = "7";
    }else {
      key_type_equip_slot = "type_equip_slot";
    }
    if (_value[key_type_equip_slot] != null) {
      this.__isset.type_equip_slot = true;
      Type_equip_slot = (string)_value[key_type_equip_slot];
    }
  }

  /// <summary>
  /// Loops over fields until TType.Stop. Each recognised ID is accepted only with its expected wire
  /// type; otherwise TProtocolUtil.Skip consumes the value so the next ReadFieldBegin starts at a
  /// field boundary.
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
            Grade = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Is_unique = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Max_stat = new MsgStat();
            Max_stat.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              // ReadListBegin supplies the element count, and exactly that many strings are read
              // into a new list. ReadListEnd then closes the container before ReadFieldEnd.
              Option_desces = new List<string>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
                Option_desces.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Type_equip = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Type_equip_slot = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every field, including skipped ones, so each ReadFieldBegin is paired with its
      // end.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgEquipData");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Grade != null && __isset.grade) {
      field.Name = "grade";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Grade);
      oprot.WriteFieldEnd();
    }
    // Is_unique is a value type, so only its flag is checked; a false value that was assigned is
    // still written.
    if (__isset.is_unique) {
      field.Name = "is_unique";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_unique);
      oprot.WriteFieldEnd();
    }
    // The nested struct is written between the field header and WriteFieldEnd. A Max_stat assigned
    // null is marked set but omitted.
    if (Max_stat != null && __isset.max_stat) {
      field.Name = "max_stat";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Max_stat.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Option_desces != null && __isset.option_desces) {
      field.Name = "option_desces";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares string elements and the current Count, then each element
        // follows in list order. Read relies on that count to know how many strings to consume.
        oprot.WriteListBegin(new TList(TType.String, Option_desces.Count));
        foreach (string _iter7 in Option_desces)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Type_equip != null && __isset.type_equip) {
      field.Name = "type_equip";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_equip);
      oprot.WriteFieldEnd();
    }
    if (Type_equip_slot != null && __isset.type_equip_slot) {
      field.Name = "type_equip_slot";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_equip_slot);
      oprot.WriteFieldEnd();
    }
    // Stop marker that ends the field sequence; Read's loop breaks on it.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgEquipData(");
    __sb.Append("Grade: ");
    __sb.Append(Grade);
    __sb.Append(",Is_unique: ");
    __sb.Append(Is_unique);
    __sb.Append(",Max_stat: ");
    __sb.Append(Max_stat);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Option_desces: ");
    // Appends the list object itself, which for List<string> gives its type name rather than the
    // items. Max_stat is printed through MsgStat's own ToString.
    __sb.Append(Option_desces);
    __sb.Append(",Type_equip: ");
    __sb.Append(Type_equip);
    __sb.Append(",Type_equip_slot: ");
    __sb.Append(Type_equip_slot);
    __sb.Append(")");
    return __sb.ToString();
  }

}
