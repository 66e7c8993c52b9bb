/*
 * Holds four optional values, three ints and a string id, and converts them between plain objects,
 * LitJson data and Thrift protocols. Each property setter raises its flag in __isset, and Write
 * uses those flags to decide which fields to send. The int fields can never be null, so for them
 * the flag is the only record of whether a value was given. An unset Add_exp and one set to 0 both
 * read back as 0, but only the set one is written.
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
public class MsgVictim : TBase
{
  private int _add_exp;
  private int _advance_permil;
  private string _id;
  private int _need_food;

  public MsgVictim() {
  }

  public int Add_exp
  {
    get
    {
      return _add_exp;
    }
    set
    {
      __isset.add_exp = true;
      this._add_exp = value;
    }
  }

  public int Advance_permil
  {
    get
    {
      return _advance_permil;
    }
    set
    {
      __isset.advance_permil = true;
      this._advance_permil = value;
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

  public int Need_food
  {
    get
    {
      return _need_food;
    }
    set
    {
      __isset.need_food = true;
      this._need_food = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool add_exp;
    public bool advance_permil;
    public bool id;
    public bool need_food;
  }

  /// <summary>
  /// Reads the four keys in the order 1 to 4 (or their names), each only when its value is
  /// non-null. Example with use_schema true: {"1":5,"2":250,"3":"v9","4":20} sets Add_exp 5,
  /// Advance_permil 250, Id "v9" and Need_food 20, and raises all four flags.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_add_exp = null;
    if (use_schema) {
      key_add_exp = "1";
    }else {
      key_add_exp = "add_exp";
    }
    if (_value[key_add_exp] != null) {
      this.__isset.add_exp = true;
      // The explicit cast from JsonData to int is done by LitJson, so the JSON value must convert
      // to an int there.
      Add_exp = (int)_value[key_add_exp];
    }
    string key_advance_permil = null;
    if (use_schema) {
      key_advance_permil = "2";
    }else {
      key_advance_permil = "advance_permil";
    }
    if (_value[key_advance_permil] != null) {
      this.__isset.advance_permil = true;
      Advance_permil = (int)_value[key_advance_permil];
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
    string key_need_food = null;
    if (use_schema) {
      key_need_food = "4";
    }else {
      key_need_food = "need_food";
    }
    if (_value[key_need_food] != null) {
      this.__isset.need_food = true;
      Need_food = (int)_value[key_need_food];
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
          // Field ids 1, 2 and 4 are read only when typed I32, and id 3 only as String. A mismatch
          // is skipped and leaves the property and its flag untouched.
          if (field.Type == TType.I32) {
            Add_exp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Advance_permil = iprot.ReadI32();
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
          if (field.Type == TType.I32) {
            Need_food = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgVictim");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Only the flag is tested for int fields, so a flagged 0 is still written; the null test is
    // needed only for the string Id.
    if (__isset.add_exp) {
      field.Name = "add_exp";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Add_exp);
      oprot.WriteFieldEnd();
    }
    if (__isset.advance_permil) {
      field.Name = "advance_permil";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Advance_permil);
      oprot.WriteFieldEnd();
    }
    // An Id assigned null keeps its flag set but is left out here.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_food) {
      field.Name = "need_food";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_food);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Unset int fields print as 0 and a null Id prints as nothing, so this output cannot tell unset
  /// from zero.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVictim(");
    __sb.Append("Add_exp: ");
    __sb.Append(Add_exp);
    __sb.Append(",Advance_permil: ");
    __sb.Append(Advance_permil);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Need_food: ");
    __sb.Append(Need_food);
    __sb.Append(")");
    return __sb.ToString();
  }

}
