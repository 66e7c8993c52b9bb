/*
 * Pairs a string id and a premium flag with a nested MsgReward, and moves them between LitJson and
 * Thrift protocol forms. Setters record presence in __isset, and Read fills only the fields found
 * in the input. Write outputs fields that are flagged, and additionally requires Id and Reward to
 * be non-null.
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
public class MsgEventReward : TBase
{
  private string _id;
  private bool _is_premium;
  private MsgReward _reward;

  public MsgEventReward() {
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

  public bool Is_premium
  {
    get
    {
      return _is_premium;
    }
    set
    {
      __isset.is_premium = true;
      this._is_premium = value;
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
    public bool is_premium;
    public bool reward;
  }

  /// <summary>
  /// Keys are "1", "2" and "3" when use_schema is true, else "id", "is_premium" and "reward". The
  /// nested reward is read with the same key style.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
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
    string key_is_premium = null;
    if (use_schema) {
      key_is_premium = "2";
    }else {
      key_is_premium = "is_premium";
    }
    if (_value[key_is_premium] != null) {
      this.__isset.is_premium = true;
      Is_premium = (bool)_value[key_is_premium];
    }
    string key_reward = null;
    if (use_schema) {
      key_reward = "3";
    }else {
      key_reward = "reward";
    }
    if (_value[key_reward] != null) {
      this.__isset.reward = true;
      // Creates a new MsgReward on each read rather than filling an existing one.
      Reward = new MsgReward();
      Reward.Read(_value[key_reward], use_schema);
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // Each field header is dispatched by ID; mismatched types and unknown IDs are skipped so the
      // stream stays aligned.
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
          if (field.Type == TType.Bool) {
            Is_premium = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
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
    TStruct struc = new TStruct("MsgEventReward");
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
    // Is_premium needs only its flag, so a false that was assigned is written while an untouched
    // one is not.
    if (__isset.is_premium) {
      field.Name = "is_premium";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_premium);
      oprot.WriteFieldEnd();
    }
    // Reward is written by its own Write, between this field's header and end markers.
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints values without consulting __isset, so an unassigned Is_premium shows False and a null
  /// Reward prints nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgEventReward(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Is_premium: ");
    __sb.Append(Is_premium);
    __sb.Append(",Reward: ");
    __sb.Append(Reward);
    __sb.Append(")");
    return __sb.ToString();
  }

}
