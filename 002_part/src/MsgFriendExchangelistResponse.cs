/*
 * Carries one optional list of MsgExchange items between LitJson data, Thrift input streams and
 * Thrift output streams. Each item converts itself through MsgExchange's own Read and Write, which
 * receive the same use_schema flag or protocol as the list that holds them. The Exchanges setter
 * raises __isset.exchanges, and Write checks that flag and a non-null list before emitting field
 * 1.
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
public class MsgFriendExchangelistResponse : TBase
{
  private List<MsgExchange> _exchanges;

  public MsgFriendExchangelistResponse() {
  }

  public List<MsgExchange> Exchanges
  {
    get
    {
      return _exchanges;
    }
    set
    {
      __isset.exchanges = true;
      this._exchanges = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool exchanges;
  }

  /// <summary>
  /// The key is "1" under use_schema, otherwise "exchanges". The list is rebuilt from scratch, with
  /// one MsgExchange per array element, in order.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_exchanges = null;
    if (use_schema) {
      key_exchanges = "1";
    }else {
      key_exchanges = "exchanges";
    }
    if (_value[key_exchanges] != null) {
      this.__isset.exchanges = true;
      Exchanges = new List<MsgExchange>();
      JsonData _list1 = _value[key_exchanges];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgExchange _elem3;
        _elem3 = new MsgExchange();
        _elem3.Read(_list1[_i2], use_schema);
        Exchanges.Add(_elem3);
      }
    }
  }

  /// <summary>
  /// Accepts field 1 only with wire type List. The header's count decides how many MsgExchange
  /// structs are read, and a second field 1 would replace the first list.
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
              Exchanges = new List<MsgExchange>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgExchange _elem6;
                _elem6 = new MsgExchange();
                _elem6.Read(iprot);
                Exchanges.Add(_elem6);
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
    TStruct struc = new TStruct("MsgFriendExchangelistResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Exchanges != null && __isset.exchanges) {
      field.Name = "exchanges";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // A zero-length list is still written as a header with count 0, so a list that was set but
        // is empty round-trips as empty rather than absent.
        oprot.WriteListBegin(new TList(TType.Struct, Exchanges.Count));
        foreach (MsgExchange _iter7 in Exchanges)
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

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendExchangelistResponse(");
    __sb.Append("Exchanges: ");
    // Appends the list's type name rather than its items, or nothing when the list is null.
    __sb.Append(Exchanges);
    __sb.Append(")");
    return __sb.ToString();
  }

}
