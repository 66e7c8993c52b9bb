/*
 * Holds a dungeon id and a list of hero ids, reads them from a LitJson tree and reads and writes
 * them on a Thrift protocol stream. Setters mark __isset flags, and Write sends only flagged,
 * non-null fields, so IDs 1 and 2 appear on the wire only when assigned.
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
public class MsgLandDungeonpartyRequest : TBase
	{
  private string _dungeon_id;
  private List<string> _hero_ids;

  /// <summary>
  /// Both flags start false on construction, and nothing in this class clears them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool dungeon_id;
    public bool hero_ids;
  }
	public MsgLandDungeonpartyRequest() {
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

  /// <summary>
  /// Keys are "1" and "2" with use_schema, else "dungeon_id" and "hero_ids". Example:
  /// {"1":"d3","2":[]} read with schema sets Dungeon_id to "d3" and Hero_ids to an empty list with
  /// its flag set, so Write later sends an empty list rather than omitting the field.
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
      Hero_ids = new List<string>();

      JsonData key_hero_ids_list = _value[key_hero_ids];
      for(int key_hero_ids_index = 0; key_hero_ids_index < key_hero_ids_list.Count; key_hero_ids_index++) {

        string _item_in_list;
        _item_in_list = (string)key_hero_ids_list[key_hero_ids_index];
        Hero_ids.Add(_item_in_list);
      }
    }
  }

  /// <summary>
  /// Takes field 1 only as a string and field 2 only as a list. Other IDs and mismatched types are
  /// skipped, so reading continues at the next field until Stop.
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
            // Exactly as many strings as the header's count are read before ReadListEnd.
            TList _list20 = iprot.ReadListBegin();
            for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
            {
              string _elem22 = null;
              _elem22 = iprot.ReadString();
              Hero_ids.Add(_elem22);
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
  /// The Stop marker written after the fields is what ends the reading loop on the other side.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandDungeonpartyRequest");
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
        foreach (string _iter23 in Hero_ids)
        {
          oprot.WriteString(_iter23);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Display text only; a null Dungeon_id or Hero_ids appends nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandDungeonpartyRequest(");
    __sb.Append("Dungeon_id: ");
    __sb.Append(Dungeon_id);
    __sb.Append(",Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(")");
    return __sb.ToString();
  }
}
