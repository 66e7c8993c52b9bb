/*
 * Carries three optional lists of MsgHero entries and converts them between objects, LitJson trees
 * and Thrift protocol streams. Each property setter marks its field in __isset, and the two Read
 * overloads assign through those setters, so any field they find becomes marked. Write sends a
 * list only when it is both marked and non-null. Field ids 1, 2 and 3 serve as the schema JSON
 * keys, the Thrift read cases and the written headers, so changing one means changing all three
 * places. Each element is handled by MsgHero's own Read and Write.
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
public class MsgHeroIndexResponse : TBase
{
  private List<MsgHero> _heroes;
  private List<MsgHero> _rescue_heroes;
  private List<MsgHero> _supporter_heroes;

  public MsgHeroIndexResponse() {
  }

  public List<MsgHero> Heroes
  {
    get
    {
      return _heroes;
    }
    set
    {
      __isset.heroes = true;
      this._heroes = value;
    }
  }

  public List<MsgHero> Rescue_heroes
  {
    get
    {
      return _rescue_heroes;
    }
    set
    {
      __isset.rescue_heroes = true;
      this._rescue_heroes = value;
    }
  }

  public List<MsgHero> Supporter_heroes
  {
    get
    {
      return _supporter_heroes;
    }
    set
    {
      __isset.supporter_heroes = true;
      this._supporter_heroes = value;
    }
  }

  /// <summary>
  /// One presence flag per list, set by the setters; a list assigned null is still flagged, but
  /// Write skips it because it also checks for null.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool heroes;
    public bool rescue_heroes;
    public bool supporter_heroes;
  }

  /// <summary>
  /// Each list is read independently. An entry that is found replaces any existing list with a
  /// fresh one, while an entry that reads as null leaves the old list and flag untouched, so
  /// reading into a reused object can mix old and new data.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_heroes = null;
    if (use_schema) {
      key_heroes = "1";
    }else {
      key_heroes = "heroes";
    }
    if (_value[key_heroes] != null) {
      this.__isset.heroes = true;
      Heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_heroes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        // use_schema is passed down so each hero is keyed the same way as this message; an empty
        // JSON array yields an empty list that is still flagged.
        _elem3.Read(_list1[_i2], use_schema);
        Heroes.Add(_elem3);
      }
    }
    string key_rescue_heroes = null;
    if (use_schema) {
      key_rescue_heroes = "2";
    }else {
      key_rescue_heroes = "rescue_heroes";
    }
    if (_value[key_rescue_heroes] != null) {
      this.__isset.rescue_heroes = true;
      Rescue_heroes = new List<MsgHero>();
      JsonData _list4 = _value[key_rescue_heroes];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgHero _elem6;
        _elem6 = new MsgHero();
        _elem6.Read(_list4[_i5], use_schema);
        Rescue_heroes.Add(_elem6);
      }
    }
    string key_supporter_heroes = null;
    if (use_schema) {
      key_supporter_heroes = "3";
    }else {
      key_supporter_heroes = "supporter_heroes";
    }
    if (_value[key_supporter_heroes] != null) {
      this.__isset.supporter_heroes = true;
      Supporter_heroes = new List<MsgHero>();
      JsonData _list7 = _value[key_supporter_heroes];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgHero _elem9;
        _elem9 = new MsgHero();
        _elem9.Read(_list7[_i8], use_schema);
        Supporter_heroes.Add(_elem9);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    // Loops over fields until the Stop marker; unknown ids, and known ids whose wire type is not a
    // list, are skipped with TProtocolUtil.Skip so the stream stays positioned at the next field.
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
              Heroes = new List<MsgHero>();
              // The list header's count drives the loop. The element type in the header is not
              // checked, and every element is read as a MsgHero struct. A repeated field id
              // replaces the list built earlier.
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgHero _elem12;
                _elem12 = new MsgHero();
                _elem12.Read(iprot);
                Heroes.Add(_elem12);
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
              Rescue_heroes = new List<MsgHero>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgHero _elem15;
                _elem15 = new MsgHero();
                _elem15.Read(iprot);
                Rescue_heroes.Add(_elem15);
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
              Supporter_heroes = new List<MsgHero>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgHero _elem18;
                _elem18 = new MsgHero();
                _elem18.Read(iprot);
                Supporter_heroes.Add(_elem18);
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
    TStruct struc = new TStruct("MsgHeroIndexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Only lists that are non-null and flagged are written, so a freshly constructed response
    // writes just the Stop marker.
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares struct elements and the list's current count, so the list must not
        // change between this call and the end of the loop; a foreach over a modified List throws.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter19 in Heroes)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Rescue_heroes != null && __isset.rescue_heroes) {
      field.Name = "rescue_heroes";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rescue_heroes.Count));
        foreach (MsgHero _iter20 in Rescue_heroes)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Supporter_heroes != null && __isset.supporter_heroes) {
      field.Name = "supporter_heroes";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Supporter_heroes.Count));
        foreach (MsgHero _iter21 in Supporter_heroes)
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

  /// <summary>
  /// StringBuilder.Append(object) uses List's ToString, so each list shows as its type name rather
  /// than its elements, and a null list shows as nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroIndexResponse(");
    __sb.Append("Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Rescue_heroes: ");
    __sb.Append(Rescue_heroes);
    __sb.Append(",Supporter_heroes: ");
    __sb.Append(Supporter_heroes);
    __sb.Append(")");
    return __sb.ToString();
  }

}
