/*
 * Holds a six-field record with a nested list of MsgPackPopupItem, and maps it to and from LitJson
 * trees, Thrift protocols and a debug string. Each setter raises its __isset flag, and both Read
 * overloads go through the setters. The list branches build a new List whose elements read
 * themselves in the same JSON key style or from the same protocol. Write emits flagged fields by
 * ascending ID, with strings and the list also required to be non-null. It ends with a stop field,
 * which ends the binary Read loop.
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
public class MsgPackPopup : TBase
{
  private string _condition;
  private int _cool_time;
  private string _hud_package_group;
  private string _id;
  /// <summary>
  /// Elements are read and written by MsgPackPopupItem itself; this class only frames the list.
  /// </summary>
  private List<MsgPackPopupItem> _items;
  private string _name;

  public MsgPackPopup() {
  }

  public string Condition
  {
    get
    {
      return _condition;
    }
    set
    {
      __isset.condition = true;
      this._condition = value;
    }
  }

  public int Cool_time
  {
    get
    {
      return _cool_time;
    }
    set
    {
      __isset.cool_time = true;
      this._cool_time = value;
    }
  }

  public string Hud_package_group
  {
    get
    {
      return _hud_package_group;
    }
    set
    {
      __isset.hud_package_group = true;
      this._hud_package_group = value;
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

  public List<MsgPackPopupItem> Items
  {
    get
    {
      return _items;
    }
    set
    {
      __isset.items = true;
      this._items = value;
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
  /// The public flags drive Write, and a caller may clear one to omit an assigned field.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool condition;
    public bool cool_time;
    public bool hud_package_group;
    public bool id;
    public bool items;
    public bool name;
  }

  /// <summary>
  /// With use_schema the keys are "1" to "6", in the order condition, cool_time, hud_package_group,
  /// id, items, name. Otherwise the field names are used.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_condition = null;
    if (use_schema) {
      key_condition = "1";
    }else {
      key_condition = "condition";
    }
    if (_value[key_condition] != null) {
      this.__isset.condition = true;
      Condition = (string)_value[key_condition];
    }
    string key_cool_time = null;
    if (use_schema) {
      key_cool_time = "2";
    }else {
      key_cool_time = "cool_time";
    }
    // Cool_time is the only int here and relies on LitJson's (int) conversion, so its node must
    // hold an integer.
    if (_value[key_cool_time] != null) {
      this.__isset.cool_time = true;
      Cool_time = (int)_value[key_cool_time];
    }
    string key_hud_package_group = null;
    if (use_schema) {
      key_hud_package_group = "3";
    }else {
      key_hud_package_group = "hud_package_group";
    }
    if (_value[key_hud_package_group] != null) {
      this.__isset.hud_package_group = true;
      Hud_package_group = (string)_value[key_hud_package_group];
    }
    string key_id = null;
    if (use_schema) {
      key_id = "4";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_items = null;
    if (use_schema) {
      key_items = "5";
    }else {
      key_items = "items";
    }
    // A present items node replaces Items with a new list built in array order. An empty array
    // gives a flagged, empty list.
    if (_value[key_items] != null) {
      this.__isset.items = true;
      Items = new List<MsgPackPopupItem>();
      JsonData _list1 = _value[key_items];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgPackPopupItem _elem3;
        _elem3 = new MsgPackPopupItem();
        // Nested items get the same use_schema, so a numeric-keyed popup must contain
        // numeric-keyed items.
        _elem3.Read(_list1[_i2], use_schema);
        Items.Add(_elem3);
      }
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
  }

  /// <summary>
  /// Fields may arrive in any order. Each is matched by ID and type, and only fields found in the
  /// stream change.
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
            Condition = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Cool_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Hud_package_group = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              // The count in the list header drives the loop. For example, a header of 2 reads
              // exactly two nested structs before ReadListEnd.
              Items = new List<MsgPackPopupItem>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgPackPopupItem _elem6;
                _elem6 = new MsgPackPopupItem();
                _elem6.Read(iprot);
                Items.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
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
        // Unknown IDs are skipped, so input with more fields than this class still reads.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Required after every field, so the next ReadFieldBegin starts at a field header.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPackPopup");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Condition != null && __isset.condition) {
      field.Name = "condition";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Condition);
      oprot.WriteFieldEnd();
    }
    // Cool_time is written on its flag alone. An explicit 0 is sent, while a value that was never
    // touched is not.
    if (__isset.cool_time) {
      field.Name = "cool_time";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Cool_time);
      oprot.WriteFieldEnd();
    }
    if (Hud_package_group != null && __isset.hud_package_group) {
      field.Name = "hud_package_group";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hud_package_group);
      oprot.WriteFieldEnd();
    }
    // Id is ID 4 here. The binary order follows the IDs, and the IDs also fix the JSON keys under
    // use_schema.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Items != null && __isset.items) {
      field.Name = "items";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        // The header records Struct as the element type along with the current Items.Count, and
        // the elements follow in list order.
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (MsgPackPopupItem _iter7 in Items)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Fields print regardless of their flags. Null strings add nothing, Cool_time shows 0 when
  /// unset, and Items prints List's type name, not its elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPackPopup(");
    __sb.Append("Condition: ");
    __sb.Append(Condition);
    __sb.Append(",Cool_time: ");
    __sb.Append(Cool_time);
    __sb.Append(",Hud_package_group: ");
    __sb.Append(Hud_package_group);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Items: ");
    __sb.Append(Items);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(")");
    return __sb.ToString();
  }

}
