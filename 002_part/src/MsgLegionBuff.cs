/*
 * Describes a legion buff with three strings (desc, id, name) and three integers (expires_in,
 * level, life_time) and converts it to and from Thrift protocols and LitJson trees. Field IDs run
 * 1 to 6 in the order desc, expires_in, id, level, life_time, name, and the same numbers serve as
 * JSON keys in schema mode. Setters flag presence; Write checks strings for null as well as their
 * flag, but writes integers on the flag alone.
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
public class MsgLegionBuff : TBase
{
  private string _desc;
  /// <summary>
  /// Integer fields have no null state, so an unread one stays 0 and only its __isset flag shows it
  /// was never supplied.
  /// </summary>
  private int _expires_in;
  private string _id;
  private int _level;
  private int _life_time;
  private string _name;

  public MsgLegionBuff() {
  }

  public string Desc
  {
    get
    {
      return _desc;
    }
    set
    {
      __isset.desc = true;
      this._desc = value;
    }
  }

  public int Expires_in
  {
    get
    {
      return _expires_in;
    }
    set
    {
      __isset.expires_in = true;
      this._expires_in = value;
    }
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

  public int Life_time
  {
    get
    {
      return _life_time;
    }
    set
    {
      __isset.life_time = true;
      this._life_time = value;
    }
  }

  public string Name
  {
    get
    {
      return _name;
    }
    set
    {
      __isset.name = true;
      this._name = value;
    }
  }

  /// <summary>
  /// Flags are never cleared by this class, so once a field is set it stays marked for the life of
  /// the instance.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool desc;
    public bool expires_in;
    public bool id;
    public bool level;
    public bool life_time;
    public bool name;
  }

  /// <summary>
  /// Worked example: with use_schema false and input {"level":3}, only key "level" is found, so
  /// Level becomes 3 and __isset.level is set; with use_schema true the same value would be looked
  /// up under "4".
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_desc = null;
    if (use_schema) {
      key_desc = "1";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "2";
    }else {
      key_expires_in = "expires_in";
    }
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
    }
    string key_id = null;
    if (use_schema) {
      key_id = "3";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "4";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_life_time = null;
    if (use_schema) {
      key_life_time = "5";
    }else {
      key_life_time = "life_time";
    }
    if (_value[key_life_time] != null) {
      this.__isset.life_time = true;
      Life_time = (int)_value[key_life_time];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "6";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
  }

  /// <summary>
  /// Reads until Stop, accepting IDs 1, 3 and 6 only as strings and IDs 2, 4 and 5 only as I32; a
  /// mismatched type or an unknown ID is skipped, so the stream stays aligned for the next header.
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
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Life_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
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
  /// Fields are written in ascending ID order, and the Stop marker closes the struct. Continuing
  /// the earlier example, an instance that only had Level set writes just field 4 with value 3,
  /// then Stop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionBuff");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A string is written only when flagged and non-null, so setting Desc to null keeps the flag
    // yet emits nothing.
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    // Integers are written whenever flagged, including a value of 0 or a negative value.
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.life_time) {
      field.Name = "life_time";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Life_time);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Appends all six fields in ID order; unset strings add nothing after their label and unset
  /// integers show 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionBuff(");
    __sb.Append("Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Life_time: ");
    __sb.Append(Life_time);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(")");
    return __sb.ToString();
  }

}
