/*
 * Holds an id string, a 32-bit level and a 64-bit maximum hp, and moves them between objects and
 * JSON or a Thrift protocol. Setters raise __isset flags that decide which fields Write emits, and
 * both readers raise the same flags when they find a value. Field numbers 1 to 3 are used both as
 * binary field IDs and, in schema mode, as JSON keys.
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
public class MsgBattleWallInfo : TBase
{
  private string _id;
  private int _level;
  private long _hp_max;

  public MsgBattleWallInfo() {
  }

  public string Id
  {
    get
    {
      return _id;
    }
    set
    {
      __isset.id = true;
      this._id = value;
    }
  }

  public int Level
  {
    get
    {
      return _level;
    }
    set
    {
      __isset.level = true;
      this._level = value;
    }
  }

  public long Hp_max
  {
    get
    {
      return _hp_max;
    }
    set
    {
      __isset.hp_max = true;
      this._hp_max = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool level;
    public bool hp_max;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_id = null;
    if (use_schema) {
      key_id = "1";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "2";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_hp_max = null;
    if (use_schema) {
      key_hp_max = "3";
    }else {
      key_hp_max = "hp_max";
    }
    // Hp_max is converted to long from JSON. On the wire, field 3 is expected as I64; an I32 sent
    // there would be skipped rather than widened.
    if (_value[key_hp_max] != null) {
      this.__isset.hp_max = true;
      Hp_max = (long)_value[key_hp_max];
    }
  }

  /// <summary>
  /// Fields that are absent from the stream keep the values they had before the call. Unknown IDs
  /// and mismatched wire types are skipped.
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
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I64) {
            Hp_max = iprot.ReadI64();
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
    TStruct struc = new TStruct("MsgBattleWallInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Id needs a non-null value as well as its flag to be written.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    // Level and Hp_max are sent whenever they are flagged, even when their value is zero.
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.hp_max) {
      field.Name = "hp_max";
      field.Type = TType.I64;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Hp_max);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Shows every value regardless of flags, so an unset level prints as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattleWallInfo(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Hp_max: ");
    __sb.Append(Hp_max);
    __sb.Append(")");
    return __sb.ToString();
  }

}
