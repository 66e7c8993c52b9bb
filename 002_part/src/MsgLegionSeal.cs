/*
 * Groups a nested MsgCost, an int Count and two strings under Thrift field IDs 1 to 4. Values are
 * read from LitJson data or a Thrift protocol and written to Thrift. Every setter marks its
 * __isset flag, and Write uses those flags to decide what to emit. The reference fields also need
 * a non-null value, while Count is written whenever its flag is set, even when it is 0. The nested
 * cost is decoded and encoded by MsgCost's own Read and Write.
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
public class MsgLegionSeal : TBase
{
  private MsgCost _cost;
  private int _count;
  private string _name;
  private string _seal_id;

  public MsgLegionSeal() {
  }

  public MsgCost Cost
  {
    get
    {
      return _cost;
    }
    set
    {
      __isset.cost = true;
      this._cost = value;
    }
  }

  public int Count
  {
    get
    {
      return _count;
    }
    set
    {
      __isset.count = true;
      this._count = value;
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

  public string Seal_id
  {
    get
    {
      return _seal_id;
    }
    set
    {
      __isset.seal_id = true;
      this._seal_id = value;
    }
  }

  /// <summary>
  /// Count is an int and cannot be null, so its flag is the only way to tell an unset 0 from an
  /// assigned 0.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool cost;
    public bool count;
    public bool name;
    public bool seal_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_cost = null;
    if (use_schema) {
      key_cost = "1";
    }else {
      key_cost = "cost";
    }
    if (_value[key_cost] != null) {
      this.__isset.cost = true;
      // A new MsgCost is created before Read, so a cost from an earlier read is replaced rather
      // than merged.
      Cost = new MsgCost();
      Cost.Read(_value[key_cost], use_schema);
    }
    string key_count = null;
    if (use_schema) {
      key_count = "2";
    }else {
      key_count = "count";
    }
    if (_value[key_count] != null) {
      this.__isset.count = true;
      // Relies on LitJson's explicit int conversion, so the value must hold an int; for example
      // {"count":3} with use_schema false gives Count 3.
      Count = (int)_value[key_count];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "3";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_seal_id = null;
    if (use_schema) {
      key_seal_id = "4";
    }else {
      key_seal_id = "seal_id";
    }
    if (_value[key_seal_id] != null) {
      this.__isset.seal_id = true;
      Seal_id = (string)_value[key_seal_id];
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
          // Only a Struct-typed field 1 is decoded as a cost. Anything else is skipped so the
          // later fields still line up.
          if (field.Type == TType.Struct) {
            Cost = new MsgCost();
            Cost.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Seal_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionSeal");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Cost != null && __isset.cost) {
      field.Name = "cost";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Cost.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // There is no null check because an int always has a value, so the flag alone decides; after
    // Count = 0 the field is written as 0.
    if (__isset.count) {
      field.Name = "count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Count);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Seal_id != null && __isset.seal_id) {
      field.Name = "seal_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Seal_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionSeal(");
    __sb.Append("Cost: ");
    __sb.Append(Cost);
    __sb.Append(",Count: ");
    // An unset Count prints as 0, so the text cannot show whether it was assigned.
    __sb.Append(Count);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Seal_id: ");
    __sb.Append(Seal_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
