/*
 * Carries a lord, hero and party lists and a dungeon, reads them from a LitJson tree and reads and
 * writes them on a Thrift protocol stream. Nested values are other message types that do their own
 * reading and writing, and this class only frames each field with its ID and type. Setters raise
 * __isset flags, and Write sends fields 1 to 4 only when they are flagged and non-null, so a
 * response may carry any subset of them.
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
public class MsgLandDungeonpartyResponse : TBase
	{
  private MsgLord _lord;
  private List<MsgHero> _party_heroes;
  private List<MsgParty> _parties;
  private MsgDungeon _dungeon;

  /// <summary>
  /// Only the setters and the readers set these flags. Being a struct, all four start false.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool party_heroes;
    public bool parties;
    public bool dungeon;
  }
	public MsgLandDungeonpartyResponse() {
	}

  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public List<MsgHero> Party_heroes {
    get {
      return _party_heroes;
    }
    set {
      __isset.party_heroes = true;
      this._party_heroes = value;
    }
  }

  public List<MsgParty> Parties {
    get {
      return _parties;
    }
    set {
      __isset.parties = true;
      this._parties = value;
    }
  }

  public MsgDungeon Dungeon {
    get {
      return _dungeon;
    }
    set {
      __isset.dungeon = true;
      this._dungeon = value;
    }
  }

  /// <summary>
  /// Keys are "1" to "4" under use_schema, else the field names. The numbering differs from
  /// MsgLandDungeoninvaderResponse, where "parties" is "5", so a schema key depends on which
  /// message is being read. Each nested object is read with the same use_schema.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) {
    string key_lord = null;
    if (use_schema) {
      key_lord = "1";
    } else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {

      __isset.lord = true;
      Lord = new MsgLord();
      Lord.Read((JsonData)_value[key_lord], use_schema);
    }
    string key_party_heroes = null;
    if (use_schema) {
      key_party_heroes = "2";
    } else {
      key_party_heroes = "party_heroes";
    }
    if (_value[key_party_heroes] != null) {

      __isset.party_heroes = true;
      // Each element becomes a new MsgHero read from its own array entry, in array order. An empty
      // array gives an empty list with the flag set.
      Party_heroes = new List<MsgHero>();

      JsonData key_party_heroes_list = _value[key_party_heroes];
      for(int key_party_heroes_index = 0; key_party_heroes_index < key_party_heroes_list.Count; key_party_heroes_index++) {

        MsgHero _item_in_list;
        _item_in_list = new MsgHero();
        _item_in_list.Read((JsonData)key_party_heroes_list[key_party_heroes_index], use_schema);
        Party_heroes.Add(_item_in_list);
      }
    }
    string key_parties = null;
    if (use_schema) {
      key_parties = "3";
    } else {
      key_parties = "parties";
    }
    if (_value[key_parties] != null) {

      __isset.parties = true;
      Parties = new List<MsgParty>();

      JsonData key_parties_list = _value[key_parties];
      for(int key_parties_index = 0; key_parties_index < key_parties_list.Count; key_parties_index++) {

        MsgParty _item_in_list;
        _item_in_list = new MsgParty();
        _item_in_list.Read((JsonData)key_parties_list[key_parties_index], use_schema);
        Parties.Add(_item_in_list);
      }
    }
    string key_dungeon = null;
    if (use_schema) {
      key_dungeon = "4";
    } else {
      key_dungeon = "dungeon";
    }
    if (_value[key_dungeon] != null) {

      __isset.dungeon = true;
      // A fresh MsgDungeon is read from the nested object, so any earlier Dungeon instance is
      // replaced, not modified.
      Dungeon = new MsgDungeon();
      Dungeon.Read((JsonData)_value[key_dungeon], use_schema);
    }
  }

  /// <summary>
  /// Reads until Stop. Fields 1 and 4 must be Struct and fields 2 and 3 must be List; anything
  /// else, including unknown IDs, is skipped so the loop stays on field boundaries. A field absent
  /// from the stream keeps whatever value and flag it had.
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
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            Party_heroes = new List<MsgHero>();
            TList _list26 = iprot.ReadListBegin();
            for( int _i27 = 0; _i27 < _list26.Count; ++_i27)
            {
              // Each element is a new MsgHero reading itself from the same protocol, repeated as
              // many times as the list header's count.
              MsgHero _elem28 = new MsgHero();
              _elem28 = new MsgHero();
              _elem28.Read(iprot);
              Party_heroes.Add(_elem28);
            }
            iprot.ReadListEnd();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            Parties = new List<MsgParty>();
            TList _list29 = iprot.ReadListBegin();
            for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
            {
              MsgParty _elem31 = new MsgParty();
              _elem31 = new MsgParty();
              _elem31.Read(iprot);
              Parties.Add(_elem31);
            }
            iprot.ReadListEnd();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // Field 4 with another wire type is skipped, and Dungeon keeps its prior value.
          if (field.Type == TType.Struct) {
            Dungeon = new MsgDungeon();
            Dungeon.Read(iprot);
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
  /// Fields go out in ID order 1 to 4 through one reused TField, then the Stop marker the reader
  /// waits for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandDungeonpartyResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Party_heroes != null && __isset.party_heroes) {
      field.Name = "party_heroes";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header gives Struct as the element type and Party_heroes.Count as the count, and
        // each MsgHero then writes itself. An empty list still writes a header with count 0.
        oprot.WriteListBegin(new TList(TType.Struct, Party_heroes.Count));
        foreach (MsgHero _iter32 in Party_heroes)
        {
          _iter32.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Parties != null && __isset.parties) {
      field.Name = "parties";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
        foreach (MsgParty _iter33 in Parties)
        {
          _iter33.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Example: a Dungeon that is assigned and then set back to null keeps its flag but fails the
    // null check, so field 4 is omitted.
    if (Dungeon != null && __isset.dungeon) {
      field.Name = "dungeon";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Dungeon.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Display text. The lord and dungeon print through their own ToString or as &lt;null&gt;, and
  /// the lists are appended as objects.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandDungeonpartyResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Party_heroes: ");
    __sb.Append(Party_heroes);
    __sb.Append(",Parties: ");
    __sb.Append(Parties);
    __sb.Append(",Dungeon: ");
    __sb.Append(Dungeon== null ? "<null>" : Dungeon.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }
}
