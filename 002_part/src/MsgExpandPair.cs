/*
 * Pairs two nested MsgExpand records with a string and moves the group between LitJson, Thrift
 * protocols and a debug string. Nested records are never filled in place. Each Read builds a new
 * MsgExpand and hands it the same source, either the JSON sub-object with the same use_schema or
 * the same protocol, so the nested values follow the same key and field rules as this class.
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
public class MsgExpandPair : TBase
{
  private MsgExpand _current_expand;
  private MsgExpand _next_expand;
  private string _type_expand;

  public MsgExpandPair() {
  }

  public MsgExpand Current_expand
  {
    get
    {
      return _current_expand;
    }
    set
    {
      __isset.current_expand = true;
      this._current_expand = value;
    }
  }

  public MsgExpand Next_expand
  {
    get
    {
      return _next_expand;
    }
    set
    {
      __isset.next_expand = true;
      this._next_expand = value;
    }
  }

  public string Type_expand
  {
    get
    {
      return _type_expand;
    }
    set
    {
      __isset.type_expand = true;
      this._type_expand = value;
    }
  }

  /// <summary>
  /// Flags for the three properties. The setters raise them and Write checks them together with a
  /// null test.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool current_expand;
    public bool next_expand;
    public bool type_expand;
  }

  /// <summary>
  /// Schema keys "1" and "2" hold nested objects, whose own keys are decided by the same use_schema
  /// value. For example, {"1":{"1":"a"}} with use_schema true sets Current_expand.Desc to "a".
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_current_expand = null;
    if (use_schema) {
      key_current_expand = "1";
    }else {
      key_current_expand = "current_expand";
    }
    if (_value[key_current_expand] != null) {
      this.__isset.current_expand = true;
      // A new instance replaces any earlier Current_expand, so nothing from a previous read
      // carries over into the nested record.
      Current_expand = new MsgExpand();
      Current_expand.Read(_value[key_current_expand], use_schema);
    }
    string key_next_expand = null;
    if (use_schema) {
      key_next_expand = "2";
    }else {
      key_next_expand = "next_expand";
    }
    if (_value[key_next_expand] != null) {
      this.__isset.next_expand = true;
      Next_expand = new MsgExpand();
      Next_expand.Read(_value[key_next_expand], use_schema);
    }
    string key_type_expand = null;
    if (use_schema) {
      key_type_expand = "3";
    }else {
      key_type_expand = "type_expand";
    }
    if (_value[key_type_expand] != null) {
      this.__isset.type_expand = true;
      Type_expand = (string)_value[key_type_expand];
    }
  }

  /// <summary>
  /// IDs 1 and 2 must arrive as Struct and ID 3 as String. Any other combination is skipped so the
  /// stream stays in step.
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
            Current_expand = new MsgExpand();
            // The nested Read consumes everything up to and including the inner stop marker, so
            // the loop here resumes at this struct's next field header.
            Current_expand.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Next_expand = new MsgExpand();
            Next_expand.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Type_expand = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgExpandPair");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The nested record writes its own struct header and stop marker between this field's begin
    // and end.
    if (Current_expand != null && __isset.current_expand) {
      field.Name = "current_expand";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Current_expand.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Next_expand != null && __isset.next_expand) {
      field.Name = "next_expand";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Next_expand.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Type_expand != null && __isset.type_expand) {
      field.Name = "type_expand";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_expand);
      oprot.WriteFieldEnd();
    }
    // Closes this struct after whichever of the three fields were written.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested records are appended through their own ToString. A null one adds nothing after its
  /// label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgExpandPair(");
    __sb.Append("Current_expand: ");
    __sb.Append(Current_expand);
    __sb.Append(",Next_expand: ");
    __sb.Append(Next_expand);
    __sb.Append(",Type_expand: ");
    __sb.Append(Type_expand);
    __sb.Append(")");
    return __sb.ToString();
  }

}
