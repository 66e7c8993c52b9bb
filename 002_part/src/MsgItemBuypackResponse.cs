/*
 * Carries a MsgLord plus two lists, one of MsgItem entries and one of MsgPackItem entries, and
 * converts them to and from LitJson data or a Thrift protocol stream. Field IDs 1, 2 and 3 map to
 * lord_simple, items and event_package_items in both formats, with use_schema selecting numeric
 * JSON keys over names. Each field's __isset flag is raised by its setter or by either Read, and
 * Write emits only flagged, non-null fields. Nested values are handed to their own Read and Write,
 * and reading leaves any field the input lacks as it was.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;


[Serializable]
public class MsgItemBuypackResponse : TBase
{
  private MsgLord _lord_simple;
  private List<MsgItem> _items;
  private List<MsgPackItem> _event_package_items;

  /// <summary>
  /// Nothing here resets these flags, so an instance reused across reads reports every field ever
  /// seen.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool items;
    public bool event_package_items;
  }

  public MsgItemBuypackResponse() {
  }

  public MsgLord Lord_simple {
    get {
      return _lord_simple;
    }
    set {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public List<MsgItem> Items {
    get {
      return _items;
    }
    set {
      __isset.items = true;
      this._items = value;
    }
  }

  public List<MsgPackItem> Event_package_items {
    get {
      return _event_package_items;
    }
    set {
      __isset.event_package_items = true;
      this._event_package_items = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
	string id;
	if (use_schema) {
		id = "1";
	} else {
		id = "lord_simple";
	}
	// The lord entry is an object decoded by a fresh MsgLord, while the next two keys hold arrays.
	if (_v_a_l_u_e [id] != null) {
		__isset.lord_simple = true;
		this._lord_simple = new MsgLord();
		_lord_simple.Read(_v_a_l_u_e [id], use_schema);
	}
	if (use_schema) {
		id = "2";
	} else {
		id = "items";
	}
	if (_v_a_l_u_e [id] != null) {
		__isset.items = true;
		// For an array of two elements, this builds a new list of two MsgItem objects, each filled
		// by its own Read in array order.
		this._items = new List<MsgItem>();
		JsonData _list30 = _v_a_l_u_e [id];
		for (int _i31 = 0; _i31 < _list30.Count; ++_i31)
		{
				MsgItem _elem32;
				_elem32 = new MsgItem();
				_elem32.Read(_list30[_i31], use_schema);
				Items.Add(_elem32);
			}
	}
	if (use_schema) {
		id = "3";
	} else {
		id = "event_package_items";
	}
	if (_v_a_l_u_e [id] != null) {
		__isset.event_package_items = true;
		this._event_package_items = new List<MsgPackItem>();
		JsonData _list33 = _v_a_l_u_e [id];
		for (int _i34 = 0; _i34 < _list33.Count; ++_i34)
		{
				MsgPackItem _elem35;
				_elem35 = new MsgPackItem();
				_elem35.Read(_list33[_i34], use_schema);
				Event_package_items.Add(_elem35);
			}
	}
  }

  public void Read (TProtocol iprot)
  {
    TField field;   
  	iprot.ReadStructBegin();
  	while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        // ID 1 must be a struct and IDs 2 and 3 must be lists; a mismatch skips the value and
        // keeps the earlier one.
        case 1:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Items = new List<MsgItem>();
              // The count from the list header fixes how many MsgItem structs are read before
              // ReadListEnd.
              TList _list30 = iprot.ReadListBegin();
              for( int _i31 = 0; _i31 < _list30.Count; ++_i31)
              {
                MsgItem _elem32;
                _elem32 = new MsgItem();
                _elem32.Read(iprot);
                Items.Add(_elem32);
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
              Event_package_items = new List<MsgPackItem>();
              TList _list33 = iprot.ReadListBegin();
              for( int _i34 = 0; _i34 < _list33.Count; ++_i34)
              {
                MsgPackItem _elem35;
                _elem35 = new MsgPackItem();
                _elem35.Read(iprot);
                Event_package_items.Add(_elem35);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unrecognised IDs are skipped whole, keeping the stream aligned.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemBuypackResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every header, with its name, type and ID overwritten for each
    // field.
    TField field1 = new TField();
    if (Lord_simple != null && __isset.lord_simple) {
      field1.Name = "lord_simple";
      field1.Type = TType.Struct;
      field1.ID = 1;
      oprot.WriteFieldBegin(field1);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Items != null && __isset.items) {
      field1.Name = "items";
      field1.Type = TType.List;
      field1.ID = 2;
      oprot.WriteFieldBegin(field1);
      {
        // The list header records element type Struct and the current count, so exactly that many
        // elements follow.
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (MsgItem _iter36 in Items)
        {
          _iter36.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Event_package_items != null && __isset.event_package_items) {
      field1.Name = "event_package_items";
      field1.Type = TType.List;
      field1.ID = 3;
      oprot.WriteFieldBegin(field1);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Event_package_items.Count));
        foreach (MsgPackItem _iter37 in Event_package_items)
        {
          _iter37.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the reader's header loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    var __sb = new StringBuilder("MsgItemBuypackResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Items: ");
    // Lists append as their type name, and null fields append nothing.
    __sb.Append(Items);
    __sb.Append(",Event_package_items: ");
    __sb.Append(Event_package_items);
    __sb.Append(")");
    return __sb.ToString();
  }
}
