/*
 * Carries four independent lists: equipment bags (ID 1), gems (ID 2), items (ID 3) and bag unlock
 * conditions (ID 4). The JSON Read handles them in ID order, and each list present in the input is
 * rebuilt from scratch, with every element decoded by its own type's Read in the same use_schema
 * mode. The Thrift Read loops over fields in any order and dispatches on ID, accepting each only
 * with the List wire type and reading the element count from the list header. Write emits the
 * lists in ID order as lists of structs, each only when non-null and flagged. Absent lists keep
 * their earlier contents across reads.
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
public class MsgItemInventoryResponse : TBase
{
  private List<MsgEquipBag> _bags;
  private List<MsgGem> _gems;
  private List<MsgItem> _items;
  private List<MsgBagUnlock> _unlock_conditions;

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

  public List<MsgBagUnlock> Unlock_conditions
  {
    get
    {
      return _unlock_conditions;
    }
    set
    {
      __isset.unlock_conditions = true;
      this._unlock_conditions = value;
    }
  }

  /// <summary>
  /// There is one flag per list. A list that is never assigned stays null with its flag false, and
  /// is omitted from the output.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool bags;
    public bool gems;
    public bool items;
    public bool unlock_conditions;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_bags = null;
    // In schema mode the four lists are keyed "1" through "4". Otherwise they use the names bags,
    // gems, items and unlock_conditions.
    if (use_schema) {
      key_bags = "1";
    }else {
      key_bags = "bags";
    }
    if (_value[key_bags] != null) {
      this.__isset.bags = true;
      // Each element is read into a newly created MsgEquipBag. For example, a JSON array of two
      // bag objects yields Bags with two entries in array order.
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
      // The items list follows the same pattern: the old list is dropped, and each array entry
      // becomes a fresh MsgItem.
      Items = new List<MsgItem>();
      JsonData _list7 = _value[key_items];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgItem _elem9;
        _elem9 = new MsgItem();
        _elem9.Read(_list7[_i8], use_schema);
        Items.Add(_elem9);
      }
    }
    string key_unlock_conditions = null;
    if (use_schema) {
      key_unlock_conditions = "4";
    }else {
      key_unlock_conditions = "unlock_conditions";
    }
    if (_value[key_unlock_conditions] != null) {
      this.__isset.unlock_conditions = true;
      // The unlock conditions are also rebuilt element by element. An empty array gives an empty
      // but flagged list.
      Unlock_conditions = new List<MsgBagUnlock>();
      JsonData _list10 = _value[key_unlock_conditions];
      for (int _i11 = 0; _i11 < _list10.Count; _i11++) {
        MsgBagUnlock _elem12;
        _elem12 = new MsgBagUnlock();
        _elem12.Read(_list10[_i11], use_schema);
        Unlock_conditions.Add(_elem12);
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
      // Wire order is not assumed. Each list is matched by its ID, and repeating an ID replaces
      // the earlier list instead of appending to it.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              Bags = new List<MsgEquipBag>();
              // The header count fixes how many MsgEquipBag elements are read. ReadListEnd must
              // follow directly so the next field header lines up.
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgEquipBag _elem15;
                _elem15 = new MsgEquipBag();
                _elem15.Read(iprot);
                Bags.Add(_elem15);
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
              // Gems are read with the same count-driven loop, each element decoding its own
              // nested struct.
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgGem _elem18;
                _elem18 = new MsgGem();
                _elem18.Read(iprot);
                Gems.Add(_elem18);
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
              TList _list19 = iprot.ReadListBegin();
              for( int _i20 = 0; _i20 < _list19.Count; ++_i20)
              {
                MsgItem _elem21;
                _elem21 = new MsgItem();
                _elem21.Read(iprot);
                Items.Add(_elem21);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Unlock_conditions = new List<MsgBagUnlock>();
              // The unlock conditions use their own header count. Their element reads must be
              // complete before ReadListEnd.
              TList _list22 = iprot.ReadListBegin();
              for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
              {
                MsgBagUnlock _elem24;
                _elem24 = new MsgBagUnlock();
                _elem24.Read(iprot);
                Unlock_conditions.Add(_elem24);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are consumed whole by Skip, so extra fields in the message do not break
        // parsing.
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
        // Each list header records the element type Struct and the list's current count. For
        // example, five bags write (Struct, 5) and then five nested structs.
        oprot.WriteListBegin(new TList(TType.Struct, Bags.Count));
        foreach (MsgEquipBag _iter25 in Bags)
        {
          _iter25.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Each list has its own independent check. With only Gems and Items assigned, the output holds
    // fields 2 and 3 and then the stop marker.
    if (Gems != null && __isset.gems) {
      field.Name = "gems";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Gems.Count));
        foreach (MsgGem _iter26 in Gems)
        {
          _iter26.Write(oprot);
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
        foreach (MsgItem _iter27 in Items)
        {
          _iter27.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Unlock_conditions != null && __isset.unlock_conditions) {
      field.Name = "unlock_conditions";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Unlock_conditions.Count));
        foreach (MsgBagUnlock _iter28 in Unlock_conditions)
        {
          _iter28.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker is written whether or not any list was written, so a response with no lists
    // is still a valid, empty struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemInventoryResponse(");
    __sb.Append("Bags: ");
    // Each list appends only its type name, so this summary shows which lists are present but not
    // their elements.
    __sb.Append(Bags);
    __sb.Append(",Gems: ");
    __sb.Append(Gems);
    __sb.Append(",Items: ");
    __sb.Append(Items);
    __sb.Append(",Unlock_conditions: ");
    __sb.Append(Unlock_conditions);
    __sb.Append(")");
    return __sb.ToString();
  }

}
