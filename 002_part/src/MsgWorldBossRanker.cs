/*
 * Carries one ranking entry: a nested MsgLegionMember and an int value, readable from LitJson data
 * or from a Thrift protocol and writable to a Thrift protocol. Each property setter also raises
 * that field's flag in __isset. Write sends only flagged fields, so a field that was read or
 * assigned goes out and one never touched stays absent. The JSON Read looks fields up by number
 * ("1", "2") when use_schema is true and by field name otherwise.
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
public class MsgWorldBossRanker : TBase
{
  private MsgLegionMember _legion_member;
  private int _value;

  public MsgWorldBossRanker() {
  }

  public MsgLegionMember Legion_member
  {
    get
    {
      return _legion_member;
    }
    set
    {
      __isset.legion_member = true;
      this._legion_member = value;
    }
  }

  public int Value
  {
    get
    {
      return _value;
    }
    set
    {
      __isset.value = true;
      this._value = value;
    }
  }

  /// <summary>
  /// Which fields have been set. The setters and both Read methods raise these flags; Write checks
  /// them, and for the nested member it also checks for null.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legion_member;
    public bool value;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_legion_member = null;
    if (use_schema) {
      key_legion_member = "1";
    }else {
      key_legion_member = "legion_member";
    }
    if (_value[key_legion_member] != null) {
      this.__isset.legion_member = true;
      Legion_member = new MsgLegionMember();
      Legion_member.Read(_value[key_legion_member], use_schema);
    }
    string key_value = null;
    if (use_schema) {
      key_value = "2";
    }else {
      key_value = "value";
    }
    if (_value[key_value] != null) {
      this.__isset.value = true;
      Value = (int)_value[key_value];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // The Stop marker ends the struct. A field with an unknown ID or an unexpected wire type is
      // skipped rather than failing the read.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Legion_member = new MsgLegionMember();
            Legion_member.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Value = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgWorldBossRanker");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A member assigned and later set back to null stays out of the output even though its flag
    // remains raised.
    if (Legion_member != null && __isset.legion_member) {
      field.Name = "legion_member";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Legion_member.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.value) {
      field.Name = "value";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Value);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgWorldBossRanker(");
    __sb.Append("Legion_member: ");
    __sb.Append(Legion_member);
    __sb.Append(",Value: ");
    __sb.Append(Value);
    __sb.Append(")");
    return __sb.ToString();
  }

}
