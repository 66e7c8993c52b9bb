/*
 * Represents one entry with a nested MsgCost, a string id and a removable flag as fields 1 to 3,
 * converted to and from JSON and Thrift protocol streams. The cost is parsed and written by
 * delegating to MsgCost, while the id and the flag are handled inline. Each setter records its
 * field in __isset, and Write relies on those flags to choose what to emit.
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
public class MsgPortalWarfog : TBase
{
  private MsgCost _cost;
  private string _id;
  private bool _is_removable;

  public MsgPortalWarfog() {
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

  public bool Is_removable
  {
    get
    {
      return _is_removable;
    }
    set
    {
      __isset.is_removable = true;
      this._is_removable = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool cost;
    public bool id;
    public bool is_removable;
  }

  /// <summary>
  /// use_schema switches every key between the field ids "1", "2", "3" and the names cost, id and
  /// is_removable. It is also passed down to MsgCost.Read, so the nested cost must use the same key
  /// style.
  /// </summary>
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
      Cost = new MsgCost();
      Cost.Read(_value[key_cost], use_schema);
    }
    string key_id = null;
    if (use_schema) {
      key_id = "2";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_is_removable = null;
    if (use_schema) {
      key_is_removable = "3";
    }else {
      key_is_removable = "is_removable";
    }
    // The bool cast needs the JSON value to hold a boolean.
    if (_value[key_is_removable] != null) {
      this.__isset.is_removable = true;
      Is_removable = (bool)_value[key_is_removable];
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
          if (field.Type == TType.Struct) {
            Cost = new MsgCost();
            Cost.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Is_removable is taken only from a Bool field. Under another type it is skipped, and it
        // stays false on a new object.
        case 3:
          if (field.Type == TType.Bool) {
            Is_removable = iprot.ReadBool();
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
    TStruct struc = new TStruct("MsgPortalWarfog");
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
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    // A bool has no null case, so the flag alone decides. An explicit false is written, while an
    // unset value is left out, and a reader of this class then sees the field as unset.
    if (__isset.is_removable) {
      field.Name = "is_removable";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_removable);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints Is_removable even when it is unset, which shows False.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalWarfog(");
    __sb.Append("Cost: ");
    __sb.Append(Cost);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Is_removable: ");
    __sb.Append(Is_removable);
    __sb.Append(")");
    return __sb.ToString();
  }

}
