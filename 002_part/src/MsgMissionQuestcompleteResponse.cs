/*
 * Carries a lord record, two integer amounts, a reward-gain struct and a mission quest, and
 * converts them between memory, JSON and a Thrift stream. Setters raise per-field flags in
 * __isset. Both Read methods assign only fields present in the input. Write emits the struct
 * fields when they are flagged and non-null, but writes the two integer fields whenever they are
 * flagged, since an int cannot be null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgMissionQuestcompleteResponse : TBase
{
  private MsgLord _lord_simple;
  private int _reward_gold;
  private int _reward_food;
  private MsgRewardGain _reward_bonus;
  private MsgMissionQuest _mission_quest;

  /// <summary>
  /// For the int fields, these flags are the only way to tell a stored 0 from one never assigned.
  /// After Reward_gold = 0 the flag is set and Write sends 0, while a fresh instance also returns 0
  /// but sends nothing.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool reward_gold;
    public bool reward_food;
    public bool reward_bonus;
    public bool mission_quest;
  }

  public MsgMissionQuestcompleteResponse() {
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

  public int Reward_gold {
    get {
      return _reward_gold;
    }
    set {
      __isset.reward_gold = true;
      this._reward_gold = value;
    }
  }

  public int Reward_food {
    get {
      return _reward_food;
    }
    set {
      __isset.reward_food = true;
      this._reward_food = value;
    }
  }

  public MsgRewardGain Reward_bonus {
    get {
      return _reward_bonus;
    }
    set {
      __isset.reward_bonus = true;
      this._reward_bonus = value;
    }
  }

  public MsgMissionQuest Mission_quest {
    get {
      return _mission_quest;
    }
    set {
      __isset.mission_quest = true;
      this._mission_quest = value;
    }
  }


  /// <summary>
  /// Keys are "1" to "5" with use_schema and field names otherwise. The two integers are taken from
  /// the JSON value with an explicit int cast. Struct fields get new instances that read their own
  /// nested object using the same key style.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    var key = null as string;
    if(use_schema)
    {
      key = @"1";
    }
    else
    {
      key = @"lord_simple";
    }
    var const_lord_simple = _v_a_l_u_e[key];
    if (const_lord_simple != null)
    {
      this.__isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read(_v_a_l_u_e[key],use_schema);
    }
    if(use_schema)
    {
      key = @"2";
    }
    else
    {
      key = @"reward_gold";
    }
    var const_reward_gold = _v_a_l_u_e[key];
    if (const_reward_gold != null)
    {
      this.__isset.reward_gold = true;
      Reward_gold = (int)(_v_a_l_u_e[key]);
    }
    if(use_schema)
    {
      key = @"3";
    }
    else
    {
      key = @"reward_food";
    }
    var const_reward_food = _v_a_l_u_e[key];
    if (const_reward_food != null)
    {
      this.__isset.reward_food = true;
      Reward_food = (int)(_v_a_l_u_e[key]);
    }
    if(use_schema)
    {
      key = @"4";
    }
    else
    {
      key = @"reward_bonus";
    }
    var const_reward_bonus = _v_a_l_u_e[key];
    if (const_reward_bonus != null)
    {
      this.__isset.reward_bonus = true;
      Reward_bonus = new MsgRewardGain();
      Reward_bonus.Read(_v_a_l_u_e[key],use_schema);
    }
    if(use_schema)
    {
      key = @"5";
    }
    else
    {
      key = @"mission_quest";
    }
    var const_mission_quest = _v_a_l_u_e[key];
    if (const_mission_quest != null)
    {
      this.__isset.mission_quest = true;
      Mission_quest = new MsgMissionQuest();
      Mission_quest.Read(_v_a_l_u_e[key],use_schema);
    }
  }

  /// <summary>
  /// Requires the I32 wire type for IDs 2 and 3 and Struct for IDs 1, 4 and 5. A mismatched type or
  /// an unknown ID is skipped, and fields not present keep their prior values and flags.
  /// </summary>
  public void Read (TProtocol iprot)
  {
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
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Reward_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Reward_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Reward_bonus = new MsgRewardGain();
            Reward_bonus.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Mission_quest = new MsgMissionQuest();
            Mission_quest.Read(iprot);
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
    TStruct struc = new TStruct("MsgMissionQuestcompleteResponse");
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
    // Value types have no null check, so the flag alone decides. Reading the output back raises
    // the same flag on the receiving object.
    if (__isset.reward_gold) {
      field.Name = "reward_gold";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_food) {
      field.Name = "reward_food";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_food);
      oprot.WriteFieldEnd();
    }
    if (Reward_bonus != null && __isset.reward_bonus) {
      field.Name = "reward_bonus";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Reward_bonus.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Mission_quest != null && __isset.mission_quest) {
      field.Name = "mission_quest";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Mission_quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null Lord_simple appends nothing, whereas Reward_bonus and Mission_quest print &lt;null&gt;.
  /// The integers print their current value even when their flags are false.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMissionQuestcompleteResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Reward_gold: ");
    __sb.Append(Reward_gold);
    __sb.Append(",Reward_food: ");
    __sb.Append(Reward_food);
    __sb.Append(",Reward_bonus: ");
    __sb.Append(Reward_bonus== null ? "<null>" : Reward_bonus.ToString());
    __sb.Append(",Mission_quest: ");
    __sb.Append(Mission_quest== null ? "<null>" : Mission_quest.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
