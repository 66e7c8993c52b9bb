/*
 * Holds thirty values describing one field record, including strings, integers, two booleans, two
 * reward lists and several nested messages, and moves them between LitJson, Thrift protocols and a
 * debug string. Each setter raises one flag in __isset, and both Read methods assign only through
 * setters, so every value they load is flagged. Field IDs and JSON schema keys run from 1 to 30 in
 * alphabetical order of the field names, from black_hole to worm_hole. Write emits the flagged
 * fields in that same ID order. Nested messages are read and written by delegating to their own
 * Read and Write with the same protocol or use_schema.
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
public class MsgField : TBase
{
  /// <summary>
  /// Nested-message fields start as null and stay null until assigned. Write tests for null as well
  /// as the flag on them.
  /// </summary>
  private MsgBlackHole _black_hole;
  private MsgHero _boss_hero;
  private string _clear_mission;
  private int _clear_reward_amount;
  private int _clear_stars;
  /// <summary>
  /// Devan_invader and Field_boss share the MsgDevan type but travel as separate fields, with IDs 6
  /// and 7.
  /// </summary>
  private MsgDevan _devan_invader;
  private MsgDevan _field_boss;
  private string _field_id;
  private string _field_mode;
  /// <summary>
  /// A bool defaults to false, so only __isset.is_locked tells an explicit false apart from a value
  /// that was never set.
  /// </summary>
  private bool _is_locked;
  private int _might_calc;
  private string _name;
  /// <summary>
  /// Original_spawn_count (ID 13) and Spawn_count (ID 22) are independent integers. Nothing in this
  /// class relates them.
  /// </summary>
  private int _original_spawn_count;
  private int _pioneer_point;
  private int _pioneer_point_max;
  /// <summary>
  /// Lists are stored by reference. The setter keeps the caller's list, so changes made to it later
  /// appear in the next Write.
  /// </summary>
  private List<MsgReward> _random_rewards;
  private int _random_seed;
  private MsgRandomShip _random_ship;
  private int _recommended_might;
  /// <summary>
  /// A plain integer with ID 20. MsgExpansionShop keeps its refresh cost as a nested MsgCost
  /// instead.
  /// </summary>
  private int _refresh_cost;
  private MsgRescueInfo _rescue_request;
  private int _spawn_count;
  private string _super_boss_card_id;
  private bool _sweep_available;
  private int _sweep_need_ap;
  private int _sweep_need_might;
  /// <summary>
  /// A second MsgReward list, kept apart from Random_rewards under its own ID 27.
  /// </summary>
  private List<MsgReward> _sweep_random_rewards;
  private MsgTrampShop _tramp_shop;
  private string _type_clear_reward;
  private MsgWormHole _worm_hole;

  public MsgField() {
  }

  public MsgBlackHole Black_hole
  {
    get
    {
      return _black_hole;
    }
    set
    {
      __isset.black_hole = true;
      this._black_hole = value;
    }
  }

  public MsgHero Boss_hero
  {
    get
    {
      return _boss_hero;
    }
    set
    {
      __isset.boss_hero = true;
      this._boss_hero = value;
    }
  }

  public string Clear_mission
  {
    get
    {
      return _clear_mission;
    }
    set
    {
      __isset.clear_mission = true;
      this._clear_mission = value;
    }
  }

  public int Clear_reward_amount
  {
    get
    {
      return _clear_reward_amount;
    }
    set
    {
      __isset.clear_reward_amount = true;
      this._clear_reward_amount = value;
    }
  }

  public int Clear_stars
  {
    get
    {
      return _clear_stars;
    }
    set
    {
      __isset.clear_stars = true;
      this._clear_stars = value;
    }
  }

  public MsgDevan Devan_invader
  {
    get
    {
      return _devan_invader;
    }
    set
    {
      __isset.devan_invader = true;
      this._devan_invader = value;
    }
  }

  public MsgDevan Field_boss
  {
    get
    {
      return _field_boss;
    }
    set
    {
      __isset.field_boss = true;
      this._field_boss = value;
    }
  }

  public string Field_id
  {
    get
    {
      return _field_id;
    }
    set
    {
      __isset.field_id = true;
      this._field_id = value;
    }
  }

  public string Field_mode
  {
    get
    {
      return _field_mode;
    }
    set
    {
      __isset.field_mode = true;
      this._field_mode = value;
    }
  }

  public bool Is_locked
  {
    get
    {
      return _is_locked;
    }
    set
    {
      __isset.is_locked = true;
      this._is_locked = value;
    }
  }

  public int Might_calc
  {
    get
    {
      return _might_calc;
    }
    set
    {
      __isset.might_calc = true;
      this._might_calc = value;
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

  public int Original_spawn_count
  {
    get
    {
      return _original_spawn_count;
    }
    set
    {
      __isset.original_spawn_count = true;
      this._original_spawn_count = value;
    }
  }

  public int Pioneer_point
  {
    get
    {
      return _pioneer_point;
    }
    set
    {
      __isset.pioneer_point = true;
      this._pioneer_point = value;
    }
  }

  public int Pioneer_point_max
  {
    get
    {
      return _pioneer_point_max;
    }
    set
    {
      __isset.pioneer_point_max = true;
      this._pioneer_point_max = value;
    }
  }

  public List<MsgReward> Random_rewards
  {
    get
    {
      return _random_rewards;
    }
    set
    {
      __isset.random_rewards = true;
      this._random_rewards = value;
    }
  }

  public int Random_seed
  {
    get
    {
      return _random_seed;
    }
    set
    {
      __isset.random_seed = true;
      this._random_seed = value;
    }
  }

  public MsgRandomShip Random_ship
  {
    get
    {
      return _random_ship;
    }
    set
    {
      __isset.random_ship = true;
      this._random_ship = value;
    }
  }

  public int Recommended_might
  {
    get
    {
      return _recommended_might;
    }
    set
    {
      __isset.recommended_might = true;
      this._recommended_might = value;
    }
  }

  public int Refresh_cost
  {
    get
    {
      return _refresh_cost;
    }
    set
    {
      __isset.refresh_cost = true;
      this._refresh_cost = value;
    }
  }

  public MsgRescueInfo Rescue_request
  {
    get
    {
      return _rescue_request;
    }
    set
    {
      __isset.rescue_request = true;
      this._rescue_request = value;
    }
  }

  public int Spawn_count
  {
    get
    {
      return _spawn_count;
    }
    set
    {
      __isset.spawn_count = true;
      this._spawn_count = value;
    }
  }

  public string Super_boss_card_id
  {
    get
    {
      return _super_boss_card_id;
    }
    set
    {
      __isset.super_boss_card_id = true;
      this._super_boss_card_id = value;
    }
  }

  public bool Sweep_available
  {
    get
    {
      return _sweep_available;
    }
    set
    {
      __isset.sweep_available = true;
      this._sweep_available = value;
    }
  }

  public int Sweep_need_ap
  {
    get
    {
      return _sweep_need_ap;
    }
    set
    {
      __isset.sweep_need_ap = true;
      this._sweep_need_ap = value;
    }
  }

  public int Sweep_need_might
  {
    get
    {
      return _sweep_need_might;
    }
    set
    {
      __isset.sweep_need_might = true;
      this._sweep_need_might = value;
    }
  }

  public List<MsgReward> Sweep_random_rewards
  {
    get
    {
      return _sweep_random_rewards;
    }
    set
    {
      __isset.sweep_random_rewards = true;
      this._sweep_random_rewards = value;
    }
  }

  public MsgTrampShop Tramp_shop
  {
    get
    {
      return _tramp_shop;
    }
    set
    {
      __isset.tramp_shop = true;
      this._tramp_shop = value;
    }
  }

  public string Type_clear_reward
  {
    get
    {
      return _type_clear_reward;
    }
    set
    {
      __isset.type_clear_reward = true;
      this._type_clear_reward = value;
    }
  }

  public MsgWormHole Worm_hole
  {
    get
    {
      return _worm_hole;
    }
    set
    {
      __isset.worm_hole = true;
      this._worm_hole = value;
    }
  }

  /// <summary>
  /// Thirty flags, one per property, in the same alphabetical order. The setters are the only shown
  /// code that raises them, and nothing shown lowers them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool black_hole;
    public bool boss_hero;
    public bool clear_mission;
    public bool clear_reward_amount;
    public bool clear_stars;
    public bool devan_invader;
    public bool field_boss;
    public bool field_id;
    public bool field_mode;
    public bool is_locked;
    public bool might_calc;
    public bool name;
    public bool original_spawn_count;
    public bool pioneer_point;
    public bool pioneer_point_max;
    public bool random_rewards;
    public bool random_seed;
    public bool random_ship;
    public bool recommended_might;
    public bool refresh_cost;
    public bool rescue_request;
    public bool spawn_count;
    public bool super_boss_card_id;
    public bool sweep_available;
    public bool sweep_need_ap;
    public bool sweep_need_might;
    public bool sweep_random_rewards;
    public bool tramp_shop;
    public bool type_clear_reward;
    public bool worm_hole;
  }

  /// <summary>
  /// Checks all thirty keys in ID order and skips null entries. Keys are "1" to "30" with
  /// use_schema, so "10" is is_locked and "30" is worm_hole, or the field names without it.
  /// Properties whose keys are absent keep their earlier values.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_black_hole = null;
    if (use_schema) {
      key_black_hole = "1";
    }else {
      key_black_hole = "black_hole";
    }
    if (_value[key_black_hole] != null) {
      this.__isset.black_hole = true;
      // A new MsgBlackHole replaces any earlier one, and its own keys are read with the same
      // use_schema. The same pattern applies to every nested message below.
      Black_hole = new MsgBlackHole();
      Black_hole.Read(_value[key_black_hole], use_schema);
    }
    string key_boss_hero = null;
    if (use_schema) {
      key_boss_hero = "2";
    }else {
      key_boss_hero = "boss_hero";
    }
    if (_value[key_boss_hero] != null) {
      this.__isset.boss_hero = true;
      Boss_hero = new MsgHero();
      Boss_hero.Read(_value[key_boss_hero], use_schema);
    }
    string key_clear_mission = null;
    if (use_schema) {
      key_clear_mission = "3";
    }else {
      key_clear_mission = "clear_mission";
    }
    if (_value[key_clear_mission] != null) {
      this.__isset.clear_mission = true;
      Clear_mission = (string)_value[key_clear_mission];
    }
    string key_clear_reward_amount = null;
    if (use_schema) {
      key_clear_reward_amount = "4";
    }else {
      key_clear_reward_amount = "clear_reward_amount";
    }
    if (_value[key_clear_reward_amount] != null) {
      this.__isset.clear_reward_amount = true;
      // The int cast needs the JSON entry to hold an integer. Each integer field below follows the
      // same rule.
      Clear_reward_amount = (int)_value[key_clear_reward_amount];
    }
    string key_clear_stars = null;
    if (use_schema) {
      key_clear_stars = "5";
    }else {
      key_clear_stars = "clear_stars";
    }
    if (_value[key_clear_stars] != null) {
      this.__isset.clear_stars = true;
      Clear_stars = (int)_value[key_clear_stars];
    }
    string key_devan_invader = null;
    if (use_schema) {
      key_devan_invader = "6";
    }else {
      key_devan_invader = "devan_invader";
    }
    if (_value[key_devan_invader] != null) {
      this.__isset.devan_invader = true;
      Devan_invader = new MsgDevan();
      Devan_invader.Read(_value[key_devan_invader], use_schema);
    }
    string key_field_boss = null;
    if (use_schema) {
      key_field_boss = "7";
    }else {
      key_field_boss = "field_boss";
    }
    if (_value[key_field_boss] != null) {
      this.__isset.field_boss = true;
      Field_boss = new MsgDevan();
      Field_boss.Read(_value[key_field_boss], use_schema);
    }
    string key_field_id = null;
    if (use_schema) {
      key_field_id = "8";
    }else {
      key_field_id = "field_id";
    }
    if (_value[key_field_id] != null) {
      this.__isset.field_id = true;
      Field_id = (string)_value[key_field_id];
    }
    string key_field_mode = null;
    if (use_schema) {
      key_field_mode = "9";
    }else {
      key_field_mode = "field_mode";
    }
    if (_value[key_field_mode] != null) {
      this.__isset.field_mode = true;
      Field_mode = (string)_value[key_field_mode];
    }
    string key_is_locked = null;
    if (use_schema) {
      key_is_locked = "10";
    }else {
      key_is_locked = "is_locked";
    }
    if (_value[key_is_locked] != null) {
      this.__isset.is_locked = true;
      // The bool cast needs the entry to hold a JSON boolean, and Sweep_available at key "24"
      // follows the same rule.
      Is_locked = (bool)_value[key_is_locked];
    }
    string key_might_calc = null;
    if (use_schema) {
      key_might_calc = "11";
    }else {
      key_might_calc = "might_calc";
    }
    if (_value[key_might_calc] != null) {
      this.__isset.might_calc = true;
      Might_calc = (int)_value[key_might_calc];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "12";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_original_spawn_count = null;
    if (use_schema) {
      key_original_spawn_count = "13";
    }else {
      key_original_spawn_count = "original_spawn_count";
    }
    if (_value[key_original_spawn_count] != null) {
      this.__isset.original_spawn_count = true;
      Original_spawn_count = (int)_value[key_original_spawn_count];
    }
    string key_pioneer_point = null;
    if (use_schema) {
      key_pioneer_point = "14";
    }else {
      key_pioneer_point = "pioneer_point";
    }
    if (_value[key_pioneer_point] != null) {
      this.__isset.pioneer_point = true;
      Pioneer_point = (int)_value[key_pioneer_point];
    }
    string key_pioneer_point_max = null;
    if (use_schema) {
      key_pioneer_point_max = "15";
    }else {
      key_pioneer_point_max = "pioneer_point_max";
    }
    if (_value[key_pioneer_point_max] != null) {
      this.__isset.pioneer_point_max = true;
      Pioneer_point_max = (int)_value[key_pioneer_point_max];
    }
    string key_random_rewards = null;
    if (use_schema) {
      key_random_rewards = "16";
    }else {
      key_random_rewards = "random_rewards";
    }
    if (_value[key_random_rewards] != null) {
      this.__isset.random_rewards = true;
      // A new list is built on every read. Each array element becomes a new MsgReward read with
      // the same use_schema, and the elements are added in array order. For example, a two-element
      // array yields a two-item list, and an empty array yields an empty but flagged list.
      Random_rewards = new List<MsgReward>();
      JsonData _list1 = _value[key_random_rewards];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgReward _elem3;
        _elem3 = new MsgReward();
        _elem3.Read(_list1[_i2], use_schema);
        Random_rewards.Add(_elem3);
      }
    }
    string key_random_seed = null;
    if (use_schema) {
      key_random_seed = "17";
    }else {
      key_random_seed = "random_seed";
    }
    if (_value[key_random_seed] != null) {
      this.__isset.random_seed = true;
      Random_seed = (int)_value[key_random_seed];
    }
    string key_random_ship = null;
    if (use_schema) {
      key_random_ship = "18";
    }else {
      key_random_ship = "random_ship";
    }
    if (_value[key_random_ship] != null) {
      this.__isset.random_ship = true;
      Random_ship = new MsgRandomShip();
      Random_ship.Read(_value[key_random_ship], use_schema);
    }
    string key_recommended_might = null;
    if (use_schema) {
      key_recommended_might = "19";
    }else {
      key_recommended_might = "recommended_might";
    }
    if (_value[key_recommended_might] != null) {
      this.__isset.recommended_might = true;
      Recommended_might = (int)_value[key_recommended_might];
    }
    string key_refresh_cost = null;
    if (use_schema) {
      key_refresh_cost = "20";
    }else {
      key_refresh_cost = "refresh_cost";
    }
    if (_value[key_refresh_cost] != null) {
      this.__isset.refresh_cost = true;
      // Read as an integer here, matching the I32 type this class uses for Refresh_cost on the
      // wire.
      Refresh_cost = (int)_value[key_refresh_cost];
    }
    string key_rescue_request = null;
    if (use_schema) {
      key_rescue_request = "21";
    }else {
      key_rescue_request = "rescue_request";
    }
    if (_value[key_rescue_request] != null) {
      this.__isset.rescue_request = true;
      Rescue_request = new MsgRescueInfo();
      Rescue_request.Read(_value[key_rescue_request], use_schema);
    }
    string key_spawn_count = null;
    if (use_schema) {
      key_spawn_count = "22";
    }else {
      key_spawn_count = "spawn_count";
    }
    if (_value[key_spawn_count] != null) {
      this.__isset.spawn_count = true;
      Spawn_count = (int)_value[key_spawn_count];
    }
    string key_super_boss_card_id = null;
    if (use_schema) {
      key_super_boss_card_id = "23";
    }else {
      key_super_boss_card_id = "super_boss_card_id";
    }
    if (_value[key_super_boss_card_id] != null) {
      this.__isset.super_boss_card_id = true;
      Super_boss_card_id = (string)_value[key_super_boss_card_id];
    }
    string key_sweep_available = null;
    if (use_schema) {
      key_sweep_available = "24";
    }else {
      key_sweep_available = "sweep_available";
    }
    if (_value[key_sweep_available] != null) {
      this.__isset.sweep_available = true;
      Sweep_available = (bool)_value[key_sweep_available];
    }
    string key_sweep_need_ap = null;
    if (use_schema) {
      key_sweep_need_ap = "25";
    }else {
      key_sweep_need_ap = "sweep_need_ap";
    }
    if (_value[key_sweep_need_ap] != null) {
      this.__isset.sweep_need_ap = true;
      Sweep_need_ap = (int)_value[key_sweep_need_ap];
    }
    string key_sweep_need_might = null;
    if (use_schema) {
      key_sweep_need_might = "26";
    }else {
      key_sweep_need_might = "sweep_need_might";
    }
    if (_value[key_sweep_need_might] != null) {
      this.__isset.sweep_need_might = true;
      Sweep_need_might = (int)_value[key_sweep_need_might];
    }
    string key_sweep_random_rewards = null;
    if (use_schema) {
      key_sweep_random_rewards = "27";
    }else {
      key_sweep_random_rewards = "sweep_random_rewards";
    }
    if (_value[key_sweep_random_rewards] != null) {
      this.__isset.sweep_random_rewards = true;
      // Built the same way as Random_rewards but from key "27", so the two lists never share
      // elements.
      Sweep_random_rewards = new List<MsgReward>();
      JsonData _list4 = _value[key_sweep_random_rewards];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgReward _elem6;
        _elem6 = new MsgReward();
        _elem6.Read(_list4[_i5], use_schema);
        Sweep_random_rewards.Add(_elem6);
      }
    }
    string key_tramp_shop = null;
    if (use_schema) {
      key_tramp_shop = "28";
    }else {
      key_tramp_shop = "tramp_shop";
    }
    if (_value[key_tramp_shop] != null) {
      this.__isset.tramp_shop = true;
      Tramp_shop = new MsgTrampShop();
      Tramp_shop.Read(_value[key_tramp_shop], use_schema);
    }
    string key_type_clear_reward = null;
    if (use_schema) {
      key_type_clear_reward = "29";
    }else {
      key_type_clear_reward = "type_clear_reward";
    }
    if (_value[key_type_clear_reward] != null) {
      this.__isset.type_clear_reward = true;
      Type_clear_reward = (string)_value[key_type_clear_reward];
    }
    string key_worm_hole = null;
    if (use_schema) {
      key_worm_hole = "30";
    }else {
      key_worm_hole = "worm_hole";
    }
    if (_value[key_worm_hole] != null) {
      this.__isset.worm_hole = true;
      // Worm_hole is the last key checked, so a failing cast or nested read on an earlier key
      // stops the method before it gets here.
      Worm_hole = new MsgWormHole();
      Worm_hole.Read(_value[key_worm_hole], use_schema);
    }
  }

  /// <summary>
  /// Reads field headers until Stop and dispatches on ID. Each case stores its value only when the
  /// wire type matches the declared one: Struct, String, I32, Bool or List. Every mismatch and
  /// every ID outside 1 to 30 is skipped whole, so the next header is read from the right place.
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
          if (field.Type == TType.Struct) {
            // The nested Read consumes its own fields and inner stop marker, so control returns
            // here positioned at this struct's next field.
            Black_hole = new MsgBlackHole();
            Black_hole.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Boss_hero = new MsgHero();
            Boss_hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            // A field 3 that arrives with any type other than String is discarded by the skip
            // branch and leaves Clear_mission unchanged.
            Clear_mission = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Clear_reward_amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Clear_stars = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            Devan_invader = new MsgDevan();
            Devan_invader.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            Field_boss = new MsgDevan();
            Field_boss.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Field_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Field_mode = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.Bool) {
            // Bool fields are read only when the header says Bool. An integer sent under ID 10 is
            // skipped, and Is_locked keeps its earlier value.
            Is_locked = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Might_calc = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Original_spawn_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            Pioneer_point = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            Pioneer_point_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.List) {
            {
              Random_rewards = new List<MsgReward>();
              // The header count decides how many MsgReward structs are read. For example, a count
              // of 3 reads three structs and then ReadListEnd. The element type in the header is
              // not compared.
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgReward _elem9;
                _elem9 = new MsgReward();
                _elem9.Read(iprot);
                Random_rewards.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            Random_seed = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.Struct) {
            Random_ship = new MsgRandomShip();
            Random_ship.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.I32) {
            Recommended_might = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.I32) {
            // ID 20 carries an I32 here, so a Struct sent under that ID is skipped rather than
            // read.
            Refresh_cost = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.Struct) {
            Rescue_request = new MsgRescueInfo();
            Rescue_request.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.I32) {
            Spawn_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.String) {
            Super_boss_card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.Bool) {
            Sweep_available = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.I32) {
            Sweep_need_ap = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          if (field.Type == TType.I32) {
            Sweep_need_might = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 27:
          if (field.Type == TType.List) {
            {
              Sweep_random_rewards = new List<MsgReward>();
              // Same counted read as field 16, but it fills Sweep_random_rewards with a new list.
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgReward _elem12;
                _elem12 = new MsgReward();
                _elem12.Read(iprot);
                Sweep_random_rewards.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 28:
          if (field.Type == TType.Struct) {
            // A fresh MsgTrampShop is read through its own Read, replacing any earlier instance.
            Tramp_shop = new MsgTrampShop();
            Tramp_shop.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 29:
          if (field.Type == TType.String) {
            Type_clear_reward = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 30:
          if (field.Type == TType.Struct) {
            Worm_hole = new MsgWormHole();
            Worm_hole.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // IDs outside 1 to 30 are skipped with their full contents, so extra fields from a
          // writer do not break the read.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called after every field, including skipped ones, to keep begin and end calls paired for
      // the protocol.
      iprot.ReadFieldEnd();
    }
    // Called only after the Stop marker has ended the loop.
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields 1 to 30 in ascending ID order, each guarded by its flag. Strings, nested
  /// messages and lists also need a non-null value. Integers and bools need only the flag, so an
  /// explicitly set 0 or false is written. For example, a new instance with only Name and
  /// Spawn_count set writes field 12, then field 22, then the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgField");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused. Each block sets Name, Type and ID together before
    // WriteFieldBegin, so dropping any of the three would carry over the previous field's value.
    TField field = new TField();
    if (Black_hole != null && __isset.black_hole) {
      field.Name = "black_hole";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The nested message writes its own struct header and stop marker inside this field's begin
      // and end.
      Black_hole.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Boss_hero != null && __isset.boss_hero) {
      field.Name = "boss_hero";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Boss_hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Clear_mission != null && __isset.clear_mission) {
      field.Name = "clear_mission";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Clear_mission);
      oprot.WriteFieldEnd();
    }
    if (__isset.clear_reward_amount) {
      field.Name = "clear_reward_amount";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Clear_reward_amount);
      oprot.WriteFieldEnd();
    }
    if (__isset.clear_stars) {
      field.Name = "clear_stars";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Clear_stars);
      oprot.WriteFieldEnd();
    }
    if (Devan_invader != null && __isset.devan_invader) {
      field.Name = "devan_invader";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Devan_invader.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Field_boss != null && __isset.field_boss) {
      field.Name = "field_boss";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      Field_boss.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Field_id != null && __isset.field_id) {
      field.Name = "field_id";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Field_id);
      oprot.WriteFieldEnd();
    }
    if (Field_mode != null && __isset.field_mode) {
      field.Name = "field_mode";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Field_mode);
      oprot.WriteFieldEnd();
    }
    // Bool fields go out as TType.Bool, matching the type check in Read.
    if (__isset.is_locked) {
      field.Name = "is_locked";
      field.Type = TType.Bool;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_locked);
      oprot.WriteFieldEnd();
    }
    if (__isset.might_calc) {
      field.Name = "might_calc";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Might_calc);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.original_spawn_count) {
      field.Name = "original_spawn_count";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Original_spawn_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.pioneer_point) {
      field.Name = "pioneer_point";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pioneer_point);
      oprot.WriteFieldEnd();
    }
    if (__isset.pioneer_point_max) {
      field.Name = "pioneer_point_max";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pioneer_point_max);
      oprot.WriteFieldEnd();
    }
    if (Random_rewards != null && __isset.random_rewards) {
      field.Name = "random_rewards";
      field.Type = TType.List;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      {
        // The header count comes from Random_rewards.Count, and the loop then writes exactly that
        // many elements. A reader relies on the count to know where the list ends.
        oprot.WriteListBegin(new TList(TType.Struct, Random_rewards.Count));
        foreach (MsgReward _iter13 in Random_rewards)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.random_seed) {
      field.Name = "random_seed";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Random_seed);
      oprot.WriteFieldEnd();
    }
    if (Random_ship != null && __isset.random_ship) {
      field.Name = "random_ship";
      field.Type = TType.Struct;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      Random_ship.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.recommended_might) {
      field.Name = "recommended_might";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Recommended_might);
      oprot.WriteFieldEnd();
    }
    // Written as I32 under ID 20, the same type Read accepts for Refresh_cost.
    if (__isset.refresh_cost) {
      field.Name = "refresh_cost";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Refresh_cost);
      oprot.WriteFieldEnd();
    }
    if (Rescue_request != null && __isset.rescue_request) {
      field.Name = "rescue_request";
      field.Type = TType.Struct;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      Rescue_request.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.spawn_count) {
      field.Name = "spawn_count";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Spawn_count);
      oprot.WriteFieldEnd();
    }
    if (Super_boss_card_id != null && __isset.super_boss_card_id) {
      field.Name = "super_boss_card_id";
      field.Type = TType.String;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Super_boss_card_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.sweep_available) {
      field.Name = "sweep_available";
      field.Type = TType.Bool;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Sweep_available);
      oprot.WriteFieldEnd();
    }
    if (__isset.sweep_need_ap) {
      field.Name = "sweep_need_ap";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Sweep_need_ap);
      oprot.WriteFieldEnd();
    }
    if (__isset.sweep_need_might) {
      field.Name = "sweep_need_might";
      field.Type = TType.I32;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Sweep_need_might);
      oprot.WriteFieldEnd();
    }
    if (Sweep_random_rewards != null && __isset.sweep_random_rewards) {
      field.Name = "sweep_random_rewards";
      field.Type = TType.List;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      {
        // The second reward list is written the same way, under ID 27 with its own count.
        oprot.WriteListBegin(new TList(TType.Struct, Sweep_random_rewards.Count));
        foreach (MsgReward _iter14 in Sweep_random_rewards)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Tramp_shop != null && __isset.tramp_shop) {
      field.Name = "tramp_shop";
      field.Type = TType.Struct;
      field.ID = 28;
      oprot.WriteFieldBegin(field);
      Tramp_shop.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Type_clear_reward != null && __isset.type_clear_reward) {
      field.Name = "type_clear_reward";
      field.Type = TType.String;
      field.ID = 29;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_clear_reward);
      oprot.WriteFieldEnd();
    }
    // The last optional field. Nothing is written after it except the stop marker.
    if (Worm_hole != null && __isset.worm_hole) {
      field.Name = "worm_hole";
      field.Type = TType.Struct;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      Worm_hole.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the struct, and Read's loop breaks on it.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists every property in alphabetical order, whatever its flag. A null string or null nested
  /// message adds nothing after its label. Nested messages show their own ToString text, and the
  /// two lists show the List type's text rather than their elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgField(");
    __sb.Append("Black_hole: ");
    __sb.Append(Black_hole);
    __sb.Append(",Boss_hero: ");
    __sb.Append(Boss_hero);
    __sb.Append(",Clear_mission: ");
    __sb.Append(Clear_mission);
    __sb.Append(",Clear_reward_amount: ");
    __sb.Append(Clear_reward_amount);
    __sb.Append(",Clear_stars: ");
    __sb.Append(Clear_stars);
    __sb.Append(",Devan_invader: ");
    __sb.Append(Devan_invader);
    __sb.Append(",Field_boss: ");
    __sb.Append(Field_boss);
    __sb.Append(",Field_id: ");
    __sb.Append(Field_id);
    __sb.Append(",Field_mode: ");
    __sb.Append(Field_mode);
    __sb.Append(",Is_locked: ");
    __sb.Append(Is_locked);
    __sb.Append(",Might_calc: ");
    __sb.Append(Might_calc);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Original_spawn_count: ");
    __sb.Append(Original_spawn_count);
    __sb.Append(",Pioneer_point: ");
    __sb.Append(Pioneer_point);
    __sb.Append(",Pioneer_point_max: ");
    __sb.Append(Pioneer_point_max);
    __sb.Append(",Random_rewards: ");
    __sb.Append(Random_rewards);
    __sb.Append(",Random_seed: ");
    __sb.Append(Random_seed);
    __sb.Append(",Random_ship: ");
    __sb.Append(Random_ship);
    __sb.Append(",Recommended_might: ");
    __sb.Append(Recommended_might);
    __sb.Append(",Refresh_cost: ");
    __sb.Append(Refresh_cost);
    __sb.Append(",Rescue_request: ");
    __sb.Append(Rescue_request);
    __sb.Append(",Spawn_count: ");
    __sb.Append(Spawn_count);
    __sb.Append(",Super_boss_card_id: ");
    __sb.Append(Super_boss_card_id);
    __sb.Append(",Sweep_available: ");
    __sb.Append(Sweep_available);
    __sb.Append(",Sweep_need_ap: ");
    __sb.Append(Sweep_need_ap);
    __sb.Append(",Sweep_need_might: ");
    __sb.Append(Sweep_need_might);
    __sb.Append(",Sweep_random_rewards: ");
    __sb.Append(Sweep_random_rewards);
    __sb.Append(",Tramp_shop: ");
    __sb.Append(Tramp_shop);
    __sb.Append(",Type_clear_reward: ");
    __sb.Append(Type_clear_reward);
    __sb.Append(",Worm_hole: ");
    __sb.Append(Worm_hole);
    __sb.Append(")");
    return __sb.ToString();
  }

}
