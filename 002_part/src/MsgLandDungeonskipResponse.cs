/*
 * Carries a response made of a MsgDungeon, a MsgLord and two lists, one of MsgHero and one of
 * MsgSpawn. It converts to and from LitJson data and Thrift protocols. Setters flag each slot in
 * __isset, and both readers assign through the setters, building each nested object fresh before
 * handing it its part of the input. Write emits slots in ID order 1 to 4, skips any that are
 * unflagged or null, and closes with the Stop marker that ends the reader's field loop.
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
public class MsgLandDungeonskipResponse : TBase
{
  private MsgDungeon _dungeon;
  private MsgLord _lord;
  private List<MsgHero> _party_heroes;
  private List<MsgSpawn> _spawns;

  public MsgLandDungeonskipResponse() {
  }

  public MsgDungeon Dungeon
  {
    get
    {
      return _dungeon;
    }
    set
    {
      __isset.dungeon = true;
      this._dungeon = value;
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

  public List<MsgHero> Party_heroes
  {
    get
    {
      return _party_heroes;
    }
    set
    {
      __isset.party_heroes = true;
      this._party_heroes = value;
    }
  }

  public List<MsgSpawn> Spawns
  {
    get
    {
      return _spawns;
    }
    set
    {
      __isset.spawns = true;
      this._spawns = value;
    }
  }

  /// <summary>
  /// Holds four presence flags in the same order as the field IDs; they are public, so clearing one
  /// hides that slot from Write.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool dungeon;
    public bool lord;
    public bool party_heroes;
    public bool spawns;
  }

  /// <summary>
  /// Keys switch between numeric IDs ("1" to "4") and property names depending on use_schema; for
  /// example, party heroes come from "3" or "party_heroes". A null entry leaves the slot as it was.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_dungeon = null;
    if (use_schema) {
      key_dungeon = "1";
    }else {
      key_dungeon = "dungeon";
    }
    if (_value[key_dungeon] != null) {
      this.__isset.dungeon = true;
      Dungeon = new MsgDungeon();
      Dungeon.Read(_value[key_dungeon], use_schema);
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "2";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_party_heroes = null;
    if (use_schema) {
      key_party_heroes = "3";
    }else {
      key_party_heroes = "party_heroes";
    }
    if (_value[key_party_heroes] != null) {
      this.__isset.party_heroes = true;
      // The list is rebuilt from scratch, so heroes from an earlier Read are dropped, and the
      // order follows the JSON array.
      Party_heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_party_heroes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema);
        Party_heroes.Add(_elem3);
      }
    }
    string key_spawns = null;
    if (use_schema) {
      key_spawns = "4";
    }else {
      key_spawns = "spawns";
    }
    if (_value[key_spawns] != null) {
      this.__isset.spawns = true;
      // Follows the same pattern as the hero list: a new list filled in array order, with MsgSpawn
      // reading each element.
      Spawns = new List<MsgSpawn>();
      JsonData _list4 = _value[key_spawns];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgSpawn _elem6;
        _elem6 = new MsgSpawn();
        _elem6.Read(_list4[_i5], use_schema);
        Spawns.Add(_elem6);
      }
    }
  }

  /// <summary>
  /// Reads fields until Stop. IDs 1 and 2 need struct type and IDs 3 and 4 need list type;
  /// otherwise the value is skipped to keep the stream aligned. Unknown IDs are skipped likewise.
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
          if (field.Type == TType.Struct) {
            Dungeon = new MsgDungeon();
            Dungeon.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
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
              Party_heroes = new List<MsgHero>();
              // The count in the list header drives the loop, and a count of 0 still leaves an
              // empty, non-null Party_heroes.
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgHero _elem9;
                _elem9 = new MsgHero();
                _elem9.Read(iprot);
                Party_heroes.Add(_elem9);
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
              Spawns = new List<MsgSpawn>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgSpawn _elem12;
                _elem12 = new MsgSpawn();
                _elem12.Read(iprot);
                Spawns.Add(_elem12);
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
    TStruct struc = new TStruct("MsgLandDungeonskipResponse");
    oprot.WriteStructBegin(struc);
    // One TField serves all four slots, and each block sets Name, Type and ID before using it.
    TField field = new TField();
    if (Dungeon != null && __isset.dungeon) {
      field.Name = "dungeon";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Dungeon.Write(oprot);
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
    if (Party_heroes != null && __isset.party_heroes) {
      field.Name = "party_heroes";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The header states struct elements and the current count, which the foreach must match
        // exactly.
        oprot.WriteListBegin(new TList(TType.Struct, Party_heroes.Count));
        foreach (MsgHero _iter13 in Party_heroes)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Spawns != null && __isset.spawns) {
      field.Name = "spawns";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // An empty Spawns list still writes a header with count 0, because only null or an unset
        // flag suppresses the slot.
        oprot.WriteListBegin(new TList(TType.Struct, Spawns.Count));
        foreach (MsgSpawn _iter14 in Spawns)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandDungeonskipResponse(");
    __sb.Append("Dungeon: ");
    __sb.Append(Dungeon);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Party_heroes: ");
    // Lists print their type name, not their entries.
    __sb.Append(Party_heroes);
    __sb.Append(",Spawns: ");
    __sb.Append(Spawns);
    __sb.Append(")");
    return __sb.ToString();
  }

}
