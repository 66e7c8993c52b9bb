/*
 * Holds the six editable settings of a legion edit request and converts them to and from a LitJson
 * tree and a Thrift stream, with ToString for debugging. The wire layout matches the create
 * request: ids 1 to 6 typed bool, string, three i32 values and string. Setters and both readers
 * raise presence flags in __isset. Write emits a field only when its flag is up, and a string only
 * when its value is also non-null. Fields a reader does not find keep whatever value and flag they
 * had before.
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
public class MsgLegionEditRequest : TBase
{
  /// <summary>
  /// Defaults held here are never sent on their own, since Write goes by the flags.
  /// </summary>
  private bool _auto_join;
  private string _desc;
  private int _emblem1;
  private int _emblem2;
  private int _emblem3;
  private string _name;

  public MsgLegionEditRequest() {
  }

  public bool Auto_join
  {
    get
    {
      return _auto_join;
    }
    set
    {
      // Assigning a value marks the field for sending. No property clears a flag; only a direct
      // change to __isset can.
      __isset.auto_join = true;
      this._auto_join = value;
    }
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

  public int Emblem1
  {
    get
    {
      return _emblem1;
    }
    set
    {
      __isset.emblem1 = true;
      this._emblem1 = value;
    }
  }

  public int Emblem2
  {
    get
    {
      return _emblem2;
    }
    set
    {
      __isset.emblem2 = true;
      this._emblem2 = value;
    }
  }

  public int Emblem3
  {
    get
    {
      return _emblem3;
    }
    set
    {
      __isset.emblem3 = true;
      this._emblem3 = value;
    }
  }

  public string Name
  {
    get
    {
      return _name;
    }
    set
    {
      __isset.name = true;
      this._name = value;
    }
  }

  /// <summary>
  /// Each flag pairs with one property, and Write consults these flags rather than comparing values
  /// against defaults.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool auto_join;
    public bool desc;
    public bool emblem1;
    public bool emblem2;
    public bool emblem3;
    public bool name;
  }

  /// <summary>
  /// Each field's key depends on use_schema: true gives "1" to "6", and false gives the snake_case
  /// names. For example, {"emblem2": 7} with use_schema false sets only Emblem2 to 7 and raises its
  /// flag.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_auto_join = null;
    if (use_schema) {
      key_auto_join = "1";
    }else {
      key_auto_join = "auto_join";
    }
    // Only a key whose node is non-null is read, and the cast expects a JSON boolean there.
    if (_value[key_auto_join] != null) {
      this.__isset.auto_join = true;
      Auto_join = (bool)_value[key_auto_join];
    }
    string key_desc = null;
    if (use_schema) {
      key_desc = "2";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_emblem1 = null;
    if (use_schema) {
      key_emblem1 = "3";
    }else {
      key_emblem1 = "emblem1";
    }
    if (_value[key_emblem1] != null) {
      this.__isset.emblem1 = true;
      Emblem1 = (int)_value[key_emblem1];
    }
    string key_emblem2 = null;
    if (use_schema) {
      key_emblem2 = "4";
    }else {
      key_emblem2 = "emblem2";
    }
    if (_value[key_emblem2] != null) {
      this.__isset.emblem2 = true;
      Emblem2 = (int)_value[key_emblem2];
    }
    string key_emblem3 = null;
    if (use_schema) {
      key_emblem3 = "5";
    }else {
      key_emblem3 = "emblem3";
    }
    if (_value[key_emblem3] != null) {
      this.__isset.emblem3 = true;
      Emblem3 = (int)_value[key_emblem3];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "6";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
  }

  /// <summary>
  /// Loops over fields until Stop. A field is accepted only when both its id and its wire type
  /// match; otherwise TProtocolUtil.Skip consumes it so later fields still line up.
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
          if (field.Type == TType.Bool) {
            Auto_join = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Emblem1 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Emblem2 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Emblem3 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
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
  /// Emits the flagged fields in ascending id order and then a Stop marker. With nothing set, the
  /// output is an empty struct that holds only Stop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionEditRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.auto_join) {
      field.Name = "auto_join";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Auto_join);
      oprot.WriteFieldEnd();
    }
    // Desc and Name are dropped when null even if flagged, so the readers shown here leave their
    // own values for those fields untouched.
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (__isset.emblem1) {
      field.Name = "emblem1";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Emblem1);
      oprot.WriteFieldEnd();
    }
    if (__isset.emblem2) {
      field.Name = "emblem2";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Emblem2);
      oprot.WriteFieldEnd();
    }
    if (__isset.emblem3) {
      field.Name = "emblem3";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Emblem3);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists every field regardless of its flag. Booleans show as True or False, and a null string
  /// shows as nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionEditRequest(");
    __sb.Append("Auto_join: ");
    __sb.Append(Auto_join);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Emblem1: ");
    __sb.Append(Emblem1);
    __sb.Append(",Emblem2: ");
    __sb.Append(Emblem2);
    __sb.Append(",Emblem3: ");
    __sb.Append(Emblem3);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(")");
    return __sb.ToString();
  }

}
