/*
 * Holds five strings (device uuid, game id, device OS type, market type and version) and converts
 * them to and from JSON, the Thrift binary form and a debug string. On the wire they are fields 1
 * to 5 in that order, all of type String. Setters flag each field in __isset. Write uses those
 * flags together with a null check to decide what to send, and the two Read overloads fill the
 * same properties. Neither Read resets fields missing from the input, so build a new instance per
 * message unless merging is intended.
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
  public class MsgAuthPrepareRequest : TBase
  {
    /// <summary>
    /// All five backing strings start null. Write checks the matching __isset flag alongside null
    /// before emitting each one.
    /// </summary>
    private string _device_uuid;
    private string _game_id;
    private string _type_device_os;
    private string _type_market;
    private string _version;

    public MsgAuthPrepareRequest() {
    }

    /// <summary>
    /// Each setter records presence before storing the value, so assigning null or an unchanged
    /// value still counts as set.
    /// </summary>
    public string Device_uuid
    {
      get
      {
        return _device_uuid;
      }
      set
      {
        __isset.device_uuid = true;
        this._device_uuid = value;
      }
    }

    public string Game_id
    {
      get
      {
        return _game_id;
      }
      set
      {
        __isset.game_id = true;
        this._game_id = value;
      }
    }

    public string Type_device_os
    {
      get
      {
        return _type_device_os;
      }
      set
      {
        __isset.type_device_os = true;
        this._type_device_os = value;
      }
    }

    public string Type_market
    {
      get
      {
        return _type_market;
      }
      set
      {
        __isset.type_market = true;
        this._type_market = value;
      }
    }

    public string Version
    {
      get
      {
        return _version;
      }
      set
      {
        __isset.version = true;
        this._version = value;
      }
    }

    /// <summary>
    /// One flag per field, false until that field's setter runs. No code here clears a flag.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool device_uuid;
      public bool game_id;
      public bool type_device_os;
      public bool type_market;
      public bool version;
    }

    public void Read (JsonData _value)
    {
      // Keys are checked in field-ID order, and each is copied only when its entry is not null. A
      // non-string entry makes the cast throw partway through, leaving the earlier keys already
      // assigned.
      if (_value["device_uuid"] != null) {
        this.__isset.device_uuid = true;
        Device_uuid = (string)_value["device_uuid"];
      }
      if (_value["game_id"] != null) {
        this.__isset.game_id = true;
        Game_id = (string)_value["game_id"];
      }
      if (_value["type_device_os"] != null) {
        this.__isset.type_device_os = true;
        Type_device_os = (string)_value["type_device_os"];
      }
      if (_value["type_market"] != null) {
        this.__isset.type_market = true;
        Type_market = (string)_value["type_market"];
      }
      if (_value["version"] != null) {
        this.__isset.version = true;
        Version = (string)_value["version"];
      }
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields may arrive in any order because the switch keys on ID. For example, ID 5 with type
      // String sets Version, while ID 3 arriving as an integer type is skipped and Type_device_os
      // keeps its value.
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
              Device_uuid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Game_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Type_device_os = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Type_market = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Version = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 5 are skipped whole, so unknown fields do not stop decoding.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgAuthPrepareRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Fields are emitted in ascending ID order, each only if flagged and non-null. An empty
      // string is still written, because only null is filtered out.
      if (Device_uuid != null && __isset.device_uuid) {
        field.Name = "device_uuid";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Device_uuid);
        oprot.WriteFieldEnd();
      }
      if (Game_id != null && __isset.game_id) {
        field.Name = "game_id";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Game_id);
        oprot.WriteFieldEnd();
      }
      if (Type_device_os != null && __isset.type_device_os) {
        field.Name = "type_device_os";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_device_os);
        oprot.WriteFieldEnd();
      }
      if (Type_market != null && __isset.type_market) {
        field.Name = "type_market";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_market);
        oprot.WriteFieldEnd();
      }
      if (Version != null && __isset.version) {
        field.Name = "version";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Version);
        oprot.WriteFieldEnd();
      }
      // The Stop marker closes the struct even when none of the five fields was written.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthPrepareRequest(");
      // Every field is printed in declaration order whatever its __isset flag; a null field prints
      // as nothing, e.g. "Device_uuid: ,Game_id: ...".
      __sb.Append("Device_uuid: ");
      __sb.Append(Device_uuid);
      __sb.Append(",Game_id: ");
      __sb.Append(Game_id);
      __sb.Append(",Type_device_os: ");
      __sb.Append(Type_device_os);
      __sb.Append(",Type_market: ");
      __sb.Append(Type_market);
      __sb.Append(",Version: ");
      __sb.Append(Version);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
