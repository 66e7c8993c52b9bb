/*
 * Holds one ranking entry that pairs a MsgLegionMember with an int win count, and converts it
 * between object form, LitJson data and a Thrift protocol stream. Each property setter marks its
 * field in __isset, and both Read methods assign through those setters, so every field they find
 * is marked as present. Write emits only marked fields, and the member must also be non-null, so a
 * freshly constructed instance writes an empty struct. The member's contents are read and written
 * by MsgLegionMember's own Read and Write.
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
public class MsgColosseumRanker : TBase
{
  private MsgLegionMember _member;
  private int _win_count;

  public MsgColosseumRanker() {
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

  public int Win_count
  {
    get
    {
      return _win_count;
    }
    set
    {
      __isset.win_count = true;
      this._win_count = value;
    }
  }

  /// <summary>
  /// One presence flag per field. They start false, and the code here only ever sets them to true.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool member;
    public bool win_count;
  }

  /// <summary>
  /// With use_schema the keys are the field IDs as strings ("1", "2"); otherwise they are the field
  /// names. A field whose lookup yields null is left untouched, so it keeps any earlier value and
  /// flag.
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
    string key_win_count = null;
    if (use_schema) {
      key_win_count = "2";
    }else {
      key_win_count = "win_count";
    }
    if (_value[key_win_count] != null) {
      this.__isset.win_count = true;
      // For example, {"win_count": 5} read with use_schema false gives Win_count 5 and marks it as
      // set.
      Win_count = (int)_value[key_win_count];
    }
  }

  /// <summary>
  /// Fields may arrive in any order. Each one is matched by ID and expected type, and a wrong type
  /// or an unknown ID is skipped so the stream stays aligned for the next field.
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
            Win_count = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgColosseumRanker");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Setting Member to null still sets its flag, but this null check keeps the field out of the
    // output.
    if (Member != null && __isset.member) {
      field.Name = "member";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Member.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.win_count) {
      field.Name = "win_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Win_count);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumRanker(");
    __sb.Append("Member: ");
    __sb.Append(Member);
    __sb.Append(",Win_count: ");
    __sb.Append(Win_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
