/*
 * Holds two optional nested structs: an expansion shop under field ID 1 and a lord summary of type
 * MsgLord under field ID 2. Each field is read from LitJson data or Thrift by building a fresh
 * nested object and delegating to its own Read. Write delegates to each object's Write in
 * ascending ID order, and each field is emitted only if it is non-null and its presence flag is
 * set. The two fields are independent, so either, both or neither may be present.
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
public class MsgItemExpansionrefreshResponse : TBase
{
  private MsgExpansionShop _expansion_shop;
  private MsgLord _lord_simple;

  public MsgItemExpansionrefreshResponse() {
  }

  public MsgExpansionShop Expansion_shop
  {
    get
    {
      return _expansion_shop;
    }
    set
    {
      __isset.expansion_shop = true;
      this._expansion_shop = value;
    }
  }

  public MsgLord Lord_simple
  {
    get
    {
      return _lord_simple;
    }
    set
    {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool expansion_shop;
    public bool lord_simple;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_expansion_shop = null;
    if (use_schema) {
      // JSON keys follow use_schema. Field IDs "1" and "2" are used in schema mode, and the names
      // "expansion_shop" and "lord_simple" are used otherwise.
      key_expansion_shop = "1";
    }else {
      key_expansion_shop = "expansion_shop";
    }
    if (_value[key_expansion_shop] != null) {
      this.__isset.expansion_shop = true;
      Expansion_shop = new MsgExpansionShop();
      Expansion_shop.Read(_value[key_expansion_shop], use_schema);
    }
    string key_lord_simple = null;
    if (use_schema) {
      key_lord_simple = "2";
    }else {
      key_lord_simple = "lord_simple";
    }
    if (_value[key_lord_simple] != null) {
      this.__isset.lord_simple = true;
      Lord_simple = new MsgLord();
      // The nested object is created before its Read runs, so Lord_simple is non-null from this
      // point even if the nested read finds no fields.
      Lord_simple.Read(_value[key_lord_simple], use_schema);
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
          // Only a Struct wire type is accepted for either ID. A mismatched type is skipped and
          // leaves the existing object in place.
          if (field.Type == TType.Struct) {
            Expansion_shop = new MsgExpansionShop();
            Expansion_shop.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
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
    TStruct struc = new TStruct("MsgItemExpansionrefreshResponse");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field. Name, Type and ID are all overwritten before
    // each WriteFieldBegin, so every field written must set all three.
    TField field = new TField();
    if (Expansion_shop != null && __isset.expansion_shop) {
      field.Name = "expansion_shop";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Expansion_shop.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemExpansionrefreshResponse(");
    __sb.Append("Expansion_shop: ");
    __sb.Append(Expansion_shop);
    __sb.Append(",Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(")");
    return __sb.ToString();
  }

}
