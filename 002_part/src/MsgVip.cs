/*
 * Holds a record of 23 values, among them an id, a name, a point threshold, several integer counts
 * and amounts, two doubles, three booleans and a list of MsgReward items. It converts that record
 * to and from LitJson objects and Thrift's field-tagged protocol. Each property setter records
 * presence in the public __isset struct, and both Read methods assign through those setters. Write
 * emits only flagged fields, so whether a field was set, not its value, decides what goes on the
 * wire. Fields are numbered 1 to 23 in alphabetical order of name. Those numbers serve as the
 * Thrift field IDs and, in schema mode, as the JSON keys, so adding or renumbering a field means
 * changing both Read methods and Write together.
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
/// Implementing TBase lets other Thrift structs and callers read and write it through the same
/// Read(TProtocol) and Write(TProtocol) pair that MsgReward elements use.
/// </summary>
[Serializable]
public class MsgVip : TBase
{
  /// <summary>
  /// Backing fields keep their type defaults (0, 0.0, false, null) until a setter or Read assigns
  /// them. Write consults them only when the matching __isset flag is true, so these defaults do
  /// not reach the wire by themselves.
  /// </summary>
  private bool _achieve_reward_is_premium;
  private List<MsgReward> _achieve_rewards;
  private int _additional_hero_expand;
  private int _additional_hero_rent;
  /// <summary>
  /// One of the two double-typed fields, the other being the daily quest bonus; both travel as
  /// TType.Double and are cast to double when read from JSON.
  /// </summary>
  private double _additional_rune_bonus;
  private int _building_develop_hero_max;
  private int _buy_ap_chance;
  private int _buy_ap_effect;
  private int _buy_arena_chance;
  private int _buy_morale_chance;
  private int _buy_morale_effect;
  private bool _can_battle_skip;
  private int _daily_mission_chance;
  private double _daily_quest_reward_bonus;
  private int _daily_reward_food;
  private int _daily_reward_gold;
  private int _daily_reward_random_ticket;
  private int _free_time;
  /// <summary>
  /// Id, Name and Time_box_reward_grade are the three string fields, IDs 19, 20 and 23, and each is
  /// read with ReadString.
  /// </summary>
  private string _id;
  private string _name;
  private int _need_point;
  private bool _showing_premium_platinum;
  private string _time_box_reward_grade;

  public MsgVip() {
  }

  public bool Achieve_reward_is_premium
  {
    get
    {
      return _achieve_reward_is_premium;
    }
    set
    {
      // Any assignment, even false, turns the flag on. The setters offer no way to turn a flag
      // back off, so clearing one means writing to __isset directly.
      __isset.achieve_reward_is_premium = true;
      this._achieve_reward_is_premium = value;
    }
  }

  public List<MsgReward> Achieve_rewards
  {
    get
    {
      return _achieve_rewards;
    }
    set
    {
      // Assigning null still sets the flag. Write copes by also requiring the list to be non-null
      // before emitting field 2.
      __isset.achieve_rewards = true;
      this._achieve_rewards = value;
    }
  }

  public int Additional_hero_expand
  {
    get
    {
      return _additional_hero_expand;
    }
    set
    {
      __isset.additional_hero_expand = true;
      this._additional_hero_expand = value;
    }
  }

  public int Additional_hero_rent
  {
    get
    {
      return _additional_hero_rent;
    }
    set
    {
      __isset.additional_hero_rent = true;
      this._additional_hero_rent = value;
    }
  }

  public double Additional_rune_bonus
  {
    get
    {
      return _additional_rune_bonus;
    }
    set
    {
      // Setting a double, including 0.0, flags it for output; the value goes out under ID 5 with
      // WriteDouble.
      __isset.additional_rune_bonus = true;
      this._additional_rune_bonus = value;
    }
  }

  public int Building_develop_hero_max
  {
    get
    {
      return _building_develop_hero_max;
    }
    set
    {
      __isset.building_develop_hero_max = true;
      this._building_develop_hero_max = value;
    }
  }

  public int Buy_ap_chance
  {
    get
    {
      return _buy_ap_chance;
    }
    set
    {
      __isset.buy_ap_chance = true;
      this._buy_ap_chance = value;
    }
  }

  public int Buy_ap_effect
  {
    get
    {
      return _buy_ap_effect;
    }
    set
    {
      __isset.buy_ap_effect = true;
      this._buy_ap_effect = value;
    }
  }

  public int Buy_arena_chance
  {
    get
    {
      return _buy_arena_chance;
    }
    set
    {
      __isset.buy_arena_chance = true;
      this._buy_arena_chance = value;
    }
  }

  public int Buy_morale_chance
  {
    get
    {
      return _buy_morale_chance;
    }
    set
    {
      __isset.buy_morale_chance = true;
      this._buy_morale_chance = value;
    }
  }

  public int Buy_morale_effect
  {
    get
    {
      return _buy_morale_effect;
    }
    set
    {
      __isset.buy_morale_effect = true;
      this._buy_morale_effect = value;
    }
  }

  public bool Can_battle_skip
  {
    get
    {
      return _can_battle_skip;
    }
    set
    {
      __isset.can_battle_skip = true;
      this._can_battle_skip = value;
    }
  }

  public int Daily_mission_chance
  {
    get
    {
      return _daily_mission_chance;
    }
    set
    {
      __isset.daily_mission_chance = true;
      this._daily_mission_chance = value;
    }
  }

  public double Daily_quest_reward_bonus
  {
    get
    {
      return _daily_quest_reward_bonus;
    }
    set
    {
      __isset.daily_quest_reward_bonus = true;
      this._daily_quest_reward_bonus = value;
    }
  }

  public int Daily_reward_food
  {
    get
    {
      return _daily_reward_food;
    }
    set
    {
      __isset.daily_reward_food = true;
      this._daily_reward_food = value;
    }
  }

  public int Daily_reward_gold
  {
    get
    {
      return _daily_reward_gold;
    }
    set
    {
      __isset.daily_reward_gold = true;
      this._daily_reward_gold = value;
    }
  }

  public int Daily_reward_random_ticket
  {
    get
    {
      return _daily_reward_random_ticket;
    }
    set
    {
      __isset.daily_reward_random_ticket = true;
      this._daily_reward_random_ticket = value;
    }
  }

  public int Free_time
  {
    get
    {
      return _free_time;
    }
    set
    {
      __isset.free_time = true;
      this._free_time = value;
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
      // Like Achieve_rewards, the string properties can be flagged while holding null, and Write
      // treats that pairing as absent.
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

  public int Need_point
  {
    get
    {
      return _need_point;
    }
    set
    {
      __isset.need_point = true;
      this._need_point = value;
    }
  }

  public bool Showing_premium_platinum
  {
    get
    {
      return _showing_premium_platinum;
    }
    set
    {
      __isset.showing_premium_platinum = true;
      this._showing_premium_platinum = value;
    }
  }

  public string Time_box_reward_grade
  {
    get
    {
      return _time_box_reward_grade;
    }
    set
    {
      __isset.time_box_reward_grade = true;
      this._time_box_reward_grade = value;
    }
  }

  /// <summary>
  /// This is a public field of value type, so flags can be read or changed in place
  /// (vip.__isset.name = false keeps Name out of Write). A fresh MsgVip has all 23 flags false.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool achieve_reward_is_premium;
    public bool achieve_rewards;
    public bool additional_hero_expand;
    public bool additional_hero_rent;
    public bool additional_rune_bonus;
    public bool building_develop_hero_max;
    public bool buy_ap_chance;
    public bool buy_ap_effect;
    public bool buy_arena_chance;
    public bool buy_morale_chance;
    public bool buy_morale_effect;
    public bool can_battle_skip;
    public bool daily_mission_chance;
    public bool daily_quest_reward_bonus;
    public bool daily_reward_food;
    public bool daily_reward_gold;
    public bool daily_reward_random_ticket;
    public bool free_time;
    public bool id;
    public bool name;
    public bool need_point;
    public bool showing_premium_platinum;
    public bool time_box_reward_grade;
  }

  /// <summary>
  /// For each field, use_schema picks either its number as a string or its name as the key. For
  /// example, Need_point is looked up under "21" in schema mode and under "need_point" otherwise.
  /// Nothing is cleared first, so a field that is not read keeps its earlier value and flag.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_achieve_reward_is_premium = null;
    if (use_schema) {
      key_achieve_reward_is_premium = "1";
    }else {
      key_achieve_reward_is_premium = "achieve_reward_is_premium";
    }
    // Only a non-null lookup result is copied; a null leaves the field and its flag as they were.
    if (_value[key_achieve_reward_is_premium] != null) {
      this.__isset.achieve_reward_is_premium = true;
      Achieve_reward_is_premium = (bool)_value[key_achieve_reward_is_premium];
    }
    string key_achieve_rewards = null;
    if (use_schema) {
      key_achieve_rewards = "2";
    }else {
      key_achieve_rewards = "achieve_rewards";
    }
    // A present list replaces Achieve_rewards with a new list instead of appending. Each entry is
    // read with the same use_schema, so keys inside the rewards follow the outer object's naming
    // mode.
    if (_value[key_achieve_rewards] != null) {
      this.__isset.achieve_rewards = true;
      Achieve_rewards = new List<MsgReward>();
      JsonData _list1 = _value[key_achieve_rewards];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgReward _elem3;
        _elem3 = new MsgReward();
        _elem3.Read(_list1[_i2], use_schema);
        Achieve_rewards.Add(_elem3);
      }
    }
    string key_additional_hero_expand = null;
    if (use_schema) {
      key_additional_hero_expand = "3";
    }else {
      key_additional_hero_expand = "additional_hero_expand";
    }
    if (_value[key_additional_hero_expand] != null) {
      this.__isset.additional_hero_expand = true;
      Additional_hero_expand = (int)_value[key_additional_hero_expand];
    }
    string key_additional_hero_rent = null;
    if (use_schema) {
      key_additional_hero_rent = "4";
    }else {
      key_additional_hero_rent = "additional_hero_rent";
    }
    if (_value[key_additional_hero_rent] != null) {
      this.__isset.additional_hero_rent = true;
      Additional_hero_rent = (int)_value[key_additional_hero_rent];
    }
    string key_additional_rune_bonus = null;
    if (use_schema) {
      key_additional_rune_bonus = "5";
    }else {
      key_additional_rune_bonus = "additional_rune_bonus";
    }
    if (_value[key_additional_rune_bonus] != null) {
      this.__isset.additional_rune_bonus = true;
      Additional_rune_bonus = (double)_value[key_additional_rune_bonus];
    }
    string key_building_develop_hero_max = null;
    if (use_schema) {
      key_building_develop_hero_max = "6";
    }else {
      key_building_develop_hero_max = "building_develop_hero_max";
    }
    if (_value[key_building_develop_hero_max] != null) {
      this.__isset.building_develop_hero_max = true;
      Building_develop_hero_max = (int)_value[key_building_develop_hero_max];
    }
    string key_buy_ap_chance = null;
    if (use_schema) {
      key_buy_ap_chance = "7";
    }else {
      key_buy_ap_chance = "buy_ap_chance";
    }
    if (_value[key_buy_ap_chance] != null) {
      this.__isset.buy_ap_chance = true;
      Buy_ap_chance = (int)_value[key_buy_ap_chance];
    }
    string key_buy_ap_effect = null;
    if (use_schema) {
      key_buy_ap_effect = "8";
    }else {
      key_buy_ap_effect = "buy_ap_effect";
    }
    if (_value[key_buy_ap_effect] != null) {
      this.__isset.buy_ap_effect = true;
      Buy_ap_effect = (int)_value[key_buy_ap_effect];
    }
    string key_buy_arena_chance = null;
    if (use_schema) {
      key_buy_arena_chance = "9";
    }else {
      key_buy_arena_chance = "buy_arena_chance";
    }
    if (_value[key_buy_arena_chance] != null) {
      this.__isset.buy_arena_chance = true;
      Buy_arena_chance = (int)_value[key_buy_arena_chance];
    }
    string key_buy_morale_chance = null;
    if (use_schema) {
      // From field 10 on, schema keys have two digits, such as "10" here. They are plain strings
      // matched exactly, so a key written as "010" would not be found.
      key_buy_morale_chance = "10";
    }else {
      key_buy_morale_chance = "buy_morale_chance";
    }
    if (_value[key_buy_morale_chance] != null) {
      this.__isset.buy_morale_chance = true;
      Buy_morale_chance = (int)_value[key_buy_morale_chance];
    }
    string key_buy_morale_effect = null;
    if (use_schema) {
      key_buy_morale_effect = "11";
    }else {
      key_buy_morale_effect = "buy_morale_effect";
    }
    if (_value[key_buy_morale_effect] != null) {
      this.__isset.buy_morale_effect = true;
      Buy_morale_effect = (int)_value[key_buy_morale_effect];
    }
    string key_can_battle_skip = null;
    if (use_schema) {
      key_can_battle_skip = "12";
    }else {
      key_can_battle_skip = "can_battle_skip";
    }
    if (_value[key_can_battle_skip] != null) {
      this.__isset.can_battle_skip = true;
      Can_battle_skip = (bool)_value[key_can_battle_skip];
    }
    string key_daily_mission_chance = null;
    if (use_schema) {
      key_daily_mission_chance = "13";
    }else {
      key_daily_mission_chance = "daily_mission_chance";
    }
    if (_value[key_daily_mission_chance] != null) {
      this.__isset.daily_mission_chance = true;
      Daily_mission_chance = (int)_value[key_daily_mission_chance];
    }
    string key_daily_quest_reward_bonus = null;
    if (use_schema) {
      key_daily_quest_reward_bonus = "14";
    }else {
      key_daily_quest_reward_bonus = "daily_quest_reward_bonus";
    }
    if (_value[key_daily_quest_reward_bonus] != null) {
      this.__isset.daily_quest_reward_bonus = true;
      // Field 14 follows the same double cast as field 5; the two doubles sit at IDs 5 and 14 in
      // both encodings.
      Daily_quest_reward_bonus = (double)_value[key_daily_quest_reward_bonus];
    }
    string key_daily_reward_food = null;
    if (use_schema) {
      key_daily_reward_food = "15";
    }else {
      key_daily_reward_food = "daily_reward_food";
    }
    if (_value[key_daily_reward_food] != null) {
      this.__isset.daily_reward_food = true;
      Daily_reward_food = (int)_value[key_daily_reward_food];
    }
    string key_daily_reward_gold = null;
    if (use_schema) {
      key_daily_reward_gold = "16";
    }else {
      key_daily_reward_gold = "daily_reward_gold";
    }
    if (_value[key_daily_reward_gold] != null) {
      this.__isset.daily_reward_gold = true;
      Daily_reward_gold = (int)_value[key_daily_reward_gold];
    }
    string key_daily_reward_random_ticket = null;
    if (use_schema) {
      key_daily_reward_random_ticket = "17";
    }else {
      key_daily_reward_random_ticket = "daily_reward_random_ticket";
    }
    if (_value[key_daily_reward_random_ticket] != null) {
      this.__isset.daily_reward_random_ticket = true;
      Daily_reward_random_ticket = (int)_value[key_daily_reward_random_ticket];
    }
    string key_free_time = null;
    if (use_schema) {
      key_free_time = "18";
    }else {
      key_free_time = "free_time";
    }
    if (_value[key_free_time] != null) {
      this.__isset.free_time = true;
      Free_time = (int)_value[key_free_time];
    }
    string key_id = null;
    if (use_schema) {
      key_id = "19";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      // String fields are assigned directly from the JSON value, so Id keeps whatever text the key
      // held.
      Id = (string)_value[key_id];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "20";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_need_point = null;
    if (use_schema) {
      key_need_point = "21";
    }else {
      key_need_point = "need_point";
    }
    if (_value[key_need_point] != null) {
      this.__isset.need_point = true;
      Need_point = (int)_value[key_need_point];
    }
    string key_showing_premium_platinum = null;
    if (use_schema) {
      key_showing_premium_platinum = "22";
    }else {
      key_showing_premium_platinum = "showing_premium_platinum";
    }
    if (_value[key_showing_premium_platinum] != null) {
      this.__isset.showing_premium_platinum = true;
      Showing_premium_platinum = (bool)_value[key_showing_premium_platinum];
    }
    string key_time_box_reward_grade = null;
    if (use_schema) {
      key_time_box_reward_grade = "23";
    }else {
      key_time_box_reward_grade = "time_box_reward_grade";
    }
    if (_value[key_time_box_reward_grade] != null) {
      this.__isset.time_box_reward_grade = true;
      Time_box_reward_grade = (string)_value[key_time_box_reward_grade];
    }
  }

  /// <summary>
  /// Loops over field headers until the Stop marker and dispatches on IDs 1 to 23. A value is taken
  /// only when the wire type matches the declared one; for example, ID 5 must arrive as Double and
  /// ID 19 as String. Fields missing from the stream keep their previous values and flags.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Stop is the only exit from the loop; Write always ends a struct with it.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Bool) {
            Achieve_reward_is_premium = iprot.ReadBool();
          } else { 
            // A known ID arriving with another wire type is skipped, not rejected. Skipping
            // consumes its bytes, so the next ReadFieldBegin starts at a field boundary.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Achieve_rewards = new List<MsgReward>();
              // The list header supplies the element count. Exactly that many MsgReward structs
              // are decoded in sequence before ReadListEnd closes the list.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgReward _elem6;
                _elem6 = new MsgReward();
                _elem6.Read(iprot);
                Achieve_rewards.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Additional_hero_expand = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Additional_hero_rent = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          // Only TType.Double is accepted here. An I32 sent for field 5 is skipped, not converted,
          // so Additional_rune_bonus keeps its old value.
          if (field.Type == TType.Double) {
            Additional_rune_bonus = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Building_develop_hero_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Buy_ap_chance = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Buy_ap_effect = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Buy_arena_chance = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Buy_morale_chance = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Buy_morale_effect = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          // The three boolean fields (IDs 1, 12 and 22) all require TType.Bool; any other type for
          // them falls to Skip.
          if (field.Type == TType.Bool) {
            Can_battle_skip = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Daily_mission_chance = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.Double) {
            Daily_quest_reward_bonus = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            Daily_reward_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            Daily_reward_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            Daily_reward_random_ticket = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            Free_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          // String fields 19, 20 and 23 are read with ReadString; a wrong type for any of them is
          // skipped like the other fields.
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            Need_point = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.Bool) {
            Showing_premium_platinum = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.String) {
            Time_box_reward_grade = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Any ID other than 1 to 23 lands here and is skipped, so extra fields in the stream do
        // not stop decoding.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every field, including skipped ones, to balance the ReadFieldBegin at the top
      // of the loop.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits flagged fields in ID order 1 to 23 and closes with a Stop marker. One TField instance is
  /// reused, with its Name, Type and ID overwritten before each WriteFieldBegin, so those three
  /// assignments must stay together for every field.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVip");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.achieve_reward_is_premium) {
      field.Name = "achieve_reward_is_premium";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Achieve_reward_is_premium);
      oprot.WriteFieldEnd();
    }
    // Field 2 needs both its flag and a non-null list. The list header carries Struct as the
    // element type and the count; for example, two rewards give (Struct, 2) followed by two nested
    // structs.
    if (Achieve_rewards != null && __isset.achieve_rewards) {
      field.Name = "achieve_rewards";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Achieve_rewards.Count));
        foreach (MsgReward _iter7 in Achieve_rewards)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Integer fields from here on share one pattern: flag check, an I32 header with the field's
    // ID, then WriteI32. A flagged 0 is still written.
    if (__isset.additional_hero_expand) {
      field.Name = "additional_hero_expand";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Additional_hero_expand);
      oprot.WriteFieldEnd();
    }
    if (__isset.additional_hero_rent) {
      field.Name = "additional_hero_rent";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Additional_hero_rent);
      oprot.WriteFieldEnd();
    }
    // Doubles go out with WriteDouble, and the reader accepts them only under that wire type.
    if (__isset.additional_rune_bonus) {
      field.Name = "additional_rune_bonus";
      field.Type = TType.Double;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Additional_rune_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.building_develop_hero_max) {
      field.Name = "building_develop_hero_max";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Building_develop_hero_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.buy_ap_chance) {
      field.Name = "buy_ap_chance";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Buy_ap_chance);
      oprot.WriteFieldEnd();
    }
    if (__isset.buy_ap_effect) {
      field.Name = "buy_ap_effect";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Buy_ap_effect);
      oprot.WriteFieldEnd();
    }
    if (__isset.buy_arena_chance) {
      field.Name = "buy_arena_chance";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Buy_arena_chance);
      oprot.WriteFieldEnd();
    }
    if (__isset.buy_morale_chance) {
      field.Name = "buy_morale_chance";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Buy_morale_chance);
      oprot.WriteFieldEnd();
    }
    if (__isset.buy_morale_effect) {
      field.Name = "buy_morale_effect";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Buy_morale_effect);
      oprot.WriteFieldEnd();
    }
    if (__isset.can_battle_skip) {
      field.Name = "can_battle_skip";
      field.Type = TType.Bool;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Can_battle_skip);
      oprot.WriteFieldEnd();
    }
    if (__isset.daily_mission_chance) {
      field.Name = "daily_mission_chance";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Daily_mission_chance);
      oprot.WriteFieldEnd();
    }
    // Field 14 is the second double; as with field 5, its flag alone decides whether it is
    // written, so a set 0.0 is still sent.
    if (__isset.daily_quest_reward_bonus) {
      field.Name = "daily_quest_reward_bonus";
      field.Type = TType.Double;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Daily_quest_reward_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.daily_reward_food) {
      field.Name = "daily_reward_food";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Daily_reward_food);
      oprot.WriteFieldEnd();
    }
    if (__isset.daily_reward_gold) {
      field.Name = "daily_reward_gold";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Daily_reward_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.daily_reward_random_ticket) {
      field.Name = "daily_reward_random_ticket";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Daily_reward_random_ticket);
      oprot.WriteFieldEnd();
    }
    if (__isset.free_time) {
      field.Name = "free_time";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Free_time);
      oprot.WriteFieldEnd();
    }
    // String fields also require a non-null value, because a setter call with null still sets the
    // flag.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_point) {
      field.Name = "need_point";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_point);
      oprot.WriteFieldEnd();
    }
    if (__isset.showing_premium_platinum) {
      field.Name = "showing_premium_platinum";
      field.Type = TType.Bool;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Showing_premium_platinum);
      oprot.WriteFieldEnd();
    }
    if (Time_box_reward_grade != null && __isset.time_box_reward_grade) {
      field.Name = "time_box_reward_grade";
      field.Type = TType.String;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Time_box_reward_grade);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the Read loop on the receiving side. Without it, that loop
    // would keep treating the following bytes as field headers.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists all 23 values regardless of their flags, so unset ints print 0 and unset strings print
  /// nothing. Achieve_rewards goes through List.ToString, which gives the type name rather than the
  /// rewards, and a null list prints nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVip(");
    __sb.Append("Achieve_reward_is_premium: ");
    __sb.Append(Achieve_reward_is_premium);
    __sb.Append(",Achieve_rewards: ");
    __sb.Append(Achieve_rewards);
    __sb.Append(",Additional_hero_expand: ");
    __sb.Append(Additional_hero_expand);
    __sb.Append(",Additional_hero_rent: ");
    __sb.Append(Additional_hero_rent);
    __sb.Append(",Additional_rune_bonus: ");
    __sb.Append(Additional_rune_bonus);
    __sb.Append(",Building_develop_hero_max: ");
    __sb.Append(Building_develop_hero_max);
    __sb.Append(",Buy_ap_chance: ");
    __sb.Append(Buy_ap_chance);
    __sb.Append(",Buy_ap_effect: ");
    __sb.Append(Buy_ap_effect);
    __sb.Append(",Buy_arena_chance: ");
    __sb.Append(Buy_arena_chance);
    __sb.Append(",Buy_morale_chance: ");
    __sb.Append(Buy_morale_chance);
    __sb.Append(",Buy_morale_effect: ");
    __sb.Append(Buy_morale_effect);
    __sb.Append(",Can_battle_skip: ");
    __sb.Append(Can_battle_skip);
    __sb.Append(",Daily_mission_chance: ");
    __sb.Append(Daily_mission_chance);
    __sb.Append(",Daily_quest_reward_bonus: ");
    __sb.Append(Daily_quest_reward_bonus);
    __sb.Append(",Daily_reward_food: ");
    __sb.Append(Daily_reward_food);
    __sb.Append(",Daily_reward_gold: ");
    __sb.Append(Daily_reward_gold);
    __sb.Append(",Daily_reward_random_ticket: ");
    __sb.Append(Daily_reward_random_ticket);
    __sb.Append(",Free_time: ");
    __sb.Append(Free_time);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Need_point: ");
    __sb.Append(Need_point);
    __sb.Append(",Showing_premium_platinum: ");
    __sb.Append(Showing_premium_platinum);
    __sb.Append(",Time_box_reward_grade: ");
    __sb.Append(Time_box_reward_grade);
    __sb.Append(")");
    return __sb.ToString();
  }

}
