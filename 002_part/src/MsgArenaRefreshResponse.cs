/*
 * Carries an arena record and a lord record and converts them to and from two encodings: a LitJson
 * tree and a Thrift protocol stream. The property setters flag each field in __isset, and Write
 * emits a field only when that flag is set and the value is non-null, so a new instance with
 * nothing assigned writes an empty struct. Both Read overloads create fresh MsgArena and MsgLord
 * objects and delegate to their own Read methods with the same input, so decoding recurses through
 * the nested types.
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
public class MsgArenaRefreshResponse : TBase
{
  private MsgArena _arena;
  private MsgLord _lord;

  public MsgArenaRefreshResponse() {
  }

  public MsgArena Arena
  {
    get
    {
      return _arena;
    }
    set
    {
      // Marks the field as present even when value is null; Write still leaves a null out because
      // it tests both conditions.
      __isset.arena = true;
      this._arena = value;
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
    public bool arena;
    public bool lord;
  }

  /// <summary>
  /// use_schema picks the key style: true looks arena up under "1" and lord under "2", the Thrift
  /// field ids, while false uses the field names; the flag is passed down so nested records read
  /// with the same style.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_arena = null;
    if (use_schema) {
      key_arena = "1";
    }else {
      key_arena = "arena";
    }
    if (_value[key_arena] != null) {
      this.__isset.arena = true;
      Arena = new MsgArena();
      Arena.Read(_value[key_arena], use_schema);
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
          if (field.Type == TType.Struct) {
            Arena = new MsgArena();
            Arena.Read(iprot);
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
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgArenaRefreshResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Arena != null && __isset.arena) {
      field.Name = "arena";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Arena.Write(oprot);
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgArenaRefreshResponse(");
    __sb.Append("Arena: ");
    __sb.Append(Arena);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(")");
    return __sb.ToString();
  }

}
