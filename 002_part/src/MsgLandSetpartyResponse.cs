/*
 * Holds a reply made of a list of parties, two lists of heroes and a lord, and moves it between
 * objects and either JSON or a Thrift protocol. Each property setter also raises the matching flag
 * in __isset. Write emits a field only when that flag is raised and the value is non-null, so a
 * property assigned null is marked set but still left out. Neither Read overload clears fields it
 * does not find, so reading into a reused instance keeps earlier values for fields the input
 * lacks. Nested items are handed to MsgParty, MsgHero and MsgLord to read or write themselves.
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
public class MsgLandSetpartyResponse : TBase
{
  /// <summary>
  /// Backing list for field 1; stays null until a setter or Read assigns it.
  /// </summary>
  private List<MsgParty> _parties;
  public List<MsgParty> Parties
  {
    get
    {
      return _parties;
    }
    set
    {
      __isset.parties = true;
      this._parties = value;
    }
  }

  private List<MsgHero> _previous_heroes;
  public List<MsgHero> Previous_heroes
  {
    get
    {
      return _previous_heroes;
    }
    set
    {
      __isset.previous_heroes = true;
      this._previous_heroes = value;
    }
  }

  private List<MsgHero> _new_heroes;
  public List<MsgHero> New_heroes
  {
    get
    {
      return _new_heroes;
    }
    set
    {
      __isset.new_heroes = true;
      this._new_heroes = value;
    }
  }

  private MsgLord _lord;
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


  /// <summary>
  /// Presence flags, one per field; a new instance starts with all four false, the default for
  /// bool.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool parties;
    public bool previous_heroes;
    public bool new_heroes;
    public bool lord;
  }

  public MsgLandSetpartyResponse() {
  }

  /// <summary>
  /// With use_schema true each field is looked up by its field ID written as a string key ("1" to
  /// "4"), otherwise by its snake_case name; for example an object {"4": {...}} fills Lord only
  /// when use_schema is true.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    String parties_string = null;
    if (use_schema)
    {
      parties_string = "1";
    }
    else
    {
      parties_string = "parties";
    }
    // Only a non-null entry is read; otherwise Parties and its flag keep whatever they held
    // before.
    if (_v_a_l_u_e[parties_string] != null)
    {
      __isset.parties = true;
      {
        // A new list replaces any earlier one, so entries are never merged across reads.
        Parties = new List<MsgParty>();
        JsonData _list_value = _v_a_l_u_e[parties_string];
        // Each element is read with the same use_schema setting, so nested objects must use the
        // same key style as this one.
        for (int _i_index = 0; _i_index < _list_value.Count; ++_i_index)
        {
          MsgParty _list_item;
          _list_item = new MsgParty();
          _list_item.Read(_list_value[_i_index], use_schema);
          Parties.Add(_list_item);
        }

      }
    }
    String previous_heroes_string = null;
    if (use_schema)
    {
      previous_heroes_string = "2";
    }
    else
    {
      previous_heroes_string = "previous_heroes";
    }
    if (_v_a_l_u_e[previous_heroes_string] != null)
    {
      __isset.previous_heroes = true;
      {
        Previous_heroes = new List<MsgHero>();
        JsonData _list_value = _v_a_l_u_e[previous_heroes_string];
        for (int _i_index = 0; _i_index < _list_value.Count; ++_i_index)
        {
          MsgHero _list_item;
          _list_item = new MsgHero();
          _list_item.Read(_list_value[_i_index], use_schema);
          Previous_heroes.Add(_list_item);
        }

      }
    }
    String new_heroes_string = null;
    if (use_schema)
    {
      new_heroes_string = "3";
    }
    else
    {
      new_heroes_string = "new_heroes";
    }
    if (_v_a_l_u_e[new_heroes_string] != null)
    {
      __isset.new_heroes = true;
      {
        New_heroes = new List<MsgHero>();
        JsonData _list_value = _v_a_l_u_e[new_heroes_string];
        for (int _i_index = 0; _i_index < _list_value.Count; ++_i_index)
        {
          MsgHero _list_item;
          _list_item = new MsgHero();
          _list_item.Read(_list_value[_i_index], use_schema);
          New_heroes.Add(_list_item);
        }

      }
    }
    String lord_string = null;
    if (use_schema)
    {
      lord_string = "4";
    }
    else
    {
      lord_string = "lord";
    }
    if (_v_a_l_u_e[lord_string] != null)
    {
      __isset.lord = true;
      Lord = new MsgLord();
      Lord.Read (_v_a_l_u_e[lord_string], use_schema);
    }
  }

  /// <summary>
  /// Reads fields in whatever order they arrive until the Stop marker; an ID seen twice replaces
  /// the earlier value, and unknown IDs or IDs with an unexpected wire type are skipped so the rest
  /// of the struct still parses.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field;
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              Parties = new List<MsgParty>();
              // The list header gives the element count; exactly that many MsgParty structs are
              // read before ReadListEnd.
              TList _list = iprot.ReadListBegin();
              for( int _i = 0; _i < _list.Count; ++_i)
              {
                MsgParty _list_item;
                _list_item = new MsgParty();
                _list_item = new MsgParty();
                _list_item.Read(iprot);
                Parties.Add(_list_item);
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
              Previous_heroes = new List<MsgHero>();
              TList _list = iprot.ReadListBegin();
              for( int _i = 0; _i < _list.Count; ++_i)
              {
                MsgHero _list_item;
                _list_item = new MsgHero();
                _list_item = new MsgHero();
                _list_item.Read(iprot);
                Previous_heroes.Add(_list_item);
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
              New_heroes = new List<MsgHero>();
              TList _list = iprot.ReadListBegin();
              for( int _i = 0; _i < _list.Count; ++_i)
              {
                MsgHero _list_item;
                _list_item = new MsgHero();
                _list_item = new MsgHero();
                _list_item.Read(iprot);
                New_heroes.Add(_list_item);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Every field is closed, skipped or not, so the protocol is at a field boundary for the next
      // ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields in ID order 1 to 4 and reuses one TField, overwriting its name, type and ID
  /// before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandSetpartyResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Parties != null && __isset.parties) {
      field.Name = "parties";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares element type Struct and the current count; for three parties the
        // reader's loop expects exactly three struct bodies.
        oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
        foreach (MsgParty _iter819 in Parties)
        {
          _iter819.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Previous_heroes != null && __isset.previous_heroes) {
      field.Name = "previous_heroes";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Previous_heroes.Count));
        foreach (MsgHero _iter820 in Previous_heroes)
        {
          _iter820.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (New_heroes != null && __isset.new_heroes) {
      field.Name = "new_heroes";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, New_heroes.Count));
        foreach (MsgHero _iter821 in New_heroes)
        {
          _iter821.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The lord is a single struct, not a list, so it is written as one nested MsgLord inside field
    // 4.
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the reader's while loop; without it Read would keep consuming
    // input past this struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// The lists go through StringBuilder.Append(object), which prints List&lt;T&gt;.ToString(), the
  /// type name rather than the items, and nothing for a null list; a null Lord prints &lt;null&gt;.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandSetpartyResponse(");
    __sb.Append("Parties: ");
    __sb.Append(Parties);
    __sb.Append(",Previous_heroes: ");
    __sb.Append(Previous_heroes);
    __sb.Append(",New_heroes: ");
    __sb.Append(New_heroes);
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
