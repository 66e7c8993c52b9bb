/*
 * Holds three optional fields, a string Hero_id and two ints, Gold and Food, and converts them to
 * and from LitJson data and the Thrift binary protocol. Property setters raise __isset flags.
 * Write emits only flagged fields, and both Read methods change only fields present in the input.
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
public class MsgBattlePillageInfo : TBase
{
  private string _hero_id;
  private int _gold;
  private int _food;

  public MsgBattlePillageInfo() {
  }

  public string Hero_id
  {
    get
    {
      return _hero_id;
    }
    set
    {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public int Gold
  {
    get
    {
      return _gold;
    }
    set
    {
      __isset.gold = true;
      this._gold = value;
    }
  }

  public int Food
  {
    get
    {
      return _food;
    }
    set
    {
      __isset.food = true;
      this._food = value;
    }
  }

  /// <summary>
  /// Presence flags, all false on a new instance, which lets a zero Gold or Food be told apart from
  /// an unset one.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_id;
    public bool gold;
    public bool food;
  }

  /// <summary>
  /// With use_schema the keys are "1", "2" and "3"; otherwise they are "hero_id", "gold" and
  /// "food". Keys whose lookup is null are skipped.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero_id = null;
    if (use_schema) {
      key_hero_id = "1";
    }else {
      key_hero_id = "hero_id";
    }
    if (_value[key_hero_id] != null) {
      this.__isset.hero_id = true;
      Hero_id = (string)_value[key_hero_id];
    }
    string key_gold = null;
    if (use_schema) {
      key_gold = "2";
    }else {
      key_gold = "gold";
    }
    if (_value[key_gold] != null) {
      this.__isset.gold = true;
      Gold = (int)_value[key_gold];
    }
    string key_food = null;
    if (use_schema) {
      key_food = "3";
    }else {
      key_food = "food";
    }
    if (_value[key_food] != null) {
      this.__isset.food = true;
      Food = (int)_value[key_food];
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
      // Known IDs are read only with their expected wire types, String for 1 and I32 for 2 and 3;
      // anything else is skipped.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Food = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgBattlePillageInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Hero_id also needs a non-null value, while Gold and Food are written whenever flagged, so a
    // set zero still goes out.
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.gold) {
      field.Name = "gold";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.food) {
      field.Name = "food";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Food);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints values whether or not they are flagged, so an unset Gold shows as 0 and a null Hero_id
  /// as nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattlePillageInfo(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Gold: ");
    __sb.Append(Gold);
    __sb.Append(",Food: ");
    __sb.Append(Food);
    __sb.Append(")");
    return __sb.ToString();
  }

}
