/*
 * Models a six-field reply made of an amount, end and success flags, a nested lord record, a
 * nested spot record and a list of talk records. It is serialized through Thrift protocols or read
 * from LitJson trees. Property setters record presence in __isset, and Write emits only the
 * recorded fields. Nested records and list elements read and write themselves from the same
 * protocol object or with the same use_schema choice, so one key mode applies to the whole tree.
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
public class MsgPortalNegotiateResponse : TBase
{
  /// <summary>
  /// The three value-type fields default to 0 and false. Write relies solely on their flags, so an
  /// unset Is_success is omitted rather than sent as false.
  /// </summary>
  private int _amount;
  private bool _is_end;
  private bool _is_success;
  private MsgLord _lord;
  private MsgPortalSpot _spot;
  private List<MsgNegoTalk> _talks;

  public MsgPortalNegotiateResponse() {
  }

  public int Amount
  {
    get
    {
      return _amount;
    }
    set
    {
      __isset.amount = true;
      this._amount = value;
    }
  }

  public bool Is_end
  {
    get
    {
      return _is_end;
    }
    set
    {
      __isset.is_end = true;
      this._is_end = value;
    }
  }

  public bool Is_success
  {
    get
    {
      return _is_success;
    }
    set
    {
      __isset.is_success = true;
      this._is_success = value;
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

  public List<MsgNegoTalk> Talks
  {
    get
    {
      return _talks;
    }
    set
    {
      __isset.talks = true;
      this._talks = value;
    }
  }

  /// <summary>
  /// One flag per field, in the same order as field IDs 1 to 6.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool amount;
    public bool is_end;
    public bool is_success;
    public bool lord;
    public bool spot;
    public bool talks;
  }

  /// <summary>
  /// Looks up each field under its ID string in schema mode, for example "4" for lord, or under its
  /// name otherwise. A null node leaves the current value in place.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_amount = null;
    if (use_schema) {
      key_amount = "1";
    }else {
      key_amount = "amount";
    }
    if (_value[key_amount] != null) {
      this.__isset.amount = true;
      // The cast requires an integer node.
      Amount = (int)_value[key_amount];
    }
    string key_is_end = null;
    if (use_schema) {
      key_is_end = "2";
    }else {
      key_is_end = "is_end";
    }
    if (_value[key_is_end] != null) {
      this.__isset.is_end = true;
      Is_end = (bool)_value[key_is_end];
    }
    string key_is_success = null;
    if (use_schema) {
      key_is_success = "3";
    }else {
      key_is_success = "is_success";
    }
    if (_value[key_is_success] != null) {
      this.__isset.is_success = true;
      Is_success = (bool)_value[key_is_success];
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "4";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      // A new MsgLord is built before reading, so an earlier nested object is never reused or
      // partly overwritten.
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_spot = null;
    if (use_schema) {
      key_spot = "5";
    }else {
      key_spot = "spot";
    }
    if (_value[key_spot] != null) {
      this.__isset.spot = true;
      Spot = new MsgPortalSpot();
      Spot.Read(_value[key_spot], use_schema);
    }
    string key_talks = null;
    if (use_schema) {
      key_talks = "6";
    }else {
      key_talks = "talks";
    }
    if (_value[key_talks] != null) {
      this.__isset.talks = true;
      // Elements are read in index order, so Talks keeps the order of the JSON array.
      Talks = new List<MsgNegoTalk>();
      JsonData _list1 = _value[key_talks];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgNegoTalk _elem3;
        _elem3 = new MsgNegoTalk();
        _elem3.Read(_list1[_i2], use_schema);
        Talks.Add(_elem3);
      }
    }
  }

  /// <summary>
  /// Field loop that ends at TType.Stop. Nested records are accepted only under TType.Struct and
  /// the talk list only under TType.List; a mismatched type or an unknown ID is skipped so the
  /// reader stays aligned on the next field header.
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
          if (field.Type == TType.I32) {
            Amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Is_end = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Bool) {
            Is_success = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            // Assigning through the property marks lord present before its contents are read.
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Spot = new MsgPortalSpot();
            Spot.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              Talks = new List<MsgNegoTalk>();
              // The element count comes from the list header, and each MsgNegoTalk consumes its
              // own struct from the protocol.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgNegoTalk _elem6;
                _elem6 = new MsgNegoTalk();
                _elem6.Read(iprot);
                Talks.Add(_elem6);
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

  /// <summary>
  /// Fields are emitted in ID order 1 to 6 using one reused TField. Lord, Spot and Talks need a
  /// non-null value as well as their flag.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalNegotiateResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.amount) {
      field.Name = "amount";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_end) {
      field.Name = "is_end";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_end);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_success) {
      field.Name = "is_success";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_success);
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Spot != null && __isset.spot) {
      field.Name = "spot";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Spot.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Talks != null && __isset.talks) {
      field.Name = "talks";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares struct elements and the current count, so Talks must not change
        // while it is being written.
        oprot.WriteListBegin(new TList(TType.Struct, Talks.Count));
        foreach (MsgNegoTalk _iter7 in Talks)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested records print through their own ToString, Talks prints as the list's type name, and
  /// null values add nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalNegotiateResponse(");
    __sb.Append("Amount: ");
    __sb.Append(Amount);
    __sb.Append(",Is_end: ");
    __sb.Append(Is_end);
    __sb.Append(",Is_success: ");
    __sb.Append(Is_success);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Spot: ");
    __sb.Append(Spot);
    __sb.Append(",Talks: ");
    __sb.Append(Talks);
    __sb.Append(")");
    return __sb.ToString();
  }

}
