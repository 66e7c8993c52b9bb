/*
 * Carries three optional 32-bit integers, Effect, Price and Remain_chance, and converts them to
 * and from LitJson data and the Thrift protocol. An int cannot be null, so the __isset flags alone
 * decide which members Write emits. Each setter raises its flag, so an assigned 0 is still sent,
 * while a member that was never assigned is omitted. Both readers touch only the members present
 * in the input and leave the others, with their flags, as they were.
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
public class MsgVipPurchaseInfo : TBase
{
  private int _effect;
  private int _price;
  private int _remain_chance;

  public MsgVipPurchaseInfo() {
  }

  public int Effect
  {
    get
    {
      return _effect;
    }
    set
    {
      __isset.effect = true;
      this._effect = value;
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

  public int Remain_chance
  {
    get
    {
      return _remain_chance;
    }
    set
    {
      __isset.remain_chance = true;
      this._remain_chance = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool effect;
    public bool price;
    public bool remain_chance;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_effect = null;
    if (use_schema) {
      key_effect = "1";
    }else {
      key_effect = "effect";
    }
    // Example: with use_schema false and input {"price": 300}, only Price becomes 300 and only
    // __isset.price is raised. A later Write then emits field 2 alone.
    if (_value[key_effect] != null) {
      this.__isset.effect = true;
      // The explicit JsonData-to-int conversion is applied here, so this entry is expected to hold
      // a JSON integer.
      Effect = (int)_value[key_effect];
    }
    string key_price = null;
    if (use_schema) {
      key_price = "2";
    }else {
      key_price = "price";
    }
    if (_value[key_price] != null) {
      this.__isset.price = true;
      Price = (int)_value[key_price];
    }
    string key_remain_chance = null;
    if (use_schema) {
      key_remain_chance = "3";
    }else {
      key_remain_chance = "remain_chance";
    }
    if (_value[key_remain_chance] != null) {
      this.__isset.remain_chance = true;
      Remain_chance = (int)_value[key_remain_chance];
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
          // Only an I32-typed field 1 is accepted. A field 1 of any other type is skipped, and
          // Effect keeps its prior value and flag.
          if (field.Type == TType.I32) {
            Effect = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Price = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Remain_chance = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgVipPurchaseInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The check here is the flag only, with no null test as for reference members. The reused
    // TField has its Name, Type and ID overwritten before each WriteFieldBegin.
    if (__isset.effect) {
      field.Name = "effect";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Effect);
      oprot.WriteFieldEnd();
    }
    if (__isset.price) {
      field.Name = "price";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Price);
      oprot.WriteFieldEnd();
    }
    if (__isset.remain_chance) {
      field.Name = "remain_chance";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_chance);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the field list. The binary Read loop breaks on it, so it has to follow
    // the last field.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVipPurchaseInfo(");
    __sb.Append("Effect: ");
    __sb.Append(Effect);
    __sb.Append(",Price: ");
    __sb.Append(Price);
    __sb.Append(",Remain_chance: ");
    __sb.Append(Remain_chance);
    __sb.Append(")");
    return __sb.ToString();
  }

}
