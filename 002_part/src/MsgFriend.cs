/*
 * Pairs a nested MsgLegionMember with an int expiry value and converts the pair to and from
 * LitJson data and Thrift protocol streams. The member is read and written by calling
 * MsgLegionMember's own Read and Write with the same use_schema flag or protocol, so the nested
 * value uses the same format as its container. Setters raise __isset flags, and Write uses them to
 * decide which of the two fields to emit.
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
public class MsgFriend : TBase
{
  private MsgLegionMember _member;
  /// <summary>
  /// An int cannot be null, so only the flag shows whether this was supplied; once set, zero is a
  /// real value.
  /// </summary>
  private int _exchange_expires_in;

  public MsgFriend() {
  }

  public MsgLegionMember Member
  {
    get
    {
      return _member;
    }
    set
    {
      __isset.member = true;
      this._member = value;
    }
  }

  public int Exchange_expires_in
  {
    get
    {
      return _exchange_expires_in;
    }
    set
    {
      __isset.exchange_expires_in = true;
      this._exchange_expires_in = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool member;
    public bool exchange_expires_in;
  }

  /// <summary>
  /// Keys are "1" and "2" when use_schema is true, else "member" and "exchange_expires_in". A new
  /// MsgLegionMember is built on each read, replacing any earlier one rather than merging into it.
  /// The int cast requires the JSON value to hold an int.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_member = null;
    if (use_schema) {
      key_member = "1";
    }else {
      key_member = "member";
    }
    if (_value[key_member] != null) {
      this.__isset.member = true;
      Member = new MsgLegionMember();
      Member.Read(_value[key_member], use_schema);
    }
    string key_exchange_expires_in = null;
    if (use_schema) {
      key_exchange_expires_in = "2";
    }else {
      key_exchange_expires_in = "exchange_expires_in";
    }
    if (_value[key_exchange_expires_in] != null) {
      this.__isset.exchange_expires_in = true;
      Exchange_expires_in = (int)_value[key_exchange_expires_in];
    }
  }

  /// <summary>
  /// Field 1 must be tagged Struct and field 2 I32; anything else is skipped. The nested Read
  /// consumes the member's own struct through its Stop marker before control returns to this loop.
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
          if (field.Type == TType.Struct) {
            Member = new MsgLegionMember();
            Member.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Exchange_expires_in = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgFriend");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Member != null && __isset.member) {
      field.Name = "member";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Member.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Guarded by the flag alone: after default construction the field stays unwritten even though
    // its value is 0.
    if (__isset.exchange_expires_in) {
      field.Name = "exchange_expires_in";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exchange_expires_in);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriend(");
    __sb.Append("Member: ");
    // A null Member appends nothing; otherwise the member's own ToString supplies the text.
    __sb.Append(Member);
    __sb.Append(",Exchange_expires_in: ");
    __sb.Append(Exchange_expires_in);
    __sb.Append(")");
    return __sb.ToString();
  }

}
