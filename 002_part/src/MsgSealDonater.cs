/*
 * Carries four optional fields, donate_point, lord_id, lord_name and rank, with IDs 1 to 4, and
 * converts them to and from a LitJson tree or a Thrift protocol stream. Every property setter
 * records presence in __isset, and both Read methods assign through the setters, so whatever they
 * load is written back by Write. Reading assigns only the fields it finds and leaves the rest of
 * an existing object untouched. Write uses the flags to tell an unset integer from one set to
 * zero.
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
public class MsgSealDonater : TBase
{
  private int _donate_point;
  private string _lord_id;
  private string _lord_name;
  private int _rank;

  public MsgSealDonater() {
  }

  public int Donate_point
  {
    get
    {
      return _donate_point;
    }
    set
    {
      __isset.donate_point = true;
      this._donate_point = value;
    }
  }

  public string Lord_id
  {
    get
    {
      return _lord_id;
    }
    set
    {
      __isset.lord_id = true;
      this._lord_id = value;
    }
  }

  public string Lord_name
  {
    get
    {
      return _lord_name;
    }
    set
    {
      __isset.lord_name = true;
      this._lord_name = value;
    }
  }

  public int Rank
  {
    get
    {
      return _rank;
    }
    set
    {
      __isset.rank = true;
      this._rank = value;
    }
  }

  /// <summary>
  /// Public struct field, so a caller can clear a flag in place, e.g. donater.__isset.rank = false,
  /// which keeps Rank but drops field 4 from Write.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool donate_point;
    public bool lord_id;
    public bool lord_name;
    public bool rank;
  }

  /// <summary>
  /// use_schema picks the key style: true looks up "1" to "4", false looks up the field names. For
  /// example, {"2":"abc","4":3} with use_schema true sets Lord_id to abc and Rank to 3, and leaves
  /// the other two fields and their flags as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_donate_point = null;
    if (use_schema) {
      key_donate_point = "1";
    }else {
      key_donate_point = "donate_point";
    }
    if (_value[key_donate_point] != null) {
      this.__isset.donate_point = true;
      Donate_point = (int)_value[key_donate_point];
    }
    string key_lord_id = null;
    if (use_schema) {
      key_lord_id = "2";
    }else {
      key_lord_id = "lord_id";
    }
    if (_value[key_lord_id] != null) {
      this.__isset.lord_id = true;
      Lord_id = (string)_value[key_lord_id];
    }
    string key_lord_name = null;
    if (use_schema) {
      key_lord_name = "3";
    }else {
      key_lord_name = "lord_name";
    }
    if (_value[key_lord_name] != null) {
      this.__isset.lord_name = true;
      Lord_name = (string)_value[key_lord_name];
    }
    string key_rank = null;
    if (use_schema) {
      key_rank = "4";
    }else {
      key_rank = "rank";
    }
    if (_value[key_rank] != null) {
      this.__isset.rank = true;
      Rank = (int)_value[key_rank];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Reads field headers in any order until the Stop marker. A repeated ID overwrites the earlier
    // value, and each field's end is consumed before the next header.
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
            Donate_point = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Lord_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Rank = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 4 are skipped whole, so a struct carrying extra fields still reads.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgSealDonater");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Integers are written on the flag alone, so Rank = 0 emits field 4 with value 0, while a
    // never-assigned Rank emits nothing.
    if (__isset.donate_point) {
      field.Name = "donate_point";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Donate_point);
      oprot.WriteFieldEnd();
    }
    // Strings need both a set flag and a non-null value, so assigning null to Lord_id writes no
    // field 2.
    if (Lord_id != null && __isset.lord_id) {
      field.Name = "lord_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_id);
      oprot.WriteFieldEnd();
    }
    if (Lord_name != null && __isset.lord_name) {
      field.Name = "lord_name";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_name);
      oprot.WriteFieldEnd();
    }
    if (__isset.rank) {
      field.Name = "rank";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Unset integers print as 0 and null strings print as nothing, so this text cannot tell an
  /// absent field from a default one.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSealDonater(");
    __sb.Append("Donate_point: ");
    __sb.Append(Donate_point);
    __sb.Append(",Lord_id: ");
    __sb.Append(Lord_id);
    __sb.Append(",Lord_name: ");
    __sb.Append(Lord_name);
    __sb.Append(",Rank: ");
    __sb.Append(Rank);
    __sb.Append(")");
    return __sb.ToString();
  }

}
