/*
 * Bundles a list of MsgFriend entries, two int counters and a nested MsgLord. It reads them from
 * LitJson data or a Thrift stream and writes them back to a Thrift stream. Nested values are
 * handled by calling each one's own Read or Write with the same use_schema flag or protocol, so
 * list items and the lord follow their container's format. Setters raise per-field __isset flags.
 * Write emits the ints on the flag alone and the list and lord only when they are also non-null,
 * in ascending id order 1 through 4.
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
public class MsgFriendExchangeallResponse : TBase
{
  private List<MsgFriend> _friends;
  private int _exchange_count;
  private int _lp_gain;
  private MsgLord _lord;

  public MsgFriendExchangeallResponse() {
  }

  public List<MsgFriend> Friends
  {
    get
    {
      return _friends;
    }
    set
    {
      __isset.friends = true;
      this._friends = value;
    }
  }

  public int Exchange_count
  {
    get
    {
      return _exchange_count;
    }
    set
    {
      __isset.exchange_count = true;
      this._exchange_count = value;
    }
  }

  public int Lp_gain
  {
    get
    {
      return _lp_gain;
    }
    set
    {
      __isset.lp_gain = true;
      this._lp_gain = value;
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool friends;
    public bool exchange_count;
    public bool lp_gain;
    public bool lord;
  }

  /// <summary>
  /// Under use_schema the keys are the strings "1" to "4", otherwise the field names; each is read
  /// only when its indexed value is non-null.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_friends = null;
    if (use_schema) {
      key_friends = "1";
    }else {
      key_friends = "friends";
    }
    // A new list is created before filling, so an earlier Friends list is replaced, not appended
    // to. Each array element becomes its own MsgFriend read with the same use_schema. For example,
    // a three-element array yields Friends.Count == 3 in the same order, and an empty array gives
    // an empty, flagged list.
    if (_value[key_friends] != null) {
      this.__isset.friends = true;
      Friends = new List<MsgFriend>();
      JsonData _list1 = _value[key_friends];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgFriend _elem3;
        _elem3 = new MsgFriend();
        _elem3.Read(_list1[_i2], use_schema);
        Friends.Add(_elem3);
      }
    }
    string key_exchange_count = null;
    if (use_schema) {
      key_exchange_count = "2";
    }else {
      key_exchange_count = "exchange_count";
    }
    if (_value[key_exchange_count] != null) {
      this.__isset.exchange_count = true;
      Exchange_count = (int)_value[key_exchange_count];
    }
    string key_lp_gain = null;
    if (use_schema) {
      key_lp_gain = "3";
    }else {
      key_lp_gain = "lp_gain";
    }
    if (_value[key_lp_gain] != null) {
      this.__isset.lp_gain = true;
      Lp_gain = (int)_value[key_lp_gain];
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "4";
    }else {
      key_lord = "lord";
    }
    // A new MsgLord is built and filled by MsgLord.Read from the nested JSON value.
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
  }

  /// <summary>
  /// Dispatches on field id. Each case checks the wire type first and skips a mismatch whole, so
  /// the stream stays aligned.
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
              // The element count comes from the list header. The header's element type is not
              // checked; each element is read as a MsgFriend struct. A repeated field 1 replaces
              // the list instead of extending it.
              Friends = new List<MsgFriend>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgFriend _elem6;
                _elem6 = new MsgFriend();
                _elem6.Read(iprot);
                Friends.Add(_elem6);
              }
              // Closes the list so the protocol is positioned for the ReadFieldEnd that follows.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Exchange_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Lp_gain = iprot.ReadI32();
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
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendExchangeallResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The list header records element type Struct and Friends.Count, which the reading side uses
    // to know how many elements follow; each MsgFriend then writes itself.
    if (Friends != null && __isset.friends) {
      field.Name = "friends";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Friends.Count));
        foreach (MsgFriend _iter7 in Friends)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Both counters are emitted whenever they are flagged, including a value of zero.
    if (__isset.exchange_count) {
      field.Name = "exchange_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exchange_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.lp_gain) {
      field.Name = "lp_gain";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lp_gain);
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendExchangeallResponse(");
    __sb.Append("Friends: ");
    // List<T>.ToString yields the type name rather than the elements, so Friends shows as a type
    // name here; a null list appends nothing.
    __sb.Append(Friends);
    __sb.Append(",Exchange_count: ");
    __sb.Append(Exchange_count);
    __sb.Append(",Lp_gain: ");
    __sb.Append(Lp_gain);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(")");
    return __sb.ToString();
  }

}
