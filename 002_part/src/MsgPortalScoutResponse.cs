/*
 * Models a three-field reply made of a list of hero records, a list of integer slot ids and one
 * spot record. Property setters record presence in __isset. The JSON reader uses the keys "1" to
 * "3" or the field names according to use_schema, and the binary reader matches fields by ID and
 * type until the stop marker. Write emits only flagged, non-null fields, in ID order. Hero and
 * spot objects read and write themselves from the same source.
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
public class MsgPortalScoutResponse : TBase
{
  private List<MsgHero> _heroes;
  /// <summary>
  /// Plain 32-bit integers, unlike the other two fields, which hold nested records.
  /// </summary>
  private List<int> _slot_ids;
  private MsgPortalSpot _spot;

  public MsgPortalScoutResponse() {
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

  public List<int> Slot_ids
  {
    get
    {
      return _slot_ids;
    }
    set
    {
      __isset.slot_ids = true;
      this._slot_ids = value;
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
  /// Three presence flags matching field IDs 1 to 3.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool heroes;
    public bool slot_ids;
    public bool spot;
  }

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
    string key_slot_ids = null;
    if (use_schema) {
      key_slot_ids = "2";
    }else {
      key_slot_ids = "slot_ids";
    }
    // Each element is converted straight to int, so a non-integer entry in the array makes the
    // conversion fail rather than being dropped.
    if (_value[key_slot_ids] != null) {
      this.__isset.slot_ids = true;
      Slot_ids = new List<int>();
      JsonData _list4 = _value[key_slot_ids];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        int _elem6;
        _elem6 = (int)_list4[_i5];
        Slot_ids.Add(_elem6);
      }
    }
    string key_spot = null;
    if (use_schema) {
      key_spot = "3";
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
  /// Loops over field headers. Heroes and slot ids are accepted only as lists and spot only as a
  /// struct; anything else is skipped.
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
              Heroes = new List<MsgHero>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgHero _elem9;
                _elem9 = new MsgHero();
                _elem9.Read(iprot);
                Heroes.Add(_elem9);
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
              // Each of the header's Count entries is read as a raw I32, so a count of 3 consumes
              // three integers, with no nested struct framing.
              Slot_ids = new List<int>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                int _elem12;
                _elem12 = iprot.ReadI32();
                Slot_ids.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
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
  /// Reuses one TField header for all three fields, overwriting its name, type and ID each time.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalScoutResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter13 in Heroes)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header declares I32 elements, matching the ReadI32 loop in the binary reader.
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter14 in Slot_ids)
        {
          oprot.WriteI32(_iter14);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Spot != null && __isset.spot) {
      field.Name = "spot";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Spot.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Both lists print as their type names, and Spot prints through its own ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalScoutResponse(");
    __sb.Append("Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(",Spot: ");
    __sb.Append(Spot);
    __sb.Append(")");
    return __sb.ToString();
  }

}
