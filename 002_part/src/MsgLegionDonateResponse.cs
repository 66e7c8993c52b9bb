/*
 * Carries a donation result: a list of donaters, a lord, an integer point gain and a list of
 * seals, converted between JSON, a Thrift stream and a debug string. Lists and nested messages are
 * built element by element, and each element reads itself from the same source with the same
 * use_schema setting. Each list is written as a header giving Struct elements and the count,
 * followed by the elements. As in the other messages, setters raise presence flags and Write sends
 * flagged fields only; the reference-typed ones must also be non-null.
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
public class MsgLegionDonateResponse : TBase
{
  /// <summary>
  /// Both lists start as null, not empty, and stay null if a reader finds no matching key or field.
  /// </summary>
  private List<MsgSealDonater> _donaters;
  private MsgLord _lord;
  private int _point_gain;
  private List<MsgLegionSeal> _seals;

  public MsgLegionDonateResponse() {
  }

  public List<MsgSealDonater> Donaters
  {
    get
    {
      return _donaters;
    }
    set
    {
      __isset.donaters = true;
      this._donaters = value;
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

  public int Point_gain
  {
    get
    {
      return _point_gain;
    }
    set
    {
      __isset.point_gain = true;
      this._point_gain = value;
    }
  }

  public List<MsgLegionSeal> Seals
  {
    get
    {
      return _seals;
    }
    set
    {
      __isset.seals = true;
      this._seals = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool donaters;
    public bool lord;
    public bool point_gain;
    public bool seals;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_donaters = null;
    if (use_schema) {
      key_donaters = "1";
    }else {
      key_donaters = "donaters";
    }
    // A new list replaces any old one, so the JSON array's elements are never appended to earlier
    // contents. An empty array gives an empty list with its flag raised.
    if (_value[key_donaters] != null) {
      this.__isset.donaters = true;
      Donaters = new List<MsgSealDonater>();
      JsonData _list1 = _value[key_donaters];
      // The node is treated as an array through Count and the index. Each element is handed to its
      // own MsgSealDonater.Read with the same use_schema.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgSealDonater _elem3;
        _elem3 = new MsgSealDonater();
        _elem3.Read(_list1[_i2], use_schema);
        Donaters.Add(_elem3);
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
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_point_gain = null;
    if (use_schema) {
      key_point_gain = "3";
    }else {
      key_point_gain = "point_gain";
    }
    if (_value[key_point_gain] != null) {
      this.__isset.point_gain = true;
      Point_gain = (int)_value[key_point_gain];
    }
    string key_seals = null;
    if (use_schema) {
      key_seals = "4";
    }else {
      key_seals = "seals";
    }
    if (_value[key_seals] != null) {
      this.__isset.seals = true;
      Seals = new List<MsgLegionSeal>();
      JsonData _list4 = _value[key_seals];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgLegionSeal _elem6;
        _elem6 = new MsgLegionSeal();
        _elem6.Read(_list4[_i5], use_schema);
        Seals.Add(_elem6);
      }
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
          // The list header supplies the element count, and the header's element type is not
          // checked. Each of the Count entries is read as a MsgSealDonater struct.
          if (field.Type == TType.List) {
            {
              Donaters = new List<MsgSealDonater>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgSealDonater _elem9;
                _elem9 = new MsgSealDonater();
                _elem9.Read(iprot);
                Donaters.Add(_elem9);
              }
              // ReadListEnd must follow the last element so the protocol is in position for
              // ReadFieldEnd.
              iprot.ReadListEnd();
            }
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
          if (field.Type == TType.I32) {
            Point_gain = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Seals = new List<MsgLegionSeal>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgLegionSeal _elem12;
                _elem12 = new MsgLegionSeal();
                _elem12.Read(iprot);
                Seals.Add(_elem12);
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
    TStruct struc = new TStruct("MsgLegionDonateResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A flagged but null list is left out. An empty list is written as a header with count 0 and
    // no elements.
    if (Donaters != null && __isset.donaters) {
      field.Name = "donaters";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Donaters.Count elements, so the loop below has to write exactly that
        // many structs.
        oprot.WriteListBegin(new TList(TType.Struct, Donaters.Count));
        foreach (MsgSealDonater _iter13 in Donaters)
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
    // Point_gain is written whenever it is flagged, even when it is 0.
    if (__isset.point_gain) {
      field.Name = "point_gain";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Point_gain);
      oprot.WriteFieldEnd();
    }
    if (Seals != null && __isset.seals) {
      field.Name = "seals";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Seals.Count));
        foreach (MsgLegionSeal _iter14 in Seals)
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

  /// <summary>
  /// Each list is appended through List&lt;T&gt;.ToString, which prints the list's type name rather
  /// than its elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionDonateResponse(");
    __sb.Append("Donaters: ");
    __sb.Append(Donaters);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Point_gain: ");
    __sb.Append(Point_gain);
    __sb.Append(",Seals: ");
    __sb.Append(Seals);
    __sb.Append(")");
    return __sb.ToString();
  }

}
