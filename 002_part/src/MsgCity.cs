/*
 * Carries eleven integer values and moves them between Thrift protocols and LitJson trees. Every
 * property setter raises a matching __isset flag, the two Read methods assign through those
 * setters, and Write checks the flags to decide which fields to emit. In schema mode the JSON keys
 * are the same numbers, 1 to 11, that the binary form uses as field ids, so both readers describe
 * one field layout. Fields that are never assigned keep the int default of 0.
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
public class MsgCity : TBase
{
  /// <summary>
  /// Backing fields default to 0. A default 0 can be told apart from a received 0 only through the
  /// matching __isset flag.
  /// </summary>
  private int _base_farm;
  private int _base_fishing;
  private int _base_goldmine;
  private int _base_market;
  private int _base_ranch;
  private int _food_level_bonus;
  private int _gold_level_bonus;
  private int _hero_food;
  private int _hero_gold;
  private int _legion_skill_food;
  private int _legion_skill_gold;

  public MsgCity() {
  }

  /// <summary>
  /// All eleven properties follow this pattern: the getter returns the backing field, and the
  /// setter stores the value and raises the matching flag, even when the value is 0.
  /// </summary>
  public int Base_farm
  {
    get
    {
      return _base_farm;
    }
    set
    {
      __isset.base_farm = true;
      this._base_farm = value;
    }
  }

  public int Base_fishing
  {
    get
    {
      return _base_fishing;
    }
    set
    {
      __isset.base_fishing = true;
      this._base_fishing = value;
    }
  }

  public int Base_goldmine
  {
    get
    {
      return _base_goldmine;
    }
    set
    {
      __isset.base_goldmine = true;
      this._base_goldmine = value;
    }
  }

  public int Base_market
  {
    get
    {
      return _base_market;
    }
    set
    {
      __isset.base_market = true;
      this._base_market = value;
    }
  }

  public int Base_ranch
  {
    get
    {
      return _base_ranch;
    }
    set
    {
      __isset.base_ranch = true;
      this._base_ranch = value;
    }
  }

  public int Food_level_bonus
  {
    get
    {
      return _food_level_bonus;
    }
    set
    {
      __isset.food_level_bonus = true;
      this._food_level_bonus = value;
    }
  }

  public int Gold_level_bonus
  {
    get
    {
      return _gold_level_bonus;
    }
    set
    {
      __isset.gold_level_bonus = true;
      this._gold_level_bonus = value;
    }
  }

  public int Hero_food
  {
    get
    {
      return _hero_food;
    }
    set
    {
      __isset.hero_food = true;
      this._hero_food = value;
    }
  }

  public int Hero_gold
  {
    get
    {
      return _hero_gold;
    }
    set
    {
      __isset.hero_gold = true;
      this._hero_gold = value;
    }
  }

  public int Legion_skill_food
  {
    get
    {
      return _legion_skill_food;
    }
    set
    {
      __isset.legion_skill_food = true;
      this._legion_skill_food = value;
    }
  }

  public int Legion_skill_gold
  {
    get
    {
      return _legion_skill_gold;
    }
    set
    {
      __isset.legion_skill_gold = true;
      this._legion_skill_gold = value;
    }
  }

  /// <summary>
  /// Presence flags for the eleven ints. Write relies on these alone, because an int cannot be
  /// null.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool base_farm;
    public bool base_fishing;
    public bool base_goldmine;
    public bool base_market;
    public bool base_ranch;
    public bool food_level_bonus;
    public bool gold_level_bonus;
    public bool hero_food;
    public bool hero_gold;
    public bool legion_skill_food;
    public bool legion_skill_gold;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // Each JSON field is looked up under one key chosen by use_schema: the id string, "1" through
    // "11", in schema mode, or the field name otherwise. A field is taken only when the lookup
    // gives non-null; it is then cast to int and stored through its setter.
    string key_base_farm = null;
    if (use_schema) {
      key_base_farm = "1";
    }else {
      key_base_farm = "base_farm";
    }
    if (_value[key_base_farm] != null) {
      this.__isset.base_farm = true;
      Base_farm = (int)_value[key_base_farm];
    }
    string key_base_fishing = null;
    if (use_schema) {
      key_base_fishing = "2";
    }else {
      key_base_fishing = "base_fishing";
    }
    if (_value[key_base_fishing] != null) {
      this.__isset.base_fishing = true;
      Base_fishing = (int)_value[key_base_fishing];
    }
    string key_base_goldmine = null;
    if (use_schema) {
      key_base_goldmine = "3";
    }else {
      key_base_goldmine = "base_goldmine";
    }
    if (_value[key_base_goldmine] != null) {
      this.__isset.base_goldmine = true;
      Base_goldmine = (int)_value[key_base_goldmine];
    }
    string key_base_market = null;
    if (use_schema) {
      key_base_market = "4";
    }else {
      key_base_market = "base_market";
    }
    if (_value[key_base_market] != null) {
      this.__isset.base_market = true;
      Base_market = (int)_value[key_base_market];
    }
    string key_base_ranch = null;
    if (use_schema) {
      key_base_ranch = "5";
    }else {
      key_base_ranch = "base_ranch";
    }
    if (_value[key_base_ranch] != null) {
      this.__isset.base_ranch = true;
      Base_ranch = (int)_value[key_base_ranch];
    }
    string key_food_level_bonus = null;
    if (use_schema) {
      key_food_level_bonus = "6";
    }else {
      key_food_level_bonus = "food_level_bonus";
    }
    if (_value[key_food_level_bonus] != null) {
      this.__isset.food_level_bonus = true;
      Food_level_bonus = (int)_value[key_food_level_bonus];
    }
    string key_gold_level_bonus = null;
    if (use_schema) {
      key_gold_level_bonus = "7";
    }else {
      key_gold_level_bonus = "gold_level_bonus";
    }
    if (_value[key_gold_level_bonus] != null) {
      this.__isset.gold_level_bonus = true;
      Gold_level_bonus = (int)_value[key_gold_level_bonus];
    }
    string key_hero_food = null;
    if (use_schema) {
      key_hero_food = "8";
    }else {
      key_hero_food = "hero_food";
    }
    if (_value[key_hero_food] != null) {
      this.__isset.hero_food = true;
      Hero_food = (int)_value[key_hero_food];
    }
    string key_hero_gold = null;
    if (use_schema) {
      key_hero_gold = "9";
    }else {
      key_hero_gold = "hero_gold";
    }
    if (_value[key_hero_gold] != null) {
      this.__isset.hero_gold = true;
      Hero_gold = (int)_value[key_hero_gold];
    }
    string key_legion_skill_food = null;
    if (use_schema) {
      // Ids continue past 9 as two-digit strings, "10" and "11", matching protocol ids 10 and 11
      // in the binary reader.
      key_legion_skill_food = "10";
    }else {
      key_legion_skill_food = "legion_skill_food";
    }
    if (_value[key_legion_skill_food] != null) {
      this.__isset.legion_skill_food = true;
      Legion_skill_food = (int)_value[key_legion_skill_food];
    }
    string key_legion_skill_gold = null;
    if (use_schema) {
      key_legion_skill_gold = "11";
    }else {
      key_legion_skill_gold = "legion_skill_gold";
    }
    if (_value[key_legion_skill_gold] != null) {
      this.__isset.legion_skill_gold = true;
      Legion_skill_gold = (int)_value[key_legion_skill_gold];
    }
  }

  public void Read (TProtocol iprot)
  {
    // Fields are matched by id, not position, so they may arrive in any order. A field with the
    // right id but a type other than I32 is skipped, and the property and its flag stay as they
    // were.
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // The loop ends only when a field of type Stop is read.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Base_farm = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Base_fishing = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Base_goldmine = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Base_market = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Base_ranch = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Food_level_bonus = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Gold_level_bonus = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Hero_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Hero_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Legion_skill_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Legion_skill_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Ids outside 1 to 11 are skipped whole, so a sender with extra fields can still be read.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, whether it was read or skipped, so begin and end
      // calls stay paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the fields in id order, 1 to 11, each only when its flag is set. For example, if only
  /// Hero_gold = 0 has been assigned, the output holds one I32 field with id 9 and value 0, then
  /// the Stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgCity");
    oprot.WriteStructBegin(struc);
    // One TField is reused. Name, Type and ID are all reassigned before each WriteFieldBegin, so
    // no value carries over from the previous field.
    TField field = new TField();
    if (__isset.base_farm) {
      field.Name = "base_farm";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Base_farm);
      oprot.WriteFieldEnd();
    }
    if (__isset.base_fishing) {
      field.Name = "base_fishing";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Base_fishing);
      oprot.WriteFieldEnd();
    }
    if (__isset.base_goldmine) {
      field.Name = "base_goldmine";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Base_goldmine);
      oprot.WriteFieldEnd();
    }
    if (__isset.base_market) {
      field.Name = "base_market";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Base_market);
      oprot.WriteFieldEnd();
    }
    if (__isset.base_ranch) {
      field.Name = "base_ranch";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Base_ranch);
      oprot.WriteFieldEnd();
    }
    if (__isset.food_level_bonus) {
      field.Name = "food_level_bonus";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Food_level_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.gold_level_bonus) {
      field.Name = "gold_level_bonus";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Gold_level_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.hero_food) {
      field.Name = "hero_food";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hero_food);
      oprot.WriteFieldEnd();
    }
    if (__isset.hero_gold) {
      field.Name = "hero_gold";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hero_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.legion_skill_food) {
      field.Name = "legion_skill_food";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Legion_skill_food);
      oprot.WriteFieldEnd();
    }
    if (__isset.legion_skill_gold) {
      field.Name = "legion_skill_gold";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Legion_skill_gold);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the field list, which is the condition the reader's loop waits for.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all eleven values regardless of flags. An unset field shows as 0 and looks the same as
  /// a received 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgCity(");
    __sb.Append("Base_farm: ");
    __sb.Append(Base_farm);
    __sb.Append(",Base_fishing: ");
    __sb.Append(Base_fishing);
    __sb.Append(",Base_goldmine: ");
    __sb.Append(Base_goldmine);
    __sb.Append(",Base_market: ");
    __sb.Append(Base_market);
    __sb.Append(",Base_ranch: ");
    __sb.Append(Base_ranch);
    __sb.Append(",Food_level_bonus: ");
    __sb.Append(Food_level_bonus);
    __sb.Append(",Gold_level_bonus: ");
    __sb.Append(Gold_level_bonus);
    __sb.Append(",Hero_food: ");
    __sb.Append(Hero_food);
    __sb.Append(",Hero_gold: ");
    __sb.Append(Hero_gold);
    __sb.Append(",Legion_skill_food: ");
    __sb.Append(Legion_skill_food);
    __sb.Append(",Legion_skill_gold: ");
    __sb.Append(Legion_skill_gold);
    __sb.Append(")");
    return __sb.ToString();
  }

}
