/*
 * Defines a serializable unit-level record of eight integer stats and costs, with a JSON reader, a
 * Thrift binary reader and writer, and a text dump. Each property setter raises a matching flag in
 * __isset, and Write sends only the fields whose flag is raised. Both readers fill in only the
 * fields that are present in the input and leave every other field and flag as it was. For
 * example, with use_schema true, the JSON {"1": 120, "3": 900} sets Atk to 120 and Hp to 900.
 * Write then emits field IDs 1 and 3 only.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Field IDs 1 to 8 follow the declaration order below, and the JSON schema keys "1" to "8" use the
/// same numbers.
/// </summary>
[Serializable]
public class MsgUnitLevel : TBase
{
  /// <summary>
  /// Backing fields start at 0, so a value of 0 can only be told apart from "never set" through
  /// __isset.
  /// </summary>
  private int _atk;
  private int _atk_bonus;
  private int _hp;
  private int _hp_bonus;
  private int _need_barrack_lv;
  private int _need_food;
  private int _need_gold;
  private int _need_item_count;

  public MsgUnitLevel() {
  }

  public int Atk
  {
    get
    {
      return _atk;
    }
    // Any assignment raises the flag, including 0, so a field that is set explicitly to 0 is still
    // written.
    set
    {
      __isset.atk = true;
      this._atk = value;
    }
  }

  public int Atk_bonus
  {
    get
    {
      return _atk_bonus;
    }
    set
    {
      __isset.atk_bonus = true;
      this._atk_bonus = value;
    }
  }

  public int Hp
  {
    get
    {
      return _hp;
    }
    set
    {
      __isset.hp = true;
      this._hp = value;
    }
  }

  public int Hp_bonus
  {
    get
    {
      return _hp_bonus;
    }
    set
    {
      __isset.hp_bonus = true;
      this._hp_bonus = value;
    }
  }

  public int Need_barrack_lv
  {
    get
    {
      return _need_barrack_lv;
    }
    set
    {
      __isset.need_barrack_lv = true;
      this._need_barrack_lv = value;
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

  public int Need_gold
  {
    get
    {
      return _need_gold;
    }
    set
    {
      __isset.need_gold = true;
      this._need_gold = value;
    }
  }

  public int Need_item_count
  {
    get
    {
      return _need_item_count;
    }
    set
    {
      __isset.need_item_count = true;
      this._need_item_count = value;
    }
  }

  /// <summary>
  /// Public flag set that drives Write. Every flag is false on a new instance. Clearing a flag by
  /// hand drops that field from the next Write without changing the stored value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool atk;
    public bool atk_bonus;
    public bool hp;
    public bool hp_bonus;
    public bool need_barrack_lv;
    public bool need_food;
    public bool need_gold;
    public bool need_item_count;
  }

  /// <summary>
  /// Reads from a LitJson object. use_schema selects numeric-string keys ("1".."8") instead of
  /// field-name keys, so the sender and the reader must agree on the mode.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_atk = null;
    // With use_schema true, Atk is looked up under "1". Otherwise it is looked up under "atk".
    if (use_schema) {
      key_atk = "1";
    }else {
      key_atk = "atk";
    }
    // The lookup returns null for the missing-value case, and the field and its flag then stay
    // untouched. Reading into a reused instance therefore keeps older values for absent keys.
    if (_value[key_atk] != null) {
      this.__isset.atk = true;
      // The explicit cast goes through LitJson's conversion and expects the JSON value to hold an
      // int.
      Atk = (int)_value[key_atk];
    }
    string key_atk_bonus = null;
    if (use_schema) {
      key_atk_bonus = "2";
    }else {
      key_atk_bonus = "atk_bonus";
    }
    if (_value[key_atk_bonus] != null) {
      this.__isset.atk_bonus = true;
      Atk_bonus = (int)_value[key_atk_bonus];
    }
    string key_hp = null;
    if (use_schema) {
      key_hp = "3";
    }else {
      key_hp = "hp";
    }
    if (_value[key_hp] != null) {
      this.__isset.hp = true;
      Hp = (int)_value[key_hp];
    }
    string key_hp_bonus = null;
    if (use_schema) {
      key_hp_bonus = "4";
    }else {
      key_hp_bonus = "hp_bonus";
    }
    if (_value[key_hp_bonus] != null) {
      this.__isset.hp_bonus = true;
      Hp_bonus = (int)_value[key_hp_bonus];
    }
    string key_need_barrack_lv = null;
    if (use_schema) {
      key_need_barrack_lv = "5";
    }else {
      key_need_barrack_lv = "need_barrack_lv";
    }
    if (_value[key_need_barrack_lv] != null) {
      this.__isset.need_barrack_lv = true;
      Need_barrack_lv = (int)_value[key_need_barrack_lv];
    }
    string key_need_food = null;
    if (use_schema) {
      key_need_food = "6";
    }else {
      key_need_food = "need_food";
    }
    if (_value[key_need_food] != null) {
      this.__isset.need_food = true;
      Need_food = (int)_value[key_need_food];
    }
    string key_need_gold = null;
    if (use_schema) {
      key_need_gold = "7";
    }else {
      key_need_gold = "need_gold";
    }
    if (_value[key_need_gold] != null) {
      this.__isset.need_gold = true;
      Need_gold = (int)_value[key_need_gold];
    }
    string key_need_item_count = null;
    if (use_schema) {
      key_need_item_count = "8";
    }else {
      key_need_item_count = "need_item_count";
    }
    if (_value[key_need_item_count] != null) {
      this.__isset.need_item_count = true;
      Need_item_count = (int)_value[key_need_item_count];
    }
  }

  /// <summary>
  /// Reads one Thrift struct field by field until the Stop marker. Fields may arrive in any order,
  /// and a repeated ID overwrites the earlier value.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // The Stop marker that Write emits last ends the loop. Without it the reader would keep
      // consuming the following data as fields.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // An ID whose wire type is not I32 is skipped rather than misread, so the stream stays
          // aligned and the property keeps its previous value.
          if (field.Type == TType.I32) {
            Atk = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Atk_bonus = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Hp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Hp_bonus = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Need_barrack_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Need_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Need_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Need_item_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 8 are skipped whole, so input from a sender with extra fields still
        // parses.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called after every field, including skipped ones, to keep the protocol's field framing
      // balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the struct in ascending ID order, with one block per field that is guarded by its
  /// __isset flag.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgUnitLevel");
    oprot.WriteStructBegin(struc);
    // A single TField is reused and overwritten before each WriteFieldBegin, so each block must
    // set Name, Type and ID before writing.
    TField field = new TField();
    if (__isset.atk) {
      field.Name = "atk";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Atk);
      oprot.WriteFieldEnd();
    }
    if (__isset.atk_bonus) {
      field.Name = "atk_bonus";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Atk_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.hp) {
      field.Name = "hp";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hp);
      oprot.WriteFieldEnd();
    }
    if (__isset.hp_bonus) {
      field.Name = "hp_bonus";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hp_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_barrack_lv) {
      field.Name = "need_barrack_lv";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_barrack_lv);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_food) {
      field.Name = "need_food";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_food);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_gold) {
      field.Name = "need_gold";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_item_count) {
      field.Name = "need_item_count";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_item_count);
      oprot.WriteFieldEnd();
    }
    // Terminates the field list, and Read relies on this terminator to stop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all eight values whatever their flags say, so unset fields show as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgUnitLevel(");
    __sb.Append("Atk: ");
    __sb.Append(Atk);
    __sb.Append(",Atk_bonus: ");
    __sb.Append(Atk_bonus);
    __sb.Append(",Hp: ");
    __sb.Append(Hp);
    __sb.Append(",Hp_bonus: ");
    __sb.Append(Hp_bonus);
    __sb.Append(",Need_barrack_lv: ");
    __sb.Append(Need_barrack_lv);
    __sb.Append(",Need_food: ");
    __sb.Append(Need_food);
    __sb.Append(",Need_gold: ");
    __sb.Append(Need_gold);
    __sb.Append(",Need_item_count: ");
    __sb.Append(Need_item_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
