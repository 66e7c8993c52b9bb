/*
 * Holds a dungeon id, a list of hero ids and a list of integer slot ids, and moves them between
 * memory and two encodings: a LitJson tree via Read(JsonData, bool), and a Thrift protocol stream
 * via Read(TProtocol) and Write. Every setter raises the matching __isset flag, and Write emits a
 * field only when that flag is set and the value is non-null. Field IDs 1, 2 and 3 double as the
 * JSON keys when use_schema is true, so both encodings name the same three fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Xml.Serialization;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandDungeoninvaderRequest : TBase
	{
  private string _dungeon_id;
  private List<string> _hero_ids;
  private List<int> _slot_ids;

  /// <summary>
  /// Presence flags. Being a struct, all of them start false on a new object; the setters and
  /// readers set them and nothing here clears them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool dungeon_id;
    public bool hero_ids;
    public bool slot_ids;
  }
	public MsgLandDungeoninvaderRequest() {
	}

  public string Dungeon_id {
    get {
      return _dungeon_id;
    }
    set {
      __isset.dungeon_id = true;
      this._dungeon_id = value;
    }
  }

  public List<string> Hero_ids {
    get {
      return _hero_ids;
    }
    set {
      __isset.hero_ids = true;
      this._hero_ids = value;
    }
  }

  public List<int> Slot_ids {
    get {
      return _slot_ids;
    }
    set {
      __isset.slot_ids = true;
      this._slot_ids = value;
    }
  }

  /// <summary>
  /// Keys are "1", "2" and "3" when use_schema is true, otherwise the field names. A key whose
  /// lookup yields null leaves that field and its flag as they were. Example:
  /// {"dungeon_id":"d7","hero_ids":["a","b"]} without schema sets Dungeon_id to "d7" and Hero_ids
  /// to [a, b], and Slot_ids keeps its old value.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) {
    string key_dungeon_id = null;
    if (use_schema) {
      key_dungeon_id = "1";
    } else {
      key_dungeon_id = "dungeon_id";
    }
    if (_value[key_dungeon_id] != null) {

      __isset.dungeon_id = true;
      Dungeon_id = (string)_value[key_dungeon_id];
    }
    string key_hero_ids = null;
    if (use_schema) {
      key_hero_ids = "2";
    } else {
      key_hero_ids = "hero_ids";
    }
    if (_value[key_hero_ids] != null) {

      __isset.hero_ids = true;
      // A fresh list replaces any earlier one, so a second read never appends to the first read's
      // elements.
      Hero_ids = new List<string>();

      JsonData key_hero_ids_list = _value[key_hero_ids];
      for(int key_hero_ids_index = 0; key_hero_ids_index < key_hero_ids_list.Count; key_hero_ids_index++) {

        string _item_in_list;
        _item_in_list = (string)key_hero_ids_list[key_hero_ids_index];
        Hero_ids.Add(_item_in_list);
      }
    }
    string key_slot_ids = null;
    if (use_schema) {
      key_slot_ids = "3";
    } else {
      key_slot_ids = "slot_ids";
    }
    if (_value[key_slot_ids] != null) {

      __isset.slot_ids = true;
      Slot_ids = new List<int>();

      JsonData key_slot_ids_list = _value[key_slot_ids];
      for(int key_slot_ids_index = 0; key_slot_ids_index < key_slot_ids_list.Count; key_slot_ids_index++) {

        int _item_in_list;
        _item_in_list = (int)key_slot_ids_list[key_slot_ids_index];
        Slot_ids.Add(_item_in_list);
      }
    }
  }

  /// <summary>
  /// Loops until the Stop field. A value is taken only when the ID and the wire type agree (1
  /// string, 2 string list, 3 i32 list). Other IDs and mismatched types go to TProtocolUtil.Skip,
  /// which consumes them so the next ReadFieldBegin starts at a field boundary.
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
            Dungeon_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            Hero_ids = new List<string>();
            TList _list0 = iprot.ReadListBegin();
            for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
            {
              string _elem2 = null;
              _elem2 = iprot.ReadString();
              Hero_ids.Add(_elem2);
            }
            iprot.ReadListEnd();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            Slot_ids = new List<int>();
            TList _list3 = iprot.ReadListBegin();
            for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
            {
              int _elem5 = 0;
              _elem5 = iprot.ReadI32();
              Slot_ids.Add(_elem5);
            }
            iprot.ReadListEnd();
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
  /// Fields go out in ID order, followed by the Stop marker that ends the reader's loop. Setting
  /// Hero_ids to null still raises its flag, but the null check then drops field 2. One TField
  /// object is reused, and each block overwrites its name, type and ID.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandDungeoninvaderRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Dungeon_id != null && __isset.dungeon_id) {
      field.Name = "dungeon_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Dungeon_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter6 in Hero_ids)
        {
          oprot.WriteString(_iter6);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The header records the element type and count ahead of the values, and the reader sizes
        // its loop from that count.
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter7 in Slot_ids)
        {
          oprot.WriteI32(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandDungeoninvaderRequest(");
    __sb.Append("Dungeon_id: ");
    __sb.Append(Dungeon_id);
    __sb.Append(",Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(")");
    return __sb.ToString();
  }
}
