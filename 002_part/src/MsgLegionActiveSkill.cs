/*
 * Groups a daily maximum, a daily remaining count, a usable flag and a nested MsgLegionSkill, and
 * moves them between LitJson data, Thrift streams and text. Field IDs 1 to 4 double as the JSON
 * keys when use_schema is set, and each property setter marks its __isset flag. Write relies on
 * those flags alone for the three value fields, so an int or bool that was never assigned is left
 * out rather than sent as 0 or false. The nested skill must also be non-null to be written.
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
public class MsgLegionActiveSkill : TBase
{
  private int _daily_max;
  private int _daily_remains;
  private bool _is_usable;
  private MsgLegionSkill _skill;

  public MsgLegionActiveSkill() {
  }

  public int Daily_max
  {
    get
    {
      return _daily_max;
    }
    set
    {
      __isset.daily_max = true;
      this._daily_max = value;
    }
  }

  public int Daily_remains
  {
    get
    {
      return _daily_remains;
    }
    set
    {
      __isset.daily_remains = true;
      this._daily_remains = value;
    }
  }

  public bool Is_usable
  {
    get
    {
      return _is_usable;
    }
    set
    {
      __isset.is_usable = true;
      this._is_usable = value;
    }
  }

  public MsgLegionSkill Skill
  {
    get
    {
      return _skill;
    }
    set
    {
      __isset.skill = true;
      this._skill = value;
    }
  }

  /// <summary>
  /// One flag per field. The Read methods set them through the setters, and Write reads them to
  /// decide what to emit.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool daily_max;
    public bool daily_remains;
    public bool is_usable;
    public bool skill;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_daily_max = null;
    if (use_schema) {
      key_daily_max = "1";
    }else {
      key_daily_max = "daily_max";
    }
    // The cast expects the JSON entry to hold an int; an entry of 5 under key "1" or "daily_max"
    // sets Daily_max to 5.
    if (_value[key_daily_max] != null) {
      this.__isset.daily_max = true;
      Daily_max = (int)_value[key_daily_max];
    }
    string key_daily_remains = null;
    if (use_schema) {
      key_daily_remains = "2";
    }else {
      key_daily_remains = "daily_remains";
    }
    if (_value[key_daily_remains] != null) {
      this.__isset.daily_remains = true;
      Daily_remains = (int)_value[key_daily_remains];
    }
    string key_is_usable = null;
    if (use_schema) {
      key_is_usable = "3";
    }else {
      key_is_usable = "is_usable";
    }
    if (_value[key_is_usable] != null) {
      this.__isset.is_usable = true;
      Is_usable = (bool)_value[key_is_usable];
    }
    string key_skill = null;
    if (use_schema) {
      key_skill = "4";
    }else {
      key_skill = "skill";
    }
    // The nested object gets a fresh MsgLegionSkill and is parsed with the same use_schema choice,
    // so its keys follow the same naming mode.
    if (_value[key_skill] != null) {
      this.__isset.skill = true;
      Skill = new MsgLegionSkill();
      Skill.Read(_value[key_skill], use_schema);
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
      // Fields can arrive in any order. Each case checks the wire type before reading, and an ID
      // outside 1 to 4 or a mismatched type is skipped.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Daily_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Daily_remains = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Bool) {
            Is_usable = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            // A new MsgLegionSkill is created each time field 4 is read, so an earlier Skill
            // object is not reused.
            Skill = new MsgLegionSkill();
            Skill.Read(iprot);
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
    TStruct struc = new TStruct("MsgLegionActiveSkill");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Only the flag is checked here: setting Daily_max to 0 still writes 0, while never setting it
    // writes nothing.
    if (__isset.daily_max) {
      field.Name = "daily_max";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Daily_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.daily_remains) {
      field.Name = "daily_remains";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Daily_remains);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_usable) {
      field.Name = "is_usable";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_usable);
      oprot.WriteFieldEnd();
    }
    if (Skill != null && __isset.skill) {
      field.Name = "skill";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Skill.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionActiveSkill(");
    __sb.Append("Daily_max: ");
    // Value fields print even when unset, showing their defaults 0 and False, and a null Skill
    // prints as nothing.
    __sb.Append(Daily_max);
    __sb.Append(",Daily_remains: ");
    __sb.Append(Daily_remains);
    __sb.Append(",Is_usable: ");
    __sb.Append(Is_usable);
    __sb.Append(",Skill: ");
    __sb.Append(Skill);
    __sb.Append(")");
    return __sb.ToString();
  }

}
