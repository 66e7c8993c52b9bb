/*
 * Holds a list of MsgItem, one MsgLord, a list of MsgPickResult and one MsgVisitor, converting
 * them between objects, LitJson trees and Thrift streams. The two lists are rebuilt element by
 * element from a JSON array or a list header. Lord and Visitor are each created fresh and handed
 * the whole sub-node or sub-struct to read. Setters raise __isset flags, and Write emits only
 * fields that are both flagged and non-null, under IDs 1 to 4.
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
public class MsgLegionUseticketResponse : TBase
{
  private List<MsgItem> _items;
  /// <summary>
  /// A single nested struct, not a list; both Read methods build a new instance rather than filling
  /// an existing one.
  /// </summary>
  private MsgLord _lord;
  private List<MsgPickResult> _pick_results;
  private MsgVisitor _visitor;

  public MsgLegionUseticketResponse() {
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

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public List<MsgPickResult> Pick_results
  {
    get
    {
      return _pick_results;
    }
    set
    {
      __isset.pick_results = true;
      this._pick_results = value;
    }
  }

  public MsgVisitor Visitor
  {
    get
    {
      return _visitor;
    }
    set
    {
      __isset.visitor = true;
      this._visitor = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool items;
    public bool lord;
    public bool pick_results;
    public bool visitor;
  }

  /// <summary>
  /// Example with use_schema false: {"items":[i1,i2],"lord":{...}} yields two items in array order
  /// and a new Lord read from the nested object. Pick_results and Visitor keep their prior values
  /// because their keys are missing.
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
      Items = new List<MsgItem>();
      JsonData _list1 = _value[key_items];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgItem _elem3;
        _elem3 = new MsgItem();
        _elem3.Read(_list1[_i2], use_schema);
        Items.Add(_elem3);
      }
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "2";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      // A new MsgLord is made each time, so a reference to the previous Lord held elsewhere stops
      // reflecting this object.
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_pick_results = null;
    if (use_schema) {
      key_pick_results = "3";
    }else {
      key_pick_results = "pick_results";
    }
    if (_value[key_pick_results] != null) {
      this.__isset.pick_results = true;
      Pick_results = new List<MsgPickResult>();
      JsonData _list4 = _value[key_pick_results];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgPickResult _elem6;
        _elem6 = new MsgPickResult();
        _elem6.Read(_list4[_i5], use_schema);
        Pick_results.Add(_elem6);
      }
    }
    string key_visitor = null;
    if (use_schema) {
      key_visitor = "4";
    }else {
      key_visitor = "visitor";
    }
    if (_value[key_visitor] != null) {
      this.__isset.visitor = true;
      Visitor = new MsgVisitor();
      Visitor.Read(_value[key_visitor], use_schema);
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
              Items = new List<MsgItem>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgItem _elem9;
                _elem9 = new MsgItem();
                _elem9.Read(iprot);
                Items.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // The lord must arrive as a Struct; any other type is skipped and Lord stays as it was.
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Pick_results = new List<MsgPickResult>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgPickResult _elem12;
                _elem12 = new MsgPickResult();
                _elem12.Read(iprot);
                Pick_results.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Visitor = new MsgVisitor();
            Visitor.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Each field, read or skipped, is closed before the next header.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes IDs 1 to 4 in order. The Lord and Visitor fields each write one nested struct between
  /// field begin and end, with no list header.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionUseticketResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Items != null && __isset.items) {
      field.Name = "items";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (MsgItem _iter13 in Items)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Pick_results != null && __isset.pick_results) {
      field.Name = "pick_results";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Pick_results.Count));
        foreach (MsgPickResult _iter14 in Pick_results)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Visitor != null && __isset.visitor) {
      field.Name = "visitor";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Visitor.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the reader's field loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lord and Visitor print through their own ToString, while the lists show only List.ToString
  /// output; null fields add nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionUseticketResponse(");
    __sb.Append("Items: ");
    __sb.Append(Items);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Pick_results: ");
    __sb.Append(Pick_results);
    __sb.Append(",Visitor: ");
    __sb.Append(Visitor);
    __sb.Append(")");
    return __sb.ToString();
  }

}
