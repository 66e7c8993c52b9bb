/*
 * Holds a status string, a message string, two 64-bit maintenance values and a nested MsgGameInfo,
 * and converts them to and from JSON, the Thrift binary form (fields 1 to 5, typed String, String,
 * I64, I64, Struct) and a debug string. Setters raise the matching __isset flag. Write sends the
 * string and struct fields only when flagged and non-null, but sends the long fields on the flag
 * alone, since a long cannot be null. The nested MsgGameInfo parses and writes itself. Reads fill
 * properties without clearing those the input lacks.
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
  public class MsgAuthPrepareResponse : TBase
  {
    private string _status_game;
    private string _message;
    /// <summary>
    /// These longs default to 0, so only the __isset flags tell an unset 0 from an explicit 0.
    /// </summary>
    private long _maintenance_begin;
    private long _maintenance_end;
    private MsgGameInfo _game_info;

    public MsgAuthPrepareResponse() {
    }

    public string Status_game
    {
      get
      {
        return _status_game;
      }
      set
      {
        __isset.status_game = true;
        this._status_game = value;
      }
    }

    public string Message
    {
      get
      {
        return _message;
      }
      set
      {
        __isset.message = true;
        this._message = value;
      }
    }

    public long Maintenance_begin
    {
      get
      {
        return _maintenance_begin;
      }
      set
      {
        __isset.maintenance_begin = true;
        this._maintenance_begin = value;
      }
    }

    public long Maintenance_end
    {
      get
      {
        return _maintenance_end;
      }
      set
      {
        __isset.maintenance_end = true;
        this._maintenance_end = value;
      }
    }

    public MsgGameInfo Game_info
    {
      get
      {
        return _game_info;
      }
      set
      {
        __isset.game_info = true;
        this._game_info = value;
      }
    }

    /// <summary>
    /// One flag per field, false on construction and never cleared here. For the two longs it is
    /// the only sign that a value was given.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool status_game;
      public bool message;
      public bool maintenance_begin;
      public bool maintenance_end;
      public bool game_info;
    }

    public void Read (JsonData _value)
    {
      if (_value["status_game"] != null) {
        this.__isset.status_game = true;
        Status_game = (string)_value["status_game"];
      }
      if (_value["message"] != null) {
        this.__isset.message = true;
        Message = (string)_value["message"];
      }
      // A null entry leaves Maintenance_begin at its earlier value, which is 0 on a new object,
      // with its flag still false.
      if (_value["maintenance_begin"] != null) {
        this.__isset.maintenance_begin = true;
        Maintenance_begin = (long)_value["maintenance_begin"];
      }
      if (_value["maintenance_end"] != null) {
        this.__isset.maintenance_end = true;
        Maintenance_end = (long)_value["maintenance_end"];
      }
      // A new MsgGameInfo replaces any earlier one and reads the nested JSON object itself.
      if (_value["game_info"] != null) {
        this.__isset.game_info = true;
        Game_info = new MsgGameInfo();
        Game_info.Read(_value["game_info"]);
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
              Status_game = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Message = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Only an I64-typed field 3 is taken. If field 3 arrives as I32, it is skipped, and both
          // Maintenance_begin and its flag stay as they were.
          case 3:
            if (field.Type == TType.I64) {
              Maintenance_begin = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I64) {
              Maintenance_end = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // The nested struct is read in place from the same protocol, so it must consume
            // exactly its own fields up to its Stop marker.
            if (field.Type == TType.Struct) {
              Game_info = new MsgGameInfo();
              Game_info.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs other than 1 to 5 are skipped whole.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgAuthPrepareResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Status_game != null && __isset.status_game) {
        field.Name = "status_game";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Status_game);
        oprot.WriteFieldEnd();
      }
      if (Message != null && __isset.message) {
        field.Name = "message";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Message);
        oprot.WriteFieldEnd();
      }
      // No null test is possible for a long, so the flag alone decides. Assigning 0 writes field 3
      // with value 0, while never assigning it omits field 3 entirely.
      if (__isset.maintenance_begin) {
        field.Name = "maintenance_begin";
        field.Type = TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Maintenance_begin);
        oprot.WriteFieldEnd();
      }
      if (__isset.maintenance_end) {
        field.Name = "maintenance_end";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Maintenance_end);
        oprot.WriteFieldEnd();
      }
      if (Game_info != null && __isset.game_info) {
        field.Name = "game_info";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        Game_info.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Always written, so readers stop even when every field was omitted.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthPrepareResponse(");
      __sb.Append("Status_game: ");
      __sb.Append(Status_game);
      __sb.Append(",Message: ");
      __sb.Append(Message);
      __sb.Append(",Maintenance_begin: ");
      // An unset long prints as 0 here, so this text cannot tell unset from zero; check __isset
      // for that.
      __sb.Append(Maintenance_begin);
      __sb.Append(",Maintenance_end: ");
      __sb.Append(Maintenance_end);
      __sb.Append(",Game_info: ");
      __sb.Append(Game_info);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
