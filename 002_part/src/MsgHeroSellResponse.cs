/*
 * Carries a sell result made of a 32-bit food amount and a nested MsgLord. It is read from LitJson
 * data or a Thrift protocol and written back to a protocol. Each setter records its field in
 * __isset, and Write relies on those flags. Lord data is handed to MsgLord's own Read and Write,
 * so the same use_schema choice or protocol object flows down into it.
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
public class MsgHeroSellResponse : TBase
{
  private int _add_food;
  private MsgLord _lord_simple;

  public MsgHeroSellResponse() {
  }

  public int Add_food
  {
    get
    {
      return _add_food;
    }
    set
    {
      // For this int field the flag is the only sign of presence, since an int cannot be null.
      __isset.add_food = true;
      this._add_food = value;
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
    public bool add_food;
    public bool lord_simple;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_add_food = null;
    if (use_schema) {
      key_add_food = "1";
    }else {
      key_add_food = "add_food";
    }
    if (_value[key_add_food] != null) {
      this.__isset.add_food = true;
      // The JSON value is converted straight to int, under key "1" or "add_food" depending on
      // use_schema.
      Add_food = (int)_value[key_add_food];
    }
    string key_lord_simple = null;
    if (use_schema) {
      key_lord_simple = "2";
    }else {
      key_lord_simple = "lord_simple";
    }
    if (_value[key_lord_simple] != null) {
      this.__isset.lord_simple = true;
      // A fresh MsgLord is built and fills itself from the sub-object, using the same key style.
      Lord_simple = new MsgLord();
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
          // Field 1 is accepted only as an I32 on the wire; any other type is skipped.
          if (field.Type == TType.I32) {
            Add_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            // The nested struct reads its own fields through its own stop marker from the same
            // protocol, so the outer loop resumes right after it.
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
    TStruct struc = new TStruct("MsgHeroSellResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // There is no null test here. Once Add_food was set, even to 0, field 1 is written: Add_food =
    // 0 sends an explicit zero, while an untouched instance sends nothing.
    if (__isset.add_food) {
      field.Name = "add_food";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Add_food);
      oprot.WriteFieldEnd();
    }
    // Lord_simple needs both the flag and a non-null object, since Write is called on it.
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
    StringBuilder __sb = new StringBuilder("MsgHeroSellResponse(");
    __sb.Append("Add_food: ");
    // Add_food prints as 0 when never set, the same as an explicit zero.
    __sb.Append(Add_food);
    __sb.Append(",Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(")");
    return __sb.ToString();
  }

}
