/*
 * Holds five strings (game id, provider type, provider token, device OS type and device uuid) and
 * converts them to and from JSON, the Thrift binary form and a debug string. On the wire they are
 * fields 1 to 5 in that order, all String. This numbering differs from MsgAuthPrepareRequest,
 * where game id is field 2 and device uuid is field 1, so IDs cannot be shared between the two.
 * Setters flag presence in __isset. Write sends only flagged, non-null values, and the Read
 * overloads never clear fields the input omits.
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
  public class MsgAuthSignupRequest : TBase
  {
    /// <summary>
    /// Backing strings start null. They change only through the properties, which keep the __isset
    /// flags in step.
    /// </summary>
    private string _game_id;
    private string _type_provider;
    private string _provider_token;
    private string _type_device_os;
    private string _device_uuid;

    public MsgAuthSignupRequest() {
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

    public string Type_provider
    {
      get
      {
        return _type_provider;
      }
      set
      {
        __isset.type_provider = true;
        this._type_provider = value;
      }
    }

    public string Provider_token
    {
      get
      {
        return _provider_token;
      }
      set
      {
        __isset.provider_token = true;
        this._provider_token = value;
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

    /// <summary>
    /// One presence flag per field, false on construction and never reset by any code here.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool game_id;
      public bool type_provider;
      public bool provider_token;
      public bool type_device_os;
      public bool device_uuid;
    }

    public void Read (JsonData _value)
    {
      // Keys are read in ID order, each only when its entry is not null. A non-string entry makes
      // the cast throw, leaving earlier keys already copied and later ones untouched.
      if (_value["game_id"] != null) {
        this.__isset.game_id = true;
        Game_id = (string)_value["game_id"];
      }
      if (_value["type_provider"] != null) {
        this.__isset.type_provider = true;
        Type_provider = (string)_value["type_provider"];
      }
      if (_value["provider_token"] != null) {
        this.__isset.provider_token = true;
        Provider_token = (string)_value["provider_token"];
      }
      if (_value["type_device_os"] != null) {
        this.__isset.type_device_os = true;
        Type_device_os = (string)_value["type_device_os"];
      }
      if (_value["device_uuid"] != null) {
        this.__isset.device_uuid = true;
        Device_uuid = (string)_value["device_uuid"];
      }
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Reads tagged fields in whatever order they arrive until Stop. For example, ID 4 with type
      // String sets Type_device_os, while ID 4 as a list is skipped whole.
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
              Game_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Type_provider = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Provider_token is set only from a String-typed field 3; any other type leaves it
            // unchanged.
            if (field.Type == TType.String) {
              Provider_token = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Type_device_os = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Device_uuid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 5 are skipped without error.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgAuthSignupRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Fields go out in ascending ID order, each only if flagged and non-null. For example,
      // setting only Game_id and Device_uuid emits fields 1 and 5 and then Stop.
      if (Game_id != null && __isset.game_id) {
        field.Name = "game_id";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Game_id);
        oprot.WriteFieldEnd();
      }
      if (Type_provider != null && __isset.type_provider) {
        field.Name = "type_provider";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_provider);
        oprot.WriteFieldEnd();
      }
      if (Provider_token != null && __isset.provider_token) {
        field.Name = "provider_token";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Provider_token);
        oprot.WriteFieldEnd();
      }
      if (Type_device_os != null && __isset.type_device_os) {
        field.Name = "type_device_os";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_device_os);
        oprot.WriteFieldEnd();
      }
      if (Device_uuid != null && __isset.device_uuid) {
        field.Name = "device_uuid";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Device_uuid);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the struct whether or not any field was written.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthSignupRequest(");
      __sb.Append("Game_id: ");
      __sb.Append(Game_id);
      __sb.Append(",Type_provider: ");
      __sb.Append(Type_provider);
      __sb.Append(",Provider_token: ");
      // The provider token is printed in full, and a null value prints as nothing.
      __sb.Append(Provider_token);
      __sb.Append(",Type_device_os: ");
      __sb.Append(Type_device_os);
      __sb.Append(",Device_uuid: ");
      __sb.Append(Device_uuid);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
