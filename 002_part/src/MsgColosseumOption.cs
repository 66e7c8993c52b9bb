/*
 * Holds an option made of id and name strings, an int battle count and a nested MsgReward, and
 * reads or writes it through Thrift protocols and LitJson trees. Setters raise __isset flags, and
 * the readers assign through them. Write emits only flagged fields, and the strings and the reward
 * must also be non-null. The reward is decoded and encoded by MsgReward's own Read and Write,
 * given the same protocol or use_schema setting.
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
public class MsgColosseumOption : TBase
{
  private string _id;
  private string _name;
  private int _battle_count;
  /// <summary>
  /// The reward is held by reference. Replacing it through the setter swaps the object, while
  /// changes made inside it leave the flag untouched.
  /// </summary>
  private MsgReward _reward;

  public MsgColosseumOption() {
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

  public int Battle_count
  {
    get
    {
      return _battle_count;
    }
    set
    {
      __isset.battle_count = true;
      this._battle_count = value;
    }
  }

  public MsgReward Reward
  {
    get
    {
      return _reward;
    }
    set
    {
      __isset.reward = true;
      this._reward = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool name;
    public bool battle_count;
    public bool reward;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // Key choice follows use_schema: "1" to "4" in schema mode, the field names otherwise.
    string key_id = null;
    if (use_schema) {
      key_id = "1";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "2";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_battle_count = null;
    if (use_schema) {
      key_battle_count = "3";
    }else {
      key_battle_count = "battle_count";
    }
    if (_value[key_battle_count] != null) {
      this.__isset.battle_count = true;
      Battle_count = (int)_value[key_battle_count];
    }
    string key_reward = null;
    if (use_schema) {
      key_reward = "4";
    }else {
      key_reward = "reward";
    }
    // A present reward entry always produces a fresh MsgReward filled from its sub-tree, so a
    // reward object held earlier is not updated in place.
    if (_value[key_reward] != null) {
      this.__isset.reward = true;
      Reward = new MsgReward();
      Reward.Read(_value[key_reward], use_schema);
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // Fields are matched by id, so their order in the stream does not matter. Wrong types and
      // unknown ids are skipped, and the loop ends at Stop.
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Battle_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // Only a Struct under id 4 becomes a reward. The nested struct is consumed by
          // MsgReward.Read before this method's ReadFieldEnd runs.
          if (field.Type == TType.Struct) {
            Reward = new MsgReward();
            Reward.Read(iprot);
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
    TStruct struc = new TStruct("MsgColosseumOption");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    // Battle_count is written whenever it is flagged. A count explicitly set to 0 is sent, while a
    // count never set is left out.
    if (__isset.battle_count) {
      field.Name = "battle_count";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Battle_count);
      oprot.WriteFieldEnd();
    }
    // The reward goes out as a nested struct under id 4, written by MsgReward.Write between this
    // field's begin and end calls.
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumOption(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Battle_count: ");
    __sb.Append(Battle_count);
    __sb.Append(",Reward: ");
    // Reward is appended through its own ToString. A null reward or a null string adds nothing
    // after its label.
    __sb.Append(Reward);
    __sb.Append(")");
    return __sb.ToString();
  }

}
