/*
 * Carries four fields: a public key string, a list of MsgClientInfo entries and two market
 * strings. They use Thrift IDs 1 to 4 and JSON keys of the same names. Both readers build the
 * client list one element at a time, with each MsgClientInfo reading itself from its own JSON node
 * or from the same protocol stream. Write hands each element back to MsgClientInfo.Write inside a
 * list header. As in the other messages, each setter raises its __isset flag and Write skips any
 * field that is null or unflagged.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

namespace QUARIZA
{
  [Serializable]
  public class MsgGameInfo : TBase
  {
    private string _public_key;
    private List<MsgClientInfo> _client_infos;
    private string _market_url;
    private string _market_version;

    public MsgGameInfo() {
    }

    public string Public_key
    {
      get
      {
        return _public_key;
      }
      set
      {
        __isset.public_key = true;
        this._public_key = value;
      }
    }

    /// <summary>
    /// The setter stores the list reference it is given, so later changes to that list show up in
    /// what Write emits.
    /// </summary>
    public List<MsgClientInfo> Client_infos
    {
      get
      {
        return _client_infos;
      }
      set
      {
        __isset.client_infos = true;
        this._client_infos = value;
      }
    }

    public string Market_url
    {
      get
      {
        return _market_url;
      }
      set
      {
        __isset.market_url = true;
        this._market_url = value;
      }
    }

    public string Market_version
    {
      get
      {
        return _market_version;
      }
      set
      {
        __isset.market_version = true;
        this._market_version = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool public_key;
      public bool client_infos;
      public bool market_url;
      public bool market_version;
    }

    public void Read (JsonData _value)
    {
      if (_value["public_key"] != null) {
        this.__isset.public_key = true;
        Public_key = (string)_value["public_key"];
      }
      // A new list replaces any earlier one. A JSON array of length 0 gives an empty list with the
      // flag set, which Write then emits as a list with a count of zero.
      if (_value["client_infos"] != null) {
        this.__isset.client_infos = true;
        Client_infos = new List<MsgClientInfo>();
        JsonData _list1 = _value["client_infos"];
        // Each array item is passed as its own JsonData node to MsgClientInfo.Read. For an array
        // of 3, _i2 runs 0, 1 and 2, and three entries are appended in array order.
        for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
          MsgClientInfo _elem3;
          _elem3 = new MsgClientInfo();
          _elem3.Read(_list1[_i2]);
          Client_infos.Add(_elem3);
        }
      }
      if (_value["market_url"] != null) {
        this.__isset.market_url = true;
        Market_url = (string)_value["market_url"];
      }
      if (_value["market_version"] != null) {
        this.__isset.market_version = true;
        Market_version = (string)_value["market_version"];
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
            if (field.Type == TType.String) {
              Public_key = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // The list header gives the element count, and exactly that many MsgClientInfo structs
            // are then read from the stream before ReadListEnd closes the list.
            if (field.Type == TType.List) {
              {
                Client_infos = new List<MsgClientInfo>();
                TList _list4 = iprot.ReadListBegin();
                // For a count of 0 the loop body never runs, and Client_infos is left as an empty
                // list.
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  MsgClientInfo _elem6;
                  _elem6 = new MsgClientInfo();
                  _elem6.Read(iprot);
                  Client_infos.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Market_url = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Market_version = iprot.ReadString();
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
      TStruct struc = new TStruct("MsgGameInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Public_key != null && __isset.public_key) {
        field.Name = "public_key";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Public_key);
        oprot.WriteFieldEnd();
      }
      if (Client_infos != null && __isset.client_infos) {
        field.Name = "client_infos";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header declares struct elements and the list's current Count. That count must
          // match the number of Write calls below, so the list must not change while it is being
          // written.
          oprot.WriteListBegin(new TList(TType.Struct, Client_infos.Count));
          foreach (MsgClientInfo _iter7 in Client_infos)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Market_url != null && __isset.market_url) {
        field.Name = "market_url";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Market_url);
        oprot.WriteFieldEnd();
      }
      if (Market_version != null && __isset.market_version) {
        field.Name = "market_version";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Market_version);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgGameInfo(");
      __sb.Append("Public_key: ");
      __sb.Append(Public_key);
      __sb.Append(",Client_infos: ");
      // List<T> has no ToString override, so this appends the list's type name rather than the
      // client entries.
      __sb.Append(Client_infos);
      __sb.Append(",Market_url: ");
      __sb.Append(Market_url);
      __sb.Append(",Market_version: ");
      __sb.Append(Market_version);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
