/*
 * Holds the data of a mission quest: scene ids, texts, time and reward amounts, a battle id and
 * three nested messages (MsgReward, MsgMissionQuestSimple, MsgQuest). It converts to and from
 * Thrift binary and LitJson JSON. Every property setter raises its own __isset flag. Both Read
 * overloads assign through the properties, so anything read counts as set. Write then emits a
 * reference field only when it is set and non-null, and an int field whenever its flag is set.
 * Nested messages are read and written by delegating to their own Read and Write with the same
 * protocol or JSON mode.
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
public partial class MsgMissionQuest : TBase
{
  /// <summary>
  /// Reference fields start null and int fields start 0; assigning them here directly, rather than
  /// through a property, leaves the __isset flag false, so Write omits them.
  /// </summary>
  private string _accept_scene_id;
  private string _complete_scene_id;
  private string _desc;
  private MsgReward _drop_reward;
  /// <summary>
  /// An unset Limit_time reads back as 0, indistinguishable from a real 0 except through
  /// __isset.limit_time.
  /// </summary>
  private int _limit_time;
  private MsgMissionQuestSimple _mission_quest_simple;
  private MsgQuest _quest;
  private int _reward_food;
  private int _reward_gold;
  private string _title;
  private string _battle_id;

  public MsgMissionQuest() {
  }

  public string Accept_scene_id
  {
    get
    {
      return _accept_scene_id;
    }
    // The flag is raised even for a null value; Write still drops nulls through its separate null
    // check.
    set
    {
      __isset.accept_scene_id = true;
      this._accept_scene_id = value;
    }
  }

  public string Complete_scene_id
  {
    get
    {
      return _complete_scene_id;
    }
    set
    {
      __isset.complete_scene_id = true;
      this._complete_scene_id = value;
    }
  }

  public string Desc
  {
    get
    {
      return _desc;
    }
    set
    {
      __isset.desc = true;
      this._desc = value;
    }
  }

  public MsgReward Drop_reward
  {
    get
    {
      return _drop_reward;
    }
    set
    {
      __isset.drop_reward = true;
      this._drop_reward = value;
    }
  }

  public int Limit_time
  {
    get
    {
      return _limit_time;
    }
    // Any assignment, including 0, marks the field as set, so Write will send it.
    set
    {
      __isset.limit_time = true;
      this._limit_time = value;
    }
  }

  public MsgMissionQuestSimple Mission_quest_simple
  {
    get
    {
      return _mission_quest_simple;
    }
    set
    {
      __isset.mission_quest_simple = true;
      this._mission_quest_simple = value;
    }
  }

  public MsgQuest Quest
  {
    get
    {
      return _quest;
    }
    set
    {
      __isset.quest = true;
      this._quest = value;
    }
  }

  public int Reward_food
  {
    get
    {
      return _reward_food;
    }
    set
    {
      __isset.reward_food = true;
      this._reward_food = value;
    }
  }

  public int Reward_gold
  {
    get
    {
      return _reward_gold;
    }
    set
    {
      __isset.reward_gold = true;
      this._reward_gold = value;
    }
  }

  public string Title
  {
    get
    {
      return _title;
    }
    set
    {
      __isset.title = true;
      this._title = value;
    }
  }

  public string Battle_id
  {
    get
    {
      return _battle_id;
    }
    set
    {
      __isset.battle_id = true;
      this._battle_id = value;
    }
  }

  /// <summary>
  /// A public struct field, so a caller can clear a flag directly, e.g. __isset.reward_gold = false
  /// stops Reward_gold being written while its value stays in place.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool accept_scene_id;
    public bool complete_scene_id;
    public bool desc;
    public bool drop_reward;
    public bool limit_time;
    public bool mission_quest_simple;
    public bool quest;
    public bool reward_food;
    public bool reward_gold;
    public bool title;
    public bool battle_id;
  }

  /// <summary>
  /// Each key is the field id as a string when use_schema is true, otherwise the field name; e.g.
  /// Title is looked up under "10" or under "title". Keys whose lookup yields null keep their
  /// current value and flag, so reading into an existing object merges rather than resets.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_accept_scene_id = null;
    if (use_schema) {
      key_accept_scene_id = "1";
    }else {
      key_accept_scene_id = "accept_scene_id";
    }
    if (_value[key_accept_scene_id] != null) {
      this.__isset.accept_scene_id = true;
      Accept_scene_id = (string)_value[key_accept_scene_id];
    }
    string key_complete_scene_id = null;
    if (use_schema) {
      key_complete_scene_id = "2";
    }else {
      key_complete_scene_id = "complete_scene_id";
    }
    if (_value[key_complete_scene_id] != null) {
      this.__isset.complete_scene_id = true;
      Complete_scene_id = (string)_value[key_complete_scene_id];
    }
    string key_desc = null;
    if (use_schema) {
      key_desc = "3";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_drop_reward = null;
    if (use_schema) {
      key_drop_reward = "4";
    }else {
      key_drop_reward = "drop_reward";
    }
    // A fresh MsgReward replaces any earlier instance and reads with the same use_schema, so
    // nested keys follow the same id-or-name choice.
    if (_value[key_drop_reward] != null) {
      this.__isset.drop_reward = true;
      Drop_reward = new MsgReward();
      Drop_reward.Read(_value[key_drop_reward], use_schema);
    }
    string key_limit_time = null;
    if (use_schema) {
      key_limit_time = "5";
    }else {
      key_limit_time = "limit_time";
    }
    if (_value[key_limit_time] != null) {
      this.__isset.limit_time = true;
      // The explicit LitJson conversion expects the JSON value to hold an integer.
      Limit_time = (int)_value[key_limit_time];
    }
    string key_mission_quest_simple = null;
    if (use_schema) {
      key_mission_quest_simple = "6";
    }else {
      key_mission_quest_simple = "mission_quest_simple";
    }
    if (_value[key_mission_quest_simple] != null) {
      this.__isset.mission_quest_simple = true;
      Mission_quest_simple = new MsgMissionQuestSimple();
      Mission_quest_simple.Read(_value[key_mission_quest_simple], use_schema);
    }
    string key_quest = null;
    if (use_schema) {
      key_quest = "7";
    }else {
      key_quest = "quest";
    }
    if (_value[key_quest] != null) {
      this.__isset.quest = true;
      Quest = new MsgQuest();
      Quest.Read(_value[key_quest], use_schema);
    }
    string key_reward_food = null;
    if (use_schema) {
      key_reward_food = "8";
    }else {
      key_reward_food = "reward_food";
    }
    if (_value[key_reward_food] != null) {
      this.__isset.reward_food = true;
      Reward_food = (int)_value[key_reward_food];
    }
    string key_reward_gold = null;
    if (use_schema) {
      key_reward_gold = "9";
    }else {
      key_reward_gold = "reward_gold";
    }
    if (_value[key_reward_gold] != null) {
      this.__isset.reward_gold = true;
      Reward_gold = (int)_value[key_reward_gold];
    }
    string key_title = null;
    if (use_schema) {
      key_title = "10";
    }else {
      key_title = "title";
    }
    if (_value[key_title] != null) {
      this.__isset.title = true;
      Title = (string)_value[key_title];
    }
    string key_battle_id = null;
    if (use_schema) {
      key_battle_id = "11";
    }else {
      key_battle_id = "battle_id";
    }
    if (_value[key_battle_id] != null) {
      this.__isset.battle_id = true;
      Battle_id = (string)_value[key_battle_id];
    }
  }

  /// <summary>
  /// Fields may arrive in any order and any number. Each is matched by ID and then checked against
  /// the expected type; a mismatch is skipped and the property keeps its prior value. Fields absent
  /// from the stream are left as they were.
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
          if (field.Type == TType.String) {
            Accept_scene_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Complete_scene_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // The new MsgReward reads its own fields and its own Stop marker from the same protocol,
          // leaving the stream at this field's end.
          if (field.Type == TType.Struct) {
            Drop_reward = new MsgReward();
            Drop_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Limit_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            Mission_quest_simple = new MsgMissionQuestSimple();
            Mission_quest_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            Quest = new MsgQuest();
            Quest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Reward_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Reward_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            Battle_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are consumed by type and dropped, so they are not kept for a later Write.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Fields go out in ascending ID order, 1 to 11, reusing one TField whose name, type and ID are
  /// overwritten before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgMissionQuest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Accept_scene_id != null && __isset.accept_scene_id) {
      field.Name = "accept_scene_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Accept_scene_id);
      oprot.WriteFieldEnd();
    }
    if (Complete_scene_id != null && __isset.complete_scene_id) {
      field.Name = "complete_scene_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Complete_scene_id);
      oprot.WriteFieldEnd();
    }
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Drop_reward != null && __isset.drop_reward) {
      field.Name = "drop_reward";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Drop_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Ints cannot be null, so the flag alone decides: after Limit_time = 0 the value 0 is written,
    // while a never-set Limit_time is left out entirely.
    if (__isset.limit_time) {
      field.Name = "limit_time";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Limit_time);
      oprot.WriteFieldEnd();
    }
    if (Mission_quest_simple != null && __isset.mission_quest_simple) {
      field.Name = "mission_quest_simple";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Mission_quest_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Quest != null && __isset.quest) {
      field.Name = "quest";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      Quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_food) {
      field.Name = "reward_food";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_food);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_gold) {
      field.Name = "reward_gold";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_gold);
      oprot.WriteFieldEnd();
    }
    if (Title != null && __isset.title) {
      field.Name = "title";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Title);
      oprot.WriteFieldEnd();
    }
    if (Battle_id != null && __isset.battle_id) {
      field.Name = "battle_id";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle_id);
      oprot.WriteFieldEnd();
    }
    // The field stop ends this struct, and a reader's loop relies on it to stop; a nested Write
    // emits its own stop first.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null strings and nested messages append nothing, and unset ints print 0. For example, a new
  /// object with only Title = "A" renders as "MsgMissionQuest(Accept_scene_id: ,Complete_scene_id:
  /// ,Desc: ,Drop_reward: ,Limit_time: 0,Mission_quest_simple: ,Quest: ,Reward_food: 0,Reward_gold:
  /// 0,Title: A,Battle_id: )".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMissionQuest(");
    __sb.Append("Accept_scene_id: ");
    __sb.Append(Accept_scene_id);
    __sb.Append(",Complete_scene_id: ");
    __sb.Append(Complete_scene_id);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Drop_reward: ");
    __sb.Append(Drop_reward);
    __sb.Append(",Limit_time: ");
    __sb.Append(Limit_time);
    __sb.Append(",Mission_quest_simple: ");
    __sb.Append(Mission_quest_simple);
    __sb.Append(",Quest: ");
    __sb.Append(Quest);
    __sb.Append(",Reward_food: ");
    __sb.Append(Reward_food);
    __sb.Append(",Reward_gold: ");
    __sb.Append(Reward_gold);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(",Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
