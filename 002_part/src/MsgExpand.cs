/*
 * Carries one record of three strings and two integers between LitJson, Thrift protocols and a
 * debug string. The setters flag each field in __isset, both Read methods assign through those
 * setters, and Write uses the flags to decide what goes on the wire. Field IDs 1 to 5 follow the
 * order desc, expand_amount, id, name and price, and the JSON schema keys "1" to "5" use the same
 * order.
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
public class MsgExpand : TBase
{
  private string _desc;
  private int _expand_amount;
  private string _id;
  private string _name;
  private int _price;

  public MsgExpand() {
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

  public int Expand_amount
  {
    get
    {
      return _expand_amount;
    }
    set
    {
      __isset.expand_amount = true;
      this._expand_amount = value;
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

  public int Price
  {
    get
    {
      return _price;
    }
    set
    {
      __isset.price = true;
      this._price = value;
    }
  }

  /// <summary>
  /// One flag per property, set by its setter. An explicit assignment, even of null or 0, still
  /// counts as set.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool desc;
    public bool expand_amount;
    public bool id;
    public bool name;
    public bool price;
  }

  /// <summary>
  /// Checks the five keys in a fixed order and reads only the entries that are not null. Each cast
  /// needs the JSON value to hold the matching kind: a string for desc, id and name, and an integer
  /// for expand_amount and price.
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
    string key_expand_amount = null;
    if (use_schema) {
      key_expand_amount = "2";
    }else {
      key_expand_amount = "expand_amount";
    }
    if (_value[key_expand_amount] != null) {
      this.__isset.expand_amount = true;
      Expand_amount = (int)_value[key_expand_amount];
    }
    string key_id = null;
    if (use_schema) {
      key_id = "3";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "4";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_price = null;
    if (use_schema) {
      key_price = "5";
    }else {
      key_price = "price";
    }
    if (_value[key_price] != null) {
      this.__isset.price = true;
      Price = (int)_value[key_price];
    }
  }

  /// <summary>
  /// Each known ID is read only when its wire type matches: String for 1, 3 and 4, and I32 for 2
  /// and 5. Anything else is skipped so the stream stays aligned. Fields that are not in the stream
  /// keep their previous values.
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
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Expand_amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Price = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgExpand");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // String fields need both the flag and a non-null value. A Desc explicitly set to null is
    // flagged but still left out.
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    // Integer fields need only the flag, so an explicitly assigned 0 is written, while a value
    // that was never assigned is not.
    if (__isset.expand_amount) {
      field.Name = "expand_amount";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expand_amount);
      oprot.WriteFieldEnd();
    }
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.price) {
      field.Name = "price";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Price);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the struct. Read breaks out of its loop on it.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all five values whatever their flags are. A null string adds nothing after its label,
  /// so an unset Desc shows as "Desc: ".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgExpand(");
    __sb.Append("Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Expand_amount: ");
    __sb.Append(Expand_amount);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Price: ");
    __sb.Append(Price);
    __sb.Append(")");
    return __sb.ToString();
  }

}
