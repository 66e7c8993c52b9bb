/*
 * Carries one experience-table row of two integers between a LitJson tree, a Thrift protocol
 * stream and a debug string. Each property setter raises the matching flag in __isset, and Write
 * sends only flagged fields. Both Read methods fill the object through those setters, so whatever
 * they load is flagged and written again by a later Write.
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
public class MsgExpTable : TBase
{
  private int _level;
  private int _need_exp;

  public MsgExpTable() {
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

  public int Need_exp
  {
    get
    {
      return _need_exp;
    }
    set
    {
      __isset.need_exp = true;
      this._need_exp = value;
    }
  }

  /// <summary>
  /// Presence flags, all false on a new instance. Neither Read clears them, so a reused instance
  /// keeps flags and values from earlier reads.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool level;
    public bool need_exp;
  }

  /// <summary>
  /// With use_schema the keys are the field IDs as strings, otherwise the field names. For example,
  /// {"1":5,"2":120} and {"level":5,"need_exp":120} both give Level 5 and Need_exp 120.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_level = null;
    if (use_schema) {
      key_level = "1";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_need_exp = null;
    if (use_schema) {
      key_need_exp = "2";
    }else {
      key_need_exp = "need_exp";
    }
    if (_value[key_need_exp] != null) {
      this.__isset.need_exp = true;
      Need_exp = (int)_value[key_need_exp];
    }
  }

  /// <summary>
  /// Loops until the Stop marker. Fields 1 and 2 are stored only when typed I32. A wrong type or an
  /// unknown ID is skipped whole, so the next field header is read from the right position.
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
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Need_exp = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgExpTable");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // If only Level was set, the output is field 1 and then the stop marker, and a reader leaves
    // Need_exp at 0.
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_exp) {
      field.Name = "need_exp";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_exp);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgExpTable(");
    __sb.Append("Level: ");
    __sb.Append(Level);
    __sb.Append(",Need_exp: ");
    __sb.Append(Need_exp);
    __sb.Append(")");
    return __sb.ToString();
  }

}
