/*
 * Holds a string identifier and an integer donation requirement, and serializes them through JSON
 * or a Thrift protocol. Setters mark presence in __isset, and the readers fill fields through
 * those setters. Write sends each flagged field; the string must also be non-null.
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
public class MsgLegionPeerage : TBase
{
  private string _id;
  private int _need_donation;

  public MsgLegionPeerage() {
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

  public int Need_donation
  {
    get
    {
      return _need_donation;
    }
    set
    {
      __isset.need_donation = true;
      this._need_donation = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool need_donation;
  }

  /// <summary>
  /// Looks up "1" and "2" when use_schema is true, otherwise "id" and "need_donation". Each field
  /// is read independently, so one may be present without the other.
  /// </summary>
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
    string key_need_donation = null;
    if (use_schema) {
      key_need_donation = "2";
    }else {
      key_need_donation = "need_donation";
    }
    if (_value[key_need_donation] != null) {
      this.__isset.need_donation = true;
      Need_donation = (int)_value[key_need_donation];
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
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 2 must arrive as I32; any other type is skipped and Need_donation keeps its
        // previous value.
        case 2:
          if (field.Type == TType.I32) {
            Need_donation = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgLegionPeerage");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    // There is no null check here, because an int always has a value. The flag alone decides, so a
    // flagged 0 is written while an unassigned one is omitted.
    if (__isset.need_donation) {
      field.Name = "need_donation";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_donation);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Need_donation prints as 0 when never set, which looks the same as a real 0; check __isset to
  /// tell them apart.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionPeerage(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Need_donation: ");
    __sb.Append(Need_donation);
    __sb.Append(")");
    return __sb.ToString();
  }

}
