/*
 * Carries two lists of MsgItem, under field 1 and field 2, and moves them to and from LitJson data
 * or a Thrift protocol stream. Each property setter raises the matching flag in __isset. Write
 * sends a list only when that flag is up and the list is non-null, so a list that was never
 * assigned, or was assigned null, is left off the wire. Both Read overloads build fresh lists and
 * fill each element through the matching Read method of MsgItem.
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
public class MsgItemRecoverlistResponse : TBase
{
  private List<MsgItem> _items_ap;
  private List<MsgItem> _items_morale;

  public MsgItemRecoverlistResponse() {
  }

  public List<MsgItem> Items_ap
  {
    get
    {
      return _items_ap;
    }
    set
    {
      __isset.items_ap = true;
      this._items_ap = value;
    }
  }

  public List<MsgItem> Items_morale
  {
    get
    {
      return _items_morale;
    }
    set
    {
      __isset.items_morale = true;
      this._items_morale = value;
    }
  }

  /// <summary>
  /// Presence flags, all false on a new instance; the setters and both Read overloads raise them,
  /// and nothing in this class lowers them again.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool items_ap;
    public bool items_morale;
  }

  /// <summary>
  /// With use_schema the keys are the field ids as strings, otherwise the field names, so items_ap
  /// is looked up as "1" or as "items_ap". A field whose value is null keeps its earlier list and
  /// flag.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_items_ap = null;
    if (use_schema) {
      key_items_ap = "1";
    }else {
      key_items_ap = "items_ap";
    }
    if (_value[key_items_ap] != null) {
      this.__isset.items_ap = true;
      // A new list replaces any earlier one rather than being appended to, so a JSON array of two
      // objects always yields exactly two MsgItem.
      Items_ap = new List<MsgItem>();
      JsonData _list1 = _value[key_items_ap];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgItem _elem3;
        _elem3 = new MsgItem();
        _elem3.Read(_list1[_i2], use_schema);
        Items_ap.Add(_elem3);
      }
    }
    string key_items_morale = null;
    if (use_schema) {
      key_items_morale = "2";
    }else {
      key_items_morale = "items_morale";
    }
    if (_value[key_items_morale] != null) {
      this.__isset.items_morale = true;
      Items_morale = new List<MsgItem>();
      JsonData _list4 = _value[key_items_morale];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgItem _elem6;
        _elem6 = new MsgItem();
        _elem6.Read(_list4[_i5], use_schema);
        Items_morale.Add(_elem6);
      }
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker and matches each by id and expected type. An unknown id or
  /// a wrong type goes to TProtocolUtil.Skip, which consumes that field's bytes so the next field
  /// header is read from the right place.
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
              Items_ap = new List<MsgItem>();
              // The list header supplies the count, and exactly that many MsgItem structs are read
              // before ReadListEnd; the element type in the header is not checked.
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgItem _elem9;
                _elem9 = new MsgItem();
                _elem9.Read(iprot);
                Items_ap.Add(_elem9);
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
              Items_morale = new List<MsgItem>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgItem _elem12;
                _elem12 = new MsgItem();
                _elem12.Read(iprot);
                Items_morale.Add(_elem12);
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

  /// <summary>
  /// For example, three items under field 1 give a field header, a list header of (Struct, 3) and
  /// then three MsgItem bodies.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemRecoverlistResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Items_ap != null && __isset.items_ap) {
      field.Name = "items_ap";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Items_ap.Count));
        foreach (MsgItem _iter13 in Items_ap)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Items_morale != null && __isset.items_morale) {
      field.Name = "items_morale";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Items_morale.Count));
        foreach (MsgItem _iter14 in Items_morale)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the field loop of the Thrift Read on the receiving side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemRecoverlistResponse(");
    __sb.Append("Items_ap: ");
    // StringBuilder.Append on a List prints the list's type name, not its elements, and a null
    // list appends nothing.
    __sb.Append(Items_ap);
    __sb.Append(",Items_morale: ");
    __sb.Append(Items_morale);
    __sb.Append(")");
    return __sb.ToString();
  }

}
