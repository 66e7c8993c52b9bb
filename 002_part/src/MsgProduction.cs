/*
 * Carries a production record of three integer counters and two type strings. It converts the
 * record to and from LitJson data and a Thrift protocol stream, and to a debug string. Setters
 * raise flags in __isset that Write consults, so only fields that were assigned or read in are
 * sent. JSON keys are either the field IDs as text or the snake_case names, chosen by use_schema.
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
public class MsgProduction : TBase
{
  private int _product;
  private int _product_max;
  private int _product_per_turn;
  private string _type_building;
  private string _type_reward;

  public MsgProduction() {
  }

  /// <summary>
  /// Every setter marks its field as set, so an explicit 0 is still written. An unassigned field
  /// also reads as 0, but Write skips it.
  /// </summary>
  public int Product
  {
    get
    {
      return _product;
    }
    set
    {
      __isset.product = true;
      this._product = value;
    }
  }

  public int Product_max
  {
    get
    {
      return _product_max;
    }
    set
    {
      __isset.product_max = true;
      this._product_max = value;
    }
  }

  public int Product_per_turn
  {
    get
    {
      return _product_per_turn;
    }
    set
    {
      __isset.product_per_turn = true;
      this._product_per_turn = value;
    }
  }

  public string Type_building
  {
    get
    {
      return _type_building;
    }
    set
    {
      __isset.type_building = true;
      this._type_building = value;
    }
  }

  public string Type_reward
  {
    get
    {
      return _type_reward;
    }
    set
    {
      __isset.type_reward = true;
      this._type_reward = value;
    }
  }

  /// <summary>
  /// One flag per field; Write reads these, and ToString ignores them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool product;
    public bool product_max;
    public bool product_per_turn;
    public bool type_building;
    public bool type_reward;
  }

  /// <summary>
  /// With use_schema true the keys are "1" to "5", otherwise the field names, so {"3": 4} and
  /// {"product_per_turn": 4} both set Product_per_turn to 4. Null entries are skipped, and fields
  /// not found keep their earlier values.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_product = null;
    if (use_schema) {
      key_product = "1";
    }else {
      key_product = "product";
    }
    if (_value[key_product] != null) {
      this.__isset.product = true;
      Product = (int)_value[key_product];
    }
    string key_product_max = null;
    if (use_schema) {
      key_product_max = "2";
    }else {
      key_product_max = "product_max";
    }
    if (_value[key_product_max] != null) {
      this.__isset.product_max = true;
      Product_max = (int)_value[key_product_max];
    }
    string key_product_per_turn = null;
    if (use_schema) {
      key_product_per_turn = "3";
    }else {
      key_product_per_turn = "product_per_turn";
    }
    if (_value[key_product_per_turn] != null) {
      this.__isset.product_per_turn = true;
      Product_per_turn = (int)_value[key_product_per_turn];
    }
    string key_type_building = null;
    if (use_schema) {
      key_type_building = "4";
    }else {
      key_type_building = "type_building";
    }
    if (_value[key_type_building] != null) {
      this.__isset.type_building = true;
      Type_building = (string)_value[key_type_building];
    }
    string key_type_reward = null;
    if (use_schema) {
      key_type_reward = "5";
    }else {
      key_type_reward = "type_reward";
    }
    if (_value[key_type_reward] != null) {
      this.__isset.type_reward = true;
      Type_reward = (string)_value[key_type_reward];
    }
  }

  /// <summary>
  /// Loops over field headers until Stop. An ID from 1 to 5 that arrives with the expected wire
  /// type is stored. Any other pairing is skipped with TProtocolUtil.Skip, so the next header is
  /// still read at the right position.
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
          if (field.Type == TType.I32) {
            Product = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Product_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Product_per_turn = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Type_building = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Type_reward = iprot.ReadString();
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
  /// Emits flagged fields in ID order and ends with Stop. For example, if only Product = 10 and
  /// Product_max = 100 were set, just fields 1 and 2 are written.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgProduction");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.product) {
      field.Name = "product";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Product);
      oprot.WriteFieldEnd();
    }
    if (__isset.product_max) {
      field.Name = "product_max";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Product_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.product_per_turn) {
      field.Name = "product_per_turn";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Product_per_turn);
      oprot.WriteFieldEnd();
    }
    // String fields need a non-null value as well as the flag, so assigning null raises the flag
    // but writes nothing.
    if (Type_building != null && __isset.type_building) {
      field.Name = "type_building";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_building);
      oprot.WriteFieldEnd();
    }
    if (Type_reward != null && __isset.type_reward) {
      field.Name = "type_reward";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_reward);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Shows every field regardless of its flag; a null string leaves the text after its label empty.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgProduction(");
    __sb.Append("Product: ");
    __sb.Append(Product);
    __sb.Append(",Product_max: ");
    __sb.Append(Product_max);
    __sb.Append(",Product_per_turn: ");
    __sb.Append(Product_per_turn);
    __sb.Append(",Type_building: ");
    __sb.Append(Type_building);
    __sb.Append(",Type_reward: ");
    __sb.Append(Type_reward);
    __sb.Append(")");
    return __sb.ToString();
  }

}
