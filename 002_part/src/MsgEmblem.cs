/*
 * Carries three optional 32-bit integer limits, emblem1_max to emblem3_max, with field ids 1 to 3,
 * and converts them to and from JSON and a Thrift protocol. Each setter marks its flag in __isset.
 * Because the values are ints, Write relies on those flags alone to decide which fields to send.
 * Reading assigns only the fields found in the input, so the other fields keep their current
 * values and flags.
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
public class MsgEmblem : TBase
{
  private int _emblem1_max;
  private int _emblem2_max;
  private int _emblem3_max;

  public MsgEmblem() {
  }

  public int Emblem1_max
  {
    get
    {
      return _emblem1_max;
    }
    set
    {
      __isset.emblem1_max = true;
      this._emblem1_max = value;
    }
  }

  public int Emblem2_max
  {
    get
    {
      return _emblem2_max;
    }
    set
    {
      __isset.emblem2_max = true;
      this._emblem2_max = value;
    }
  }

  public int Emblem3_max
  {
    get
    {
      return _emblem3_max;
    }
    set
    {
      __isset.emblem3_max = true;
      this._emblem3_max = value;
    }
  }

  /// <summary>
  /// Distinguishes an assigned value from the int default of 0. Within this class, only Write reads
  /// it.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool emblem1_max;
    public bool emblem2_max;
    public bool emblem3_max;
  }

  /// <summary>
  /// Each key is the field id as a string when use_schema is true, else the field name; for
  /// example, Emblem2_max is read from "2" or from "emblem2_max".
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_emblem1_max = null;
    if (use_schema) {
      key_emblem1_max = "1";
    }else {
      key_emblem1_max = "emblem1_max";
    }
    if (_value[key_emblem1_max] != null) {
      this.__isset.emblem1_max = true;
      Emblem1_max = (int)_value[key_emblem1_max];
    }
    string key_emblem2_max = null;
    if (use_schema) {
      key_emblem2_max = "2";
    }else {
      key_emblem2_max = "emblem2_max";
    }
    if (_value[key_emblem2_max] != null) {
      this.__isset.emblem2_max = true;
      Emblem2_max = (int)_value[key_emblem2_max];
    }
    string key_emblem3_max = null;
    if (use_schema) {
      key_emblem3_max = "3";
    }else {
      key_emblem3_max = "emblem3_max";
    }
    if (_value[key_emblem3_max] != null) {
      this.__isset.emblem3_max = true;
      Emblem3_max = (int)_value[key_emblem3_max];
    }
  }

  /// <summary>
  /// Each id expects an I32. A field of another type, or an unknown id, is skipped, so a sender
  /// using a different type for an id leaves that property unassigned.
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
            Emblem1_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Emblem2_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Emblem3_max = iprot.ReadI32();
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
  /// Fields are written in id order, and only if flagged. For example, after setting only
  /// Emblem3_max = 5, the output holds field 3 with the value 5, then the Stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgEmblem");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.emblem1_max) {
      field.Name = "emblem1_max";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Emblem1_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.emblem2_max) {
      field.Name = "emblem2_max";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Emblem2_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.emblem3_max) {
      field.Name = "emblem3_max";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Emblem3_max);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Unset limits print as 0, the same as limits explicitly set to 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgEmblem(");
    __sb.Append("Emblem1_max: ");
    __sb.Append(Emblem1_max);
    __sb.Append(",Emblem2_max: ");
    __sb.Append(Emblem2_max);
    __sb.Append(",Emblem3_max: ");
    __sb.Append(Emblem3_max);
    __sb.Append(")");
    return __sb.ToString();
  }

}
