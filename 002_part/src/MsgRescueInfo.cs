using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgRescueInfo : TBase
{
  private string _card_id;
  private MsgReward _clear_reward;
  /// <summary>
  /// A bool has no null state, so __isset.is_mission is the only way to tell an unset value from a
  /// real false.
  /// </summary>
  private bool _is_mission;
  private string _quest_id;

  public MsgRescueInfo() {
  }

  public string Card_id
  {
    get
    {
      return _card_id;
    }
    set
    {
      __isset.card_id = true;
      this._card_id = value;
    }
  }

  public MsgReward Clear_reward
  {
    get
    {
      return _clear_reward;
    }
    set
    {
      __isset.clear_reward = true;
      this._clear_reward = value;
    }
  }

  public bool Is_mission
  {
    get
    {
      return _is_mission;
    }
    set
    {
      __isset.is_mission = true;
      this._is_mission = value;
    }
  }

  public string Quest_id
  {
    get
    {
      return _quest_id;
    }
    set
    {
      __isset.quest_id = true;
      this._quest_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool card_id;
    public bool clear_reward;
    public bool is_mission;
    public bool quest_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // With use_schema each key is the field ID as text ("1" for card_id, "3" for is_mission);
    // otherwise it is the field name.
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "1";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_clear_reward = null;
    if (use_schema) {
      key_clear_reward = "2";
    }else {
      key_clear_reward = "clear_reward";
    }
    if (_value[key_clear_reward] != null) {
      this.__isset.clear_reward = true;
      // A new MsgReward is created and filled with the same use_schema choice, so its nested keys
      // follow the same naming.
      Clear_reward = new MsgReward();
      Clear_reward.Read(_value[key_clear_reward], use_schema);
    }
    string key_is_mission = null;
    if (use_schema) {
      key_is_mission = "3";
    }else {
      key_is_mission = "is_mission";
    }
    if (_value[key_is_mission] != null) {
      this.__isset.is_mission = true;
      // The (bool) cast uses LitJson's explicit conversion, which expects the JSON value to hold a
      // boolean.
      Is_mission = (bool)_value[key_is_mission];
    }
    string key_quest_id = null;
    if (use_schema) {
      key_quest_id = "4";
    }else {
      key_quest_id = "quest_id";
    }
    if (_value[key_quest_id] != null) {
      this.__isset.quest_id = true;
      Quest_id = (string)_value[key_quest_id];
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
      // Dispatch is by field ID, and each case reads only when the wire type matches. Mismatches
      // and unknown IDs are skipped so later fields still parse.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Clear_reward = new MsgReward();
            Clear_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Bool) {
            Is_mission = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Quest_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgRescueInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The setter marks the flag even for null, so the null test is still needed here.
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    if (Clear_reward != null && __isset.clear_reward) {
      field.Name = "clear_reward";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Clear_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Because Is_mission is a plain bool, it is written whenever its flag is set, even when false.
    if (__isset.is_mission) {
      field.Name = "is_mission";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_mission);
      oprot.WriteFieldEnd();
    }
    if (Quest_id != null && __isset.quest_id) {
      field.Name = "quest_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Quest_id);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the field sequence that the reader's loop looks for.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Every value is printed whatever its flag, so an unset Is_mission shows as False.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgRescueInfo(");
    __sb.Append("Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Clear_reward: ");
    __sb.Append(Clear_reward);
    __sb.Append(",Is_mission: ");
    __sb.Append(Is_mission);
    __sb.Append(",Quest_id: ");
    __sb.Append(Quest_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
