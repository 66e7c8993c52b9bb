/*
 * Describes an item with ten fields: integers for counts, price, level and ordering, two booleans,
 * and text for name, description and type. It converts to and from JSON and a Thrift protocol
 * stream like the other message classes. Setters raise per-field flags in __isset, Write emits
 * only flagged fields, and both Read overloads assign through the setters. Field IDs run from 1 to
 * 10 in declaration order, and the same numbers as strings are the JSON keys under use_schema, so
 * renumbering a field means changing Read, Write and the JSON reader together.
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
public class MsgItem : TBase
{
  private int _count;
  private string _desc;
  private bool _is_new;
  private bool _is_useable;
  private int _is_useable_lv;
  private string _name;
  private int _sell_price;
  private int _showing_order;
  private string _type;
  private string _type_effect;

  /// <summary>
  /// Leaves every field at its default and every flag false.
  /// </summary>
  public MsgItem() {
  }

  public int Count
  {
    get
    {
      return _count;
    }
    set
    {
      // Every setter raises its flag, so assigning 0 or false still makes Write emit the field.
      __isset.count = true;
      this._count = value;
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

  /// <summary>
  /// Booleans have no null state, so for Is_new and Is_useable the flag alone tells a set false
  /// from an unset one.
  /// </summary>
  public bool Is_new
  {
    get
    {
      return _is_new;
    }
    set
    {
      __isset.is_new = true;
      this._is_new = value;
    }
  }

  public bool Is_useable
  {
    get
    {
      return _is_useable;
    }
    set
    {
      __isset.is_useable = true;
      this._is_useable = value;
    }
  }

  public int Is_useable_lv
  {
    get
    {
      return _is_useable_lv;
    }
    set
    {
      __isset.is_useable_lv = true;
      this._is_useable_lv = value;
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

  public int Sell_price
  {
    get
    {
      return _sell_price;
    }
    set
    {
      __isset.sell_price = true;
      this._sell_price = value;
    }
  }

  public int Showing_order
  {
    get
    {
      return _showing_order;
    }
    set
    {
      __isset.showing_order = true;
      this._showing_order = value;
    }
  }

  public string Type
  {
    get
    {
      return _type;
    }
    set
    {
      __isset.type = true;
      this._type = value;
    }
  }

  public string Type_effect
  {
    get
    {
      return _type_effect;
    }
    set
    {
      __isset.type_effect = true;
      this._type_effect = value;
    }
  }

  /// <summary>
  /// One flag per field; a new MsgItem has all ten false and writes an empty struct until
  /// properties are assigned.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool count;
    public bool desc;
    public bool is_new;
    public bool is_useable;
    public bool is_useable_lv;
    public bool name;
    public bool sell_price;
    public bool showing_order;
    public bool type;
    public bool type_effect;
  }

  /// <summary>
  /// Looks up each of the ten keys in turn; a key whose value is null leaves that property and its
  /// flag as they were. The casts expect the JSON value to have the property's type already, for
  /// example a JSON boolean for is_new rather than 0 or 1.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_count = null;
    if (use_schema) {
      key_count = "1";
    }else {
      key_count = "count";
    }
    if (_value[key_count] != null) {
      this.__isset.count = true;
      Count = (int)_value[key_count];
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
    string key_is_new = null;
    if (use_schema) {
      key_is_new = "3";
    }else {
      key_is_new = "is_new";
    }
    if (_value[key_is_new] != null) {
      this.__isset.is_new = true;
      Is_new = (bool)_value[key_is_new];
    }
    string key_is_useable = null;
    if (use_schema) {
      key_is_useable = "4";
    }else {
      key_is_useable = "is_useable";
    }
    if (_value[key_is_useable] != null) {
      this.__isset.is_useable = true;
      Is_useable = (bool)_value[key_is_useable];
    }
    string key_is_useable_lv = null;
    if (use_schema) {
      key_is_useable_lv = "5";
    }else {
      key_is_useable_lv = "is_useable_lv";
    }
    if (_value[key_is_useable_lv] != null) {
      this.__isset.is_useable_lv = true;
      Is_useable_lv = (int)_value[key_is_useable_lv];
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
    string key_sell_price = null;
    if (use_schema) {
      key_sell_price = "7";
    }else {
      key_sell_price = "sell_price";
    }
    if (_value[key_sell_price] != null) {
      this.__isset.sell_price = true;
      Sell_price = (int)_value[key_sell_price];
    }
    string key_showing_order = null;
    if (use_schema) {
      key_showing_order = "8";
    }else {
      key_showing_order = "showing_order";
    }
    if (_value[key_showing_order] != null) {
      this.__isset.showing_order = true;
      Showing_order = (int)_value[key_showing_order];
    }
    string key_type = null;
    if (use_schema) {
      key_type = "9";
    }else {
      key_type = "type";
    }
    if (_value[key_type] != null) {
      this.__isset.type = true;
      Type = (string)_value[key_type];
    }
    string key_type_effect = null;
    if (use_schema) {
      // The tenth field's numeric key has two digits, "10".
      key_type_effect = "10";
    }else {
      key_type_effect = "type_effect";
    }
    if (_value[key_type_effect] != null) {
      this.__isset.type_effect = true;
      Type_effect = (string)_value[key_type_effect];
    }
  }

  /// <summary>
  /// Dispatches on field ID and checks the wire type. For example, field 3 sent as I32 instead of
  /// Bool is skipped, and Is_new keeps its previous value and flag. Unknown IDs are skipped too,
  /// and no field is cleared before reading.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // A Stop field ends the struct and carries no ID or value.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Count = iprot.ReadI32();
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
          if (field.Type == TType.Bool) {
            Is_new = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Bool) {
            Is_useable = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Is_useable_lv = iprot.ReadI32();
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
            Sell_price = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Showing_order = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Type_effect = iprot.ReadString();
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgItem");
    oprot.WriteStructBegin(struc);
    // Reused for every field; each block overwrites its name, type and ID before WriteFieldBegin.
    TField field = new TField();
    // Integer and boolean fields are guarded only by their flags.
    if (__isset.count) {
      field.Name = "count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Count);
      oprot.WriteFieldEnd();
    }
    // String fields also need a non-null value, so a flagged null Desc is left out of the output.
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_new) {
      field.Name = "is_new";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_new);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_useable) {
      field.Name = "is_useable";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_useable);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_useable_lv) {
      field.Name = "is_useable_lv";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Is_useable_lv);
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
    if (__isset.sell_price) {
      field.Name = "sell_price";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Sell_price);
      oprot.WriteFieldEnd();
    }
    if (__isset.showing_order) {
      field.Name = "showing_order";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Showing_order);
      oprot.WriteFieldEnd();
    }
    // Type and Type_effect follow the same non-null rule, so a caller that wants an empty value on
    // the wire must assign an empty string, not null.
    if (Type != null && __isset.type) {
      field.Name = "type";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type);
      oprot.WriteFieldEnd();
    }
    if (Type_effect != null && __isset.type_effect) {
      field.Name = "type_effect";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_effect);
      oprot.WriteFieldEnd();
    }
    // Closes the field list with the Stop marker that Read's loop breaks on.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists all ten fields regardless of flags; null strings append nothing and booleans print as
  /// True or False, as in Is_new: False.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItem(");
    __sb.Append("Count: ");
    __sb.Append(Count);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Is_new: ");
    __sb.Append(Is_new);
    __sb.Append(",Is_useable: ");
    __sb.Append(Is_useable);
    __sb.Append(",Is_useable_lv: ");
    __sb.Append(Is_useable_lv);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Sell_price: ");
    __sb.Append(Sell_price);
    __sb.Append(",Showing_order: ");
    __sb.Append(Showing_order);
    __sb.Append(",Type: ");
    __sb.Append(Type);
    __sb.Append(",Type_effect: ");
    __sb.Append(Type_effect);
    __sb.Append(")");
    return __sb.ToString();
  }

}
