/*
 * Carries a text description and two 32-bit counts as a Thrift struct with field IDs 1 to 3,
 * readable from a binary protocol or LitJson data and writable to a binary protocol. Setters raise
 * the matching __isset flag, and Write consults those flags to decide which fields go on the wire;
 * the counts need only the flag, while the description must also be non-null. A count never
 * assigned reads back as 0 from its getter and in ToString, yet is left out of Write.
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
public class MsgBagUnlock : TBase
{
  private string _desc;
  private int _current_count;
  private int _dest_count;

  public MsgBagUnlock() {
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

  public int Current_count
  {
    get
    {
      return _current_count;
    }
    set
    {
      __isset.current_count = true;
      this._current_count = value;
    }
  }

  public int Dest_count
  {
    get
    {
      return _dest_count;
    }
    set
    {
      __isset.dest_count = true;
      this._dest_count = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool desc;
    public bool current_count;
    public bool dest_count;
  }

  /// <summary>
  /// Each field is assigned only when the indexer yields non-null data for its key; with use_schema
  /// true the keys are "1", "2", "3", so {"1":"open","2":4,"3":10} gives Desc "open", Current_count
  /// 4 and Dest_count 10.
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
    string key_current_count = null;
    if (use_schema) {
      key_current_count = "2";
    }else {
      key_current_count = "current_count";
    }
    if (_value[key_current_count] != null) {
      this.__isset.current_count = true;
      Current_count = (int)_value[key_current_count];
    }
    string key_dest_count = null;
    if (use_schema) {
      key_dest_count = "3";
    }else {
      key_dest_count = "dest_count";
    }
    if (_value[key_dest_count] != null) {
      this.__isset.dest_count = true;
      Dest_count = (int)_value[key_dest_count];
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
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Counts must arrive as I32; an I64 field with ID 2, for example, is skipped and
        // Current_count keeps its earlier value and flag.
        case 2:
          if (field.Type == TType.I32) {
            Current_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Dest_count = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgBagUnlock");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    // An int has no null state, so the flag alone decides: Current_count explicitly set to 0 still
    // writes a 0, while a count left unset writes nothing.
    if (__isset.current_count) {
      field.Name = "current_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Current_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.dest_count) {
      field.Name = "dest_count";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Dest_count);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBagUnlock(");
    __sb.Append("Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Current_count: ");
    __sb.Append(Current_count);
    __sb.Append(",Dest_count: ");
    __sb.Append(Dest_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
