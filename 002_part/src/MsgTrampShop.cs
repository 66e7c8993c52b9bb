/*
 * Holds a shop listing and converts it to and from a LitJson tree or a Thrift protocol stream. It
 * has an int Expires_in, two item lists of different element types and a Name. Items (ID 2) hold
 * MsgTrampShopItem entries and Key_items (ID 3) hold MsgShopItem entries. Each element reads and
 * writes itself, while this class frames the lists. Property setters raise the __isset flags that
 * Write checks, so only assigned or read fields go out.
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
public class MsgTrampShop : TBase
{
  /// <summary>
  /// Expires_in is an int with no null state, so its flag alone decides whether it is written;
  /// unset, its getter returns 0.
  /// </summary>
  private int _expires_in;
  private List<MsgTrampShopItem> _items;
  private List<MsgShopItem> _key_items;
  private string _name;

  public MsgTrampShop() {
  }

  public int Expires_in
  {
    get
    {
      return _expires_in;
    }
    set
    {
      __isset.expires_in = true;
      this._expires_in = value;
    }
  }

  public List<MsgTrampShopItem> Items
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

  public List<MsgShopItem> Key_items
  {
    get
    {
      return _key_items;
    }
    set
    {
      __isset.key_items = true;
      this._key_items = value;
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool expires_in;
    public bool items;
    public bool key_items;
    public bool name;
  }

  /// <summary>
  /// Keys are "1" to "4" under use_schema, and the field names otherwise. On a fresh instance,
  /// {"name": "x", "expires_in": 60} sets only Name and Expires_in and leaves both lists null and
  /// unflagged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "1";
    }else {
      key_expires_in = "expires_in";
    }
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
    }
    string key_items = null;
    if (use_schema) {
      key_items = "2";
    }else {
      key_items = "items";
    }
    if (_value[key_items] != null) {
      this.__isset.items = true;
      // Each JSON element is read into its own new MsgTrampShopItem with the same use_schema
      // choice, so nested objects must use the same key style as the outer one.
      Items = new List<MsgTrampShopItem>();
      JsonData _list1 = _value[key_items];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgTrampShopItem _elem3;
        _elem3 = new MsgTrampShopItem();
        _elem3.Read(_list1[_i2], use_schema);
        Items.Add(_elem3);
      }
    }
    string key_key_items = null;
    if (use_schema) {
      key_key_items = "3";
    }else {
      key_key_items = "key_items";
    }
    if (_value[key_key_items] != null) {
      this.__isset.key_items = true;
      // Key_items is filled the same way but with MsgShopItem elements; the two lists are built
      // independently.
      Key_items = new List<MsgShopItem>();
      JsonData _list4 = _value[key_key_items];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgShopItem _elem6;
        _elem6 = new MsgShopItem();
        _elem6.Read(_list4[_i5], use_schema);
        Key_items.Add(_elem6);
      }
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
      // Cases 2 and 3 both expect lists but build different element types, so swapping their IDs
      // would misread every element.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Items = new List<MsgTrampShopItem>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgTrampShopItem _elem9;
                _elem9 = new MsgTrampShopItem();
                _elem9.Read(iprot);
                Items.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Key_items = new List<MsgShopItem>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgShopItem _elem12;
                _elem12 = new MsgShopItem();
                _elem12.Read(iprot);
                Key_items.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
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
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTrampShop");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Expires_in is written whenever its flag is set, even when its value is 0.
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    // Lists need the null test too, because Items = null still raises the flag; an empty non-null
    // list is written as a zero-count list.
    if (Items != null && __isset.items) {
      field.Name = "items";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (MsgTrampShopItem _iter13 in Items)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Key_items != null && __isset.key_items) {
      field.Name = "key_items";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Key_items.Count));
        foreach (MsgShopItem _iter14 in Key_items)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    // Expires_in shows as 0 when unset, and Items and Key_items print their list type names, not
    // their contents.
    StringBuilder __sb = new StringBuilder("MsgTrampShop(");
    __sb.Append("Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(",Items: ");
    __sb.Append(Items);
    __sb.Append(",Key_items: ");
    __sb.Append(Key_items);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(")");
    return __sb.ToString();
  }

}
