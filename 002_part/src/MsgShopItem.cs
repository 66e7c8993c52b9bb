/*
 * Holds a shop entry made of an ID string, a nested MsgItem, an integer Price and a Type_cost
 * string, and converts it to and from JSON and a Thrift protocol stream. Setters raise __isset
 * flags; both Read methods fill fields through them and hand the nested item to MsgItem's own Read
 * with the same source, while Write emits each flagged field and calls Item.Write for the nested
 * struct. IDs 1 to 4 double as JSON keys when use_schema is true.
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
public class MsgShopItem : TBase
{
  private string _id;
  private MsgItem _item;
  private int _price;
  private string _type_cost;

  public MsgShopItem() {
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

  public MsgItem Item
  {
    get
    {
      return _item;
    }
    set
    {
      __isset.item = true;
      this._item = value;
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

  public string Type_cost
  {
    get
    {
      return _type_cost;
    }
    set
    {
      __isset.type_cost = true;
      this._type_cost = value;
    }
  }

  /// <summary>
  /// Presence flags; for Price they are the only record of whether a value was supplied, since an
  /// unset int and an explicit 0 look the same.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool item;
    public bool price;
    public bool type_cost;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_id = null;
    if (use_schema) {
      key_id = "1";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_item = null;
    if (use_schema) {
      key_item = "2";
    }else {
      key_item = "item";
    }
    // A fresh MsgItem is created and filled from the nested JSON object using the same use_schema
    // choice, so nested keys must follow the same naming mode.
    if (_value[key_item] != null) {
      this.__isset.item = true;
      Item = new MsgItem();
      Item.Read(_value[key_item], use_schema);
    }
    string key_price = null;
    if (use_schema) {
      key_price = "3";
    }else {
      key_price = "price";
    }
    // LitJson's explicit int conversion expects the JSON value to hold an integer; a price given
    // as a string or fraction fails here instead of being skipped.
    if (_value[key_price] != null) {
      this.__isset.price = true;
      Price = (int)_value[key_price];
    }
    string key_type_cost = null;
    if (use_schema) {
      key_type_cost = "4";
    }else {
      key_type_cost = "type_cost";
    }
    if (_value[key_type_cost] != null) {
      this.__isset.type_cost = true;
      Type_cost = (string)_value[key_type_cost];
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
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // A struct-typed field 2 replaces Item with a new MsgItem that reads its own fields up
          // to its Stop marker before this loop continues.
          if (field.Type == TType.Struct) {
            Item = new MsgItem();
            Item.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Price = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Type_cost = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgShopItem");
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
    if (Item != null && __isset.item) {
      field.Name = "item";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Item.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Price has no null check: a flagged Price of 0 is still written, while an unflagged one is
    // omitted whatever its value.
    if (__isset.price) {
      field.Name = "price";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Price);
      oprot.WriteFieldEnd();
    }
    if (Type_cost != null && __isset.type_cost) {
      field.Name = "type_cost";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_cost);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgShopItem(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Item: ");
    // Item is appended through its ToString; a null Item adds nothing, so the output shows ",Item:
    // " followed directly by ",Price: ".
    __sb.Append(Item);
    __sb.Append(",Price: ");
    __sb.Append(Price);
    __sb.Append(",Type_cost: ");
    __sb.Append(Type_cost);
    __sb.Append(")");
    return __sb.ToString();
  }

}
