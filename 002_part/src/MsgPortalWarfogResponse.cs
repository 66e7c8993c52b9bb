/*
 * Groups a MsgLord with three lists, of MsgPortalSpot, MsgPortalTreasure and MsgPortalWarfog, as
 * fields 1 to 4, and converts them to and from JSON and Thrift protocol streams. Both Read methods
 * handle each field on its own: each list present in the input is replaced by a new list and
 * filled by constructing element objects that parse themselves, while absent fields keep their
 * prior value. Write visits fields in id order and emits each one only when it is non-null and
 * flagged in __isset by its setter. The element types also serve elsewhere in this set, so their
 * own Read and Write define the layout inside these lists.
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
public class MsgPortalWarfogResponse : TBase
{
  private MsgLord _lord;
  private List<MsgPortalSpot> _warfog_spots;
  private List<MsgPortalTreasure> _warfog_treasures;
  private List<MsgPortalWarfog> _warfogs;

  public MsgPortalWarfogResponse() {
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

  public List<MsgPortalSpot> Warfog_spots
  {
    get
    {
      return _warfog_spots;
    }
    set
    {
      __isset.warfog_spots = true;
      this._warfog_spots = value;
    }
  }

  public List<MsgPortalTreasure> Warfog_treasures
  {
    get
    {
      return _warfog_treasures;
    }
    set
    {
      __isset.warfog_treasures = true;
      this._warfog_treasures = value;
    }
  }

  public List<MsgPortalWarfog> Warfogs
  {
    get
    {
      return _warfogs;
    }
    set
    {
      __isset.warfogs = true;
      this._warfogs = value;
    }
  }

  /// <summary>
  /// Flags set by the property setters. Write checks them so that a field that was never assigned
  /// is left out rather than sent empty.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool warfog_spots;
    public bool warfog_treasures;
    public bool warfogs;
  }

  /// <summary>
  /// use_schema selects the numeric keys "1" to "4" or the field names for this object. It is
  /// forwarded to every nested Read, so one key style must be used through the whole tree.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_lord = null;
    if (use_schema) {
      key_lord = "1";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_warfog_spots = null;
    if (use_schema) {
      key_warfog_spots = "2";
    }else {
      key_warfog_spots = "warfog_spots";
    }
    // An empty warfog_spots array still sets the flag and an empty list. Write later emits this as
    // a zero-length list, which differs from leaving the field out.
    if (_value[key_warfog_spots] != null) {
      this.__isset.warfog_spots = true;
      Warfog_spots = new List<MsgPortalSpot>();
      JsonData _list1 = _value[key_warfog_spots];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgPortalSpot _elem3;
        _elem3 = new MsgPortalSpot();
        _elem3.Read(_list1[_i2], use_schema);
        Warfog_spots.Add(_elem3);
      }
    }
    string key_warfog_treasures = null;
    if (use_schema) {
      key_warfog_treasures = "3";
    }else {
      key_warfog_treasures = "warfog_treasures";
    }
    if (_value[key_warfog_treasures] != null) {
      this.__isset.warfog_treasures = true;
      Warfog_treasures = new List<MsgPortalTreasure>();
      JsonData _list4 = _value[key_warfog_treasures];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgPortalTreasure _elem6;
        _elem6 = new MsgPortalTreasure();
        _elem6.Read(_list4[_i5], use_schema);
        Warfog_treasures.Add(_elem6);
      }
    }
    string key_warfogs = null;
    if (use_schema) {
      key_warfogs = "4";
    }else {
      key_warfogs = "warfogs";
    }
    if (_value[key_warfogs] != null) {
      this.__isset.warfogs = true;
      Warfogs = new List<MsgPortalWarfog>();
      JsonData _list7 = _value[key_warfogs];
      // Elements are added in array order, so each item's list position matches its JSON position.
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgPortalWarfog _elem9;
        _elem9 = new MsgPortalWarfog();
        _elem9.Read(_list7[_i8], use_schema);
        Warfogs.Add(_elem9);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Loops until the Stop field. Fields may arrive in any order, and a repeated id is read again
    // and replaces the earlier list.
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
          // Each list field is accepted only with the List wire type. Otherwise the whole value is
          // skipped and the property is unchanged.
          if (field.Type == TType.List) {
            {
              Warfog_spots = new List<MsgPortalSpot>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgPortalSpot _elem12;
                _elem12 = new MsgPortalSpot();
                _elem12.Read(iprot);
                Warfog_spots.Add(_elem12);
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
              Warfog_treasures = new List<MsgPortalTreasure>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgPortalTreasure _elem15;
                _elem15 = new MsgPortalTreasure();
                _elem15.Read(iprot);
                Warfog_treasures.Add(_elem15);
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
              Warfogs = new List<MsgPortalWarfog>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgPortalWarfog _elem18;
                _elem18 = new MsgPortalWarfog();
                _elem18.Read(iprot);
                Warfogs.Add(_elem18);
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
    TStruct struc = new TStruct("MsgPortalWarfogResponse");
    oprot.WriteStructBegin(struc);
    // The same TField instance is reused, with Name, Type and ID reset before each field header.
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Warfog_spots != null && __isset.warfog_spots) {
      field.Name = "warfog_spots";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header records Struct as the element type along with the current count, then each
        // element writes itself as a full struct. For example, two spots give a header with count
        // 2 followed by two structs.
        oprot.WriteListBegin(new TList(TType.Struct, Warfog_spots.Count));
        foreach (MsgPortalSpot _iter19 in Warfog_spots)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Warfog_treasures != null && __isset.warfog_treasures) {
      field.Name = "warfog_treasures";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Warfog_treasures.Count));
        foreach (MsgPortalTreasure _iter20 in Warfog_treasures)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Warfogs != null && __isset.warfogs) {
      field.Name = "warfogs";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Warfogs.Count));
        foreach (MsgPortalWarfog _iter21 in Warfogs)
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
  /// List fields appear as the list type name rather than their elements, and null fields leave the
  /// text after their label empty.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalWarfogResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Warfog_spots: ");
    __sb.Append(Warfog_spots);
    __sb.Append(",Warfog_treasures: ");
    __sb.Append(Warfog_treasures);
    __sb.Append(",Warfogs: ");
    __sb.Append(Warfogs);
    __sb.Append(")");
    return __sb.ToString();
  }

}
