/*
 * Holds nine optional values: three nested structs, two lists of MsgRewardGain and four integers.
 * It moves them between object form, LitJson trees and Thrift protocol streams. Nested structs and
 * list elements are handed to their own Read and Write, which receive the same use_schema flag or
 * protocol, so one call covers the whole tree. Setters record assignment in __isset. For the
 * integers this flag is the only sign of presence, because an int cannot be null. Reading never
 * clears values, so fields absent from the input keep what the instance already held.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandFieldsweepResponse : TBase
{
  /// <summary>
  /// Lord_simple, Hero and Add_stat are references. Write skips them when they are null, even if
  /// their flag is set.
  /// </summary>
  private MsgLord _lord_simple;
  private MsgHero _hero;
  private MsgStat _add_stat;
  /// <summary>
  /// The integer fields default to 0. Because 0 is also a valid value, only the matching __isset
  /// flag tells a deliberately sent 0 apart from an unset field.
  /// </summary>
  private int _add_exp;
  private int _add_fame;
  private List<MsgRewardGain> _gain_rewards;
  private List<MsgRewardGain> _gain_random_rewards;
  private int _super_boss_chance_remains;
  private int _super_boss_clear_limit;

  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool hero;
    public bool add_stat;
    public bool add_exp;
    public bool add_fame;
    public bool gain_rewards;
    public bool gain_random_rewards;
    public bool super_boss_chance_remains;
    public bool super_boss_clear_limit;
  }
  /// <summary>
  /// The flags are what Write consults. Setting Add_exp to 0 sets add_exp true, so 0 is sent. Never
  /// assigning it leaves the flag false, so the field is omitted.
  /// </summary>
  public Isset __isset;
  public MsgLandFieldsweepResponse() {
  }

  public MsgLord Lord_simple {
    get {
      return _lord_simple;
    }
    set {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public MsgHero Hero {
    get {
      return _hero;
    }
    set {
      __isset.hero = true;
      this._hero = value;
    }
  }

  public MsgStat Add_stat {
    get {
      return _add_stat;
    }
    set {
      __isset.add_stat = true;
      this._add_stat = value;
    }
  }

  public int Add_exp {
    get {
      return _add_exp;
    }
    set {
      __isset.add_exp = true;
      this._add_exp = value;
    }
  }

  public int Add_fame {
    get {
      return _add_fame;
    }
    set {
      __isset.add_fame = true;
      this._add_fame = value;
    }
  }

  public List<MsgRewardGain> Gain_rewards {
    get {
      return _gain_rewards;
    }
    set {
      __isset.gain_rewards = true;
      this._gain_rewards = value;
    }
  }

  public List<MsgRewardGain> Gain_random_rewards {
    get {
      return _gain_random_rewards;
    }
    set {
      __isset.gain_random_rewards = true;
      this._gain_random_rewards = value;
    }
  }

  public int Super_boss_chance_remains {
    get {
      return _super_boss_chance_remains;
    }
    set {
      __isset.super_boss_chance_remains = true;
      this._super_boss_chance_remains = value;
    }
  }

  public int Super_boss_clear_limit {
    get {
      return _super_boss_clear_limit;
    }
    set {
      __isset.super_boss_clear_limit = true;
      this._super_boss_clear_limit = value;
    }
  }

  /// <summary>
  /// Under use_schema the keys "1" through "9" equal the binary field IDs in declaration order.
  /// Nested objects are read with the same use_schema, so a schema-keyed parent expects
  /// schema-keyed children. For example, Hero is read from key "2", and its own members use numeric
  /// keys too.
  /// </summary>
  public void Read (JsonData _value_, bool use_schema) {
    string lord_simple_param_name = null;
    if (use_schema) {
      lord_simple_param_name = "1";
    } else {
      lord_simple_param_name = "lord_simple";
    }
    if (_value_[lord_simple_param_name] != null){
      __isset.lord_simple = true;
      // A new MsgLord is created before reading, so an earlier Lord_simple is replaced rather than
      // merged with the incoming data.
      Lord_simple = new MsgLord();
      Lord_simple.Read(_value_[lord_simple_param_name], use_schema);
    }
    string hero_param_name = null;
    if (use_schema) {
      hero_param_name = "2";
    } else {
      hero_param_name = "hero";
    }
    if (_value_[hero_param_name] != null){
      __isset.hero = true;
      Hero = new MsgHero();
      Hero.Read(_value_[hero_param_name], use_schema);
    }
    string add_stat_param_name = null;
    if (use_schema) {
      add_stat_param_name = "3";
    } else {
      add_stat_param_name = "add_stat";
    }
    if (_value_[add_stat_param_name] != null){
      __isset.add_stat = true;
      Add_stat = new MsgStat();
      Add_stat.Read(_value_[add_stat_param_name], use_schema);
    }
    string add_exp_param_name = null;
    if (use_schema) {
      add_exp_param_name = "4";
    } else {
      add_exp_param_name = "add_exp";
    }
    // Integers are taken straight from the JSON node through a cast. When the key is absent, the
    // current value and flag stay as they were: 0 and false on a fresh instance.
    if (_value_[add_exp_param_name] != null){
      __isset.add_exp = true;
      Add_exp = (int)_value_[add_exp_param_name];
    }
    string add_fame_param_name = null;
    if (use_schema) {
      add_fame_param_name = "5";
    } else {
      add_fame_param_name = "add_fame";
    }
    if (_value_[add_fame_param_name] != null){
      __isset.add_fame = true;
      Add_fame = (int)_value_[add_fame_param_name];
    }
    string gain_rewards_param_name = null;
    if (use_schema) {
      gain_rewards_param_name = "6";
    } else {
      gain_rewards_param_name = "gain_rewards";
    }
    // A present array always replaces Gain_rewards with a new list. An empty JSON array yields an
    // empty list with its flag set, and Write then sends a zero-length list rather than omitting
    // the field.
    if (_value_[gain_rewards_param_name] != null){
      __isset.gain_rewards = true;
      Gain_rewards = new List<MsgRewardGain>();
      JsonData _list_8_ = _value_[gain_rewards_param_name];
      // Count is the JSON array length. Each entry becomes its own MsgRewardGain, read with the
      // same key mode and appended in array order.
      for (int _i_9_ = 0; _i_9_ < _list_8_.Count; ++_i_9_)
      {
        MsgRewardGain _elem_10_;
        _elem_10_ = new MsgRewardGain();
        _elem_10_.Read(_list_8_[_i_9_], use_schema);
        Gain_rewards.Add(_elem_10_);
      }
    }
    string gain_random_rewards_param_name = null;
    if (use_schema) {
      gain_random_rewards_param_name = "7";
    } else {
      gain_random_rewards_param_name = "gain_random_rewards";
    }
    // Gain_random_rewards follows the same rules as Gain_rewards, but under key "7" or
    // "gain_random_rewards".
    if (_value_[gain_random_rewards_param_name] != null){
      __isset.gain_random_rewards = true;
      Gain_random_rewards = new List<MsgRewardGain>();
      JsonData _list_11_ = _value_[gain_random_rewards_param_name];
      for (int _i_12_ = 0; _i_12_ < _list_11_.Count; ++_i_12_)
      {
        MsgRewardGain _elem_13_;
        _elem_13_ = new MsgRewardGain();
        _elem_13_.Read(_list_11_[_i_12_], use_schema);
        Gain_random_rewards.Add(_elem_13_);
      }
    }
    string super_boss_chance_remains_param_name = null;
    if (use_schema) {
      super_boss_chance_remains_param_name = "8";
    } else {
      super_boss_chance_remains_param_name = "super_boss_chance_remains";
    }
    if (_value_[super_boss_chance_remains_param_name] != null){
      __isset.super_boss_chance_remains = true;
      Super_boss_chance_remains = (int)_value_[super_boss_chance_remains_param_name];
    }
    string super_boss_clear_limit_param_name = null;
    if (use_schema) {
      super_boss_clear_limit_param_name = "9";
    } else {
      super_boss_clear_limit_param_name = "super_boss_clear_limit";
    }
    if (_value_[super_boss_clear_limit_param_name] != null){
      __isset.super_boss_clear_limit = true;
      Super_boss_clear_limit = (int)_value_[super_boss_clear_limit_param_name];
    }
  }

  /// <summary>
  /// Loops over fields until Stop. Each case checks the wire type before reading. IDs 1 to 3 need
  /// Struct, 4, 5, 8 and 9 need I32, and 6 and 7 need List. A mismatch or an unknown ID goes to
  /// TProtocolUtil.Skip, which consumes the value and leaves the property and its flag unchanged.
  /// </summary>
  public void Read (TProtocol iprot) {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            // The nested Read consumes the struct up to and including its own Stop marker and
            // struct end, so this loop resumes at the next outer field.
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Hero = new MsgHero();
            Hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Add_stat = new MsgStat();
            Add_stat.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Add_exp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Add_fame = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              // ReadListBegin supplies the element count, and the loop reads exactly that many
              // structs in wire order. For example, a header with count 3 yields three
              // MsgRewardGain entries. ReadListEnd must come before ReadFieldEnd.
              Gain_rewards = new List<MsgRewardGain>();
              TList _list14 = iprot.ReadListBegin();
              for( int _i15 = 0; _i15 < _list14.Count; ++_i15)
              {
                MsgRewardGain _elem16;
                _elem16 = new MsgRewardGain();
                _elem16 = new MsgRewardGain();
                _elem16.Read(iprot);
                Gain_rewards.Add(_elem16);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              Gain_random_rewards = new List<MsgRewardGain>();
              TList _list17 = iprot.ReadListBegin();
              for( int _i18 = 0; _i18 < _list17.Count; ++_i18)
              {
                MsgRewardGain _elem19;
                _elem19 = new MsgRewardGain();
                _elem19 = new MsgRewardGain();
                _elem19.Read(iprot);
                Gain_random_rewards.Add(_elem19);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Super_boss_chance_remains = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Super_boss_clear_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Every field, skipped ones included, must be closed here before the next ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields in ID order 1 to 9. A single TField instance is reused, with its name, type and
  /// ID overwritten before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandFieldsweepResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Add_stat != null && __isset.add_stat) {
      field.Name = "add_stat";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Add_stat.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // No null test is needed for an int, so the flag alone decides. A value of 0 with its flag set
    // is written.
    if (__isset.add_exp) {
      field.Name = "add_exp";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Add_exp);
      oprot.WriteFieldEnd();
    }
    if (__isset.add_fame) {
      field.Name = "add_fame";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Add_fame);
      oprot.WriteFieldEnd();
    }
    if (Gain_rewards != null && __isset.gain_rewards) {
      field.Name = "gain_rewards";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares Struct as the element type along with the current count. Each
        // element then writes itself, so the count must match the number of Write calls that
        // follow.
        oprot.WriteListBegin(new TList(TType.Struct, Gain_rewards.Count));
        foreach (MsgRewardGain _iter20 in Gain_rewards)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Gain_random_rewards != null && __isset.gain_random_rewards) {
      field.Name = "gain_random_rewards";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Gain_random_rewards.Count));
        foreach (MsgRewardGain _iter21 in Gain_random_rewards)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.super_boss_chance_remains) {
      field.Name = "super_boss_chance_remains";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Super_boss_chance_remains);
      oprot.WriteFieldEnd();
    }
    if (__isset.super_boss_clear_limit) {
      field.Name = "super_boss_clear_limit";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Super_boss_clear_limit);
      oprot.WriteFieldEnd();
    }
    // WriteFieldStop ends the field sequence. The binary Read loop stops when it reaches this
    // marker.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lord_simple and both reward lists are appended as plain objects. A null adds nothing, and a
  /// list shows the List type name rather than its elements. Hero and Add_stat print &lt;null&gt;
  /// when null. The integers are printed whether or not their flags are set.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandFieldsweepResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Hero: ");
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(",Add_stat: ");
    __sb.Append(Add_stat== null ? "<null>" : Add_stat.ToString());
    __sb.Append(",Add_exp: ");
    __sb.Append(Add_exp);
    __sb.Append(",Add_fame: ");
    __sb.Append(Add_fame);
    __sb.Append(",Gain_rewards: ");
    __sb.Append(Gain_rewards);
    __sb.Append(",Gain_random_rewards: ");
    __sb.Append(Gain_random_rewards);
    __sb.Append(",Super_boss_chance_remains: ");
    __sb.Append(Super_boss_chance_remains);
    __sb.Append(",Super_boss_clear_limit: ");
    __sb.Append(Super_boss_clear_limit);
    __sb.Append(")");
    return __sb.ToString();
  }

}
