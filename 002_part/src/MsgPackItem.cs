/*
 * Describes an item record of twelve fields, including a nested list of MsgReward entries, and
 * carries it across LitJson trees, Thrift protocols and a debug string. Setters raise per-field
 * __isset flags, and both Read overloads assign through those setters. The list branches build a
 * fresh List and hand each element to MsgReward's own Read, using the same JSON key style or the
 * same protocol. Write walks IDs 1 to 12 in order and emits flagged ints as they are. It emits
 * flagged strings or the list only when they are non-null, and ends with a stop field.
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
public class MsgPackItem : TBase
{
  private int _buy_count;
  private int _buy_limit;
  private string _desc;
  private string _icon_id;
  /// <summary>
  /// Reading and writing of the elements is left to MsgReward, so the nested format follows that
  /// class.
  /// </summary>
  private List<MsgReward> _items;
  private int _limit_lv_max;
  private int _limit_lv_min;
  private string _name;
  private int _price;
  private int _sale_expires_in;
  private int _showing_order;
  private string _type;

  public MsgPackItem() {
  }

  public int Buy_count
  {
    get
    {
      return _buy_count;
    }
    // Setting any property raises its flag, even when the new value equals the old one.
    set
    {
      __isset.buy_count = true;
      this._buy_count = value;
    }
  }

  public int Buy_limit
  {
    get
    {
      return _buy_limit;
    }
    set
    {
      __isset.buy_limit = true;
      this._buy_limit = value;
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

  public string Icon_id
  {
    get
    {
      return _icon_id;
    }
    set
    {
      __isset.icon_id = true;
      this._icon_id = value;
    }
  }

  public List<MsgReward> Items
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

  public int Limit_lv_max
  {
    get
    {
      return _limit_lv_max;
    }
    set
    {
      __isset.limit_lv_max = true;
      this._limit_lv_max = value;
    }
  }

  public int Limit_lv_min
  {
    get
    {
      return _limit_lv_min;
    }
    set
    {
      __isset.limit_lv_min = true;
      this._limit_lv_min = value;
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

  public int Price
  {
    get
    {
      return _price;
    }
    set
    {
      __isset.price = true;
      this._price = value;
    }
  }

  public int Sale_expires_in
  {
    get
    {
      return _sale_expires_in;
    }
    set
    {
      __isset.sale_expires_in = true;
      this._sale_expires_in = value;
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

  /// <summary>
  /// Write checks these flags, not the values. The getters and ToString ignore them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool buy_count;
    public bool buy_limit;
    public bool desc;
    public bool icon_id;
    public bool items;
    public bool limit_lv_max;
    public bool limit_lv_min;
    public bool name;
    public bool price;
    public bool sale_expires_in;
    public bool showing_order;
    public bool type;
  }

  /// <summary>
  /// When use_schema is true the keys are the field IDs "1" to "12" as strings; otherwise they are
  /// the field names. For instance, Sale_expires_in comes from "10" or from "sale_expires_in".
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_buy_count = null;
    if (use_schema) {
      key_buy_count = "1";
    }else {
      key_buy_count = "buy_count";
    }
    // Only keys whose lookup is non-null are applied. A partial JSON object therefore updates just
    // those fields and leaves the rest, with their flags, as they were.
    if (_value[key_buy_count] != null) {
      this.__isset.buy_count = true;
      // (int) uses LitJson's explicit conversion, so the node must hold an integer.
      Buy_count = (int)_value[key_buy_count];
    }
    string key_buy_limit = null;
    if (use_schema) {
      key_buy_limit = "2";
    }else {
      key_buy_limit = "buy_limit";
    }
    if (_value[key_buy_limit] != null) {
      this.__isset.buy_limit = true;
      Buy_limit = (int)_value[key_buy_limit];
    }
    string key_desc = null;
    if (use_schema) {
      key_desc = "3";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_icon_id = null;
    if (use_schema) {
      key_icon_id = "4";
    }else {
      key_icon_id = "icon_id";
    }
    if (_value[key_icon_id] != null) {
      this.__isset.icon_id = true;
      Icon_id = (string)_value[key_icon_id];
    }
    string key_items = null;
    if (use_schema) {
      key_items = "5";
    }else {
      key_items = "items";
    }
    // The list is replaced, not appended to. Any earlier Items are dropped and a new List is
    // filled from the JSON array in order.
    if (_value[key_items] != null) {
      this.__isset.items = true;
      Items = new List<MsgReward>();
      JsonData _list1 = _value[key_items];
      // The count comes from the JSON node, so the node under "5"/"items" is read as an array. An
      // empty array yields an empty but flagged list, which Write still emits with a count of 0.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgReward _elem3;
        _elem3 = new MsgReward();
        // use_schema is passed down, so nested MsgReward objects are keyed the same way as this
        // one.
        _elem3.Read(_list1[_i2], use_schema);
        Items.Add(_elem3);
      }
    }
    string key_limit_lv_max = null;
    if (use_schema) {
      key_limit_lv_max = "6";
    }else {
      key_limit_lv_max = "limit_lv_max";
    }
    if (_value[key_limit_lv_max] != null) {
      this.__isset.limit_lv_max = true;
      Limit_lv_max = (int)_value[key_limit_lv_max];
    }
    string key_limit_lv_min = null;
    if (use_schema) {
      key_limit_lv_min = "7";
    }else {
      key_limit_lv_min = "limit_lv_min";
    }
    if (_value[key_limit_lv_min] != null) {
      this.__isset.limit_lv_min = true;
      Limit_lv_min = (int)_value[key_limit_lv_min];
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
    string key_price = null;
    if (use_schema) {
      key_price = "9";
    }else {
      key_price = "price";
    }
    if (_value[key_price] != null) {
      this.__isset.price = true;
      Price = (int)_value[key_price];
    }
    string key_sale_expires_in = null;
    if (use_schema) {
      key_sale_expires_in = "10";
    }else {
      key_sale_expires_in = "sale_expires_in";
    }
    if (_value[key_sale_expires_in] != null) {
      this.__isset.sale_expires_in = true;
      Sale_expires_in = (int)_value[key_sale_expires_in];
    }
    string key_showing_order = null;
    if (use_schema) {
      key_showing_order = "11";
    }else {
      key_showing_order = "showing_order";
    }
    if (_value[key_showing_order] != null) {
      this.__isset.showing_order = true;
      Showing_order = (int)_value[key_showing_order];
    }
    string key_type = null;
    if (use_schema) {
      key_type = "12";
    }else {
      key_type = "type";
    }
    if (_value[key_type] != null) {
      this.__isset.type = true;
      Type = (string)_value[key_type];
    }
  }

  /// <summary>
  /// Reading overwrites only the fields present in the stream. Fields absent from it keep their
  /// earlier values and flags.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // The loop runs until Write's trailing stop field. Fields may arrive in any order because
      // each one is dispatched by ID.
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // Buy_count and the other I32 fields are taken only when the header says I32. A
          // different type under the same ID is skipped, which leaves the old value and flag.
          if (field.Type == TType.I32) {
            Buy_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Buy_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Icon_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          // Only a list header is accepted for ID 5; any other wire type is skipped whole by
          // TProtocolUtil.Skip.
          if (field.Type == TType.List) {
            {
              // A fresh list replaces the earlier Items. Its length comes from the list header,
              // and each element reads one MsgReward struct from the same protocol.
              Items = new List<MsgReward>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgReward _elem6;
                _elem6 = new MsgReward();
                _elem6.Read(iprot);
                Items.Add(_elem6);
              }
              // Pairs with ReadListBegin and must come before ReadFieldEnd, so the protocol's
              // nesting stays balanced.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Limit_lv_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Limit_lv_min = iprot.ReadI32();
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
          if (field.Type == TType.I32) {
            Price = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Sale_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Showing_order = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.String) {
            Type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 12 are skipped, so extra fields in the input are tolerated.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs for every field, read or skipped, which keeps the protocol positioned for the next
      // header.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPackItem");
    oprot.WriteStructBegin(struc);
    // A single TField is reused, and every block below resets Name, Type and ID before writing its
    // header.
    TField field = new TField();
    // Int fields are written whenever they are flagged. A Buy_count explicitly set to 0 is sent,
    // but one that was never touched is left out.
    if (__isset.buy_count) {
      field.Name = "buy_count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Buy_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.buy_limit) {
      field.Name = "buy_limit";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Buy_limit);
      oprot.WriteFieldEnd();
    }
    // String fields need both the flag and a non-null value.
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Icon_id != null && __isset.icon_id) {
      field.Name = "icon_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Icon_id);
      oprot.WriteFieldEnd();
    }
    // The list header declares element type Struct and Items.Count. For example, 3 rewards give
    // TList(Struct, 3) followed by three nested structs. A null list is skipped even when it is
    // flagged.
    if (Items != null && __isset.items) {
      field.Name = "items";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (MsgReward _iter7 in Items)
        {
          // Elements are written in list order, which is the order Read adds them back.
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // ID 6 is Limit_lv_max and ID 7 is Limit_lv_min, so the max value comes first on the wire. The
    // write order follows the IDs, not the meaning.
    if (__isset.limit_lv_max) {
      field.Name = "limit_lv_max";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Limit_lv_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.limit_lv_min) {
      field.Name = "limit_lv_min";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Limit_lv_min);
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
    if (__isset.price) {
      field.Name = "price";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Price);
      oprot.WriteFieldEnd();
    }
    if (__isset.sale_expires_in) {
      field.Name = "sale_expires_in";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Sale_expires_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.showing_order) {
      field.Name = "showing_order";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Showing_order);
      oprot.WriteFieldEnd();
    }
    if (Type != null && __isset.type) {
      field.Name = "type";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type);
      oprot.WriteFieldEnd();
    }
    // The stop field ends the struct, and it is what the binary Read loop breaks on.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// All twelve fields print whether flagged or not. Ints show 0 when unset, null strings add
  /// nothing, and Items prints through List's ToString, which gives the type name rather than the
  /// rewards.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPackItem(");
    __sb.Append("Buy_count: ");
    __sb.Append(Buy_count);
    __sb.Append(",Buy_limit: ");
    __sb.Append(Buy_limit);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Icon_id: ");
    __sb.Append(Icon_id);
    __sb.Append(",Items: ");
    __sb.Append(Items);
    __sb.Append(",Limit_lv_max: ");
    __sb.Append(Limit_lv_max);
    __sb.Append(",Limit_lv_min: ");
    __sb.Append(Limit_lv_min);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Price: ");
    __sb.Append(Price);
    __sb.Append(",Sale_expires_in: ");
    __sb.Append(Sale_expires_in);
    __sb.Append(",Showing_order: ");
    __sb.Append(Showing_order);
    __sb.Append(",Type: ");
    __sb.Append(Type);
    __sb.Append(")");
    return __sb.ToString();
  }

}
