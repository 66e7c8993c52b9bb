/*
 * Represents a two-field reply holding a list of hero records and one spot record, and converts it
 * through Thrift protocols and LitJson. Setters mark presence in __isset, and the readers build
 * new nested objects that decode themselves. Write emits each field only when it is both flagged
 * and non-null. The JSON keys are "1" and "2" in schema mode, or "heroes" and "spot" otherwise.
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
public class MsgPortalRetreatResponse : TBase
{
  private List<MsgHero> _heroes;
  private MsgPortalSpot _spot;

  public MsgPortalRetreatResponse() {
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

  public MsgPortalSpot Spot
  {
    get
    {
      return _spot;
    }
    set
    {
      __isset.spot = true;
      this._spot = value;
    }
  }

  /// <summary>
  /// Both flags start false; only setters and readers set them, and nothing here clears them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool heroes;
    public bool spot;
  }

  /// <summary>
  /// Each hero element is read with the same use_schema value, so nested keys follow the parent's
  /// key mode. A null heroes node leaves Heroes as it was.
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
        _elem3.Read(_list1[_i2], use_schema);
        Heroes.Add(_elem3);
      }
    }
    string key_spot = null;
    if (use_schema) {
      key_spot = "2";
    }else {
      key_spot = "spot";
    }
    if (_value[key_spot] != null) {
      this.__isset.spot = true;
      Spot = new MsgPortalSpot();
      Spot.Read(_value[key_spot], use_schema);
    }
  }

  /// <summary>
  /// Takes field 1 only as a list and field 2 only as a struct; other IDs or types are skipped
  /// until TType.Stop.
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
              // A fresh list replaces the old one, and the header's count sets how many MsgHero
              // structs are consumed.
              Heroes = new List<MsgHero>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgHero _elem6;
                _elem6 = new MsgHero();
                _elem6.Read(iprot);
                Heroes.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Spot = new MsgPortalSpot();
            Spot.Read(iprot);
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
  /// The write order matches the IDs. An empty but non-null Heroes list still emits field 1, with a
  /// zero-count list header.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalRetreatResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter7 in Heroes)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Spot != null && __isset.spot) {
      field.Name = "spot";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Spot.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Heroes appears as its list type name, not as its entries.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalRetreatResponse(");
    __sb.Append("Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Spot: ");
    __sb.Append(Spot);
    __sb.Append(")");
    return __sb.ToString();
  }

}
