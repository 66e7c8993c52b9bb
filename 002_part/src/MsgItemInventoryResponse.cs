using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgItemInventoryResponse : TBase
{
  private List<MsgEquipBag> _bags;
  private List<MsgGem> _gems;
  private List<MsgItem> _items;

  public MsgItemInventoryResponse() {
  }

  public List<MsgEquipBag> Bags
  {
    get
    {
      return _bags;
    }
    set
    {
      __isset.bags = true;
      this._bags = value;
    }
  }

  public List<MsgGem> Gems
  {
    get
    {
      return _gems;
    }
    set
    {
      __isset.gems = true;
      this._gems = value;
    }
  }

  public List<MsgItem> Items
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool bags;
    public bool gems;
    public bool items;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_bags = null;
    if (use_schema) {
      key_bags = "1";
    }else {
      key_bags = "bags";
    }
    if (_value[key_bags] != null) {
      this.__isset.bags = true;
      Bags = new List<MsgEquipBag>();
      JsonData _list1 = _value[key_bags];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgEquipBag _elem3;
        _elem3 = new MsgEquipBag();
        _elem3.Read(_list1[_i2], use_schema);
        Bags.Add(_elem3);
      }
    }
    string key_gems = null;
    if (use_schema) {
      key_gems = "2";
    }else {
      key_gems = "gems";
    }
    if (_value[key_gems] != null) {
      this.__isset.gems = true;
      Gems = new List<MsgGem>();
      JsonData _list4 = _value[key_gems];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgGem _elem6;
        _elem6 = new MsgGem();
        _elem6.Read(_list4[_i5], use_schema);
        Gems.Add(_elem6);
      }
    }
    string key_items = null;
    if (use_schema) {
      key_items = "3";
    }else {
      key_items = "items";
    }
    if (_value[key_items] != null) {
      this.__isset.items = true;
      Items = new List<MsgItem>();
      JsonData _list7 = _value[key_items];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgItem _elem9;
        _elem9 = new MsgItem();
        _elem9.Read(_list7[_i8], use_schema);
        Items.Add(_elem9);
      }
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
          if (field.Type == TType.List) {
            {
              Bags = new List<MsgEquipBag>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgEquipBag _elem12;
                _elem12 = new MsgEquipBag();
                _elem12.Read(iprot);
                Bags.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Gems = new List<MsgGem>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgGem _elem15;
                _elem15 = new MsgGem();
                _elem15.Read(iprot);
                Gems.Add(_elem15);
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
              Items = new List<MsgItem>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgItem _elem18;
                _elem18 = new MsgItem();
                _elem18.Read(iprot);
                Items.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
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
    TStruct struc = new TStruct("MsgItemInventoryResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Bags != null && __isset.bags) {
      field.Name = "bags";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Bags.Count));
        foreach (MsgEquipBag _iter19 in Bags)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Gems != null && __isset.gems) {
      field.Name = "gems";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Gems.Count));
        foreach (MsgGem _iter20 in Gems)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Items != null && __isset.items) {
      field.Name = "items";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (MsgItem _iter21 in Items)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemInventoryResponse(");
    __sb.Append("Bags: ");
    __sb.Append(Bags);
    __sb.Append(",Gems: ");
    __sb.Append(Gems);
    __sb.Append(",Items: ");
    __sb.Append(Items);
    __sb.Append(")");
    return __sb.ToString();
  }

}
