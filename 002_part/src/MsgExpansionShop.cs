/*
 * Holds a list of MsgTrampShopItem, two integers and a nested MsgCost, and moves them between
 * LitJson, Thrift protocols and a debug string. The setters flag each field. Both Read methods
 * build a new list or new nested object and fill it element by element through each element's own
 * Read, with the same use_schema or protocol. Write emits the list as a Struct-typed list header
 * followed by each item in order.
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
public class MsgExpansionShop : TBase
{
  /// <summary>
  /// Stored by reference. The Items setter keeps the list it is given, so later changes by the
  /// caller show up in the next Write.
  /// </summary>
  private List<MsgTrampShopItem> _items;
  private int _refresh_at;
  private MsgCost _refresh_cost;
  private int _refresh_remains;

  public MsgExpansionShop() {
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

  public int Refresh_at
  {
    get
    {
      return _refresh_at;
    }
    set
    {
      __isset.refresh_at = true;
      this._refresh_at = value;
    }
  }

  public MsgCost Refresh_cost
  {
    get
    {
      return _refresh_cost;
    }
    set
    {
      __isset.refresh_cost = true;
      this._refresh_cost = value;
    }
  }

  public int Refresh_remains
  {
    get
    {
      return _refresh_remains;
    }
    set
    {
      __isset.refresh_remains = true;
      this._refresh_remains = value;
    }
  }

  /// <summary>
  /// Flags for the four properties. For Items and Refresh_cost, Write also requires a non-null
  /// value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool items;
    public bool refresh_at;
    public bool refresh_cost;
    public bool refresh_remains;
  }

  /// <summary>
  /// Keys "1" to "4" map to items, refresh_at, refresh_cost and refresh_remains in that order.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_items = null;
    if (use_schema) {
      key_items = "1";
    }else {
      key_items = "items";
    }
    if (_value[key_items] != null) {
      this.__isset.items = true;
      // A new list replaces any earlier one. An empty JSON array leaves an empty list that is
      // still flagged, so Write emits it with a count of 0. For example, an array of three objects
      // adds three items in array order.
      Items = new List<MsgTrampShopItem>();
      JsonData _list1 = _value[key_items];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgTrampShopItem _elem3;
        _elem3 = new MsgTrampShopItem();
        _elem3.Read(_list1[_i2], use_schema);
        Items.Add(_elem3);
      }
    }
    string key_refresh_at = null;
    if (use_schema) {
      key_refresh_at = "2";
    }else {
      key_refresh_at = "refresh_at";
    }
    if (_value[key_refresh_at] != null) {
      this.__isset.refresh_at = true;
      Refresh_at = (int)_value[key_refresh_at];
    }
    string key_refresh_cost = null;
    if (use_schema) {
      key_refresh_cost = "3";
    }else {
      key_refresh_cost = "refresh_cost";
    }
    if (_value[key_refresh_cost] != null) {
      this.__isset.refresh_cost = true;
      // The nested cost object is read with the same use_schema, so its keys follow the same
      // scheme.
      Refresh_cost = new MsgCost();
      Refresh_cost.Read(_value[key_refresh_cost], use_schema);
    }
    string key_refresh_remains = null;
    if (use_schema) {
      key_refresh_remains = "4";
    }else {
      key_refresh_remains = "refresh_remains";
    }
    if (_value[key_refresh_remains] != null) {
      this.__isset.refresh_remains = true;
      Refresh_remains = (int)_value[key_refresh_remains];
    }
  }

  /// <summary>
  /// Field 1 must be a List, 2 and 4 must be I32, and 3 must be a Struct. Mismatches and unknown
  /// IDs are skipped whole.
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
          if (field.Type == TType.List) {
            {
              Items = new List<MsgTrampShopItem>();
              // The list header gives the element count, and exactly that many MsgTrampShopItem
              // structs are read before ReadListEnd. A count of 0 gives an empty but flagged list.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgTrampShopItem _elem6;
                _elem6 = new MsgTrampShopItem();
                _elem6.Read(iprot);
                Items.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Refresh_at = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Refresh_cost = new MsgCost();
            Refresh_cost.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Refresh_remains = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgExpansionShop");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Items != null && __isset.items) {
      field.Name = "items";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header count is taken from Items.Count before the loop. The foreach then writes
        // exactly that many elements, which is what a reader's counted loop expects.
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (MsgTrampShopItem _iter7 in Items)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.refresh_at) {
      field.Name = "refresh_at";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Refresh_at);
      oprot.WriteFieldEnd();
    }
    // The nested cost writes its own struct header and stop marker inside this field.
    if (Refresh_cost != null && __isset.refresh_cost) {
      field.Name = "refresh_cost";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Refresh_cost.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.refresh_remains) {
      field.Name = "refresh_remains";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Refresh_remains);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Items and Refresh_cost are appended through their own ToString. For the list this gives the
  /// List type's text rather than its elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgExpansionShop(");
    __sb.Append("Items: ");
    __sb.Append(Items);
    __sb.Append(",Refresh_at: ");
    __sb.Append(Refresh_at);
    __sb.Append(",Refresh_cost: ");
    __sb.Append(Refresh_cost);
    __sb.Append(",Refresh_remains: ");
    __sb.Append(Refresh_remains);
    __sb.Append(")");
    return __sb.ToString();
  }

}
