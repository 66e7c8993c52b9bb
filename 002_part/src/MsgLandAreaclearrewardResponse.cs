/*
 * Holds an integer, a nested MsgLord and a list of MsgRewardGain under field ids 1 to 3, and
 * converts them from LitJson data and to and from a Thrift stream. Setters raise the matching
 * __isset flag, and Write consults those flags. The nested lord and each reward are read and
 * written by their own Read and Write methods, which receive the same use_schema choice or
 * protocol object.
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
public class MsgLandAreaclearrewardResponse : TBase
{
  /// <summary>
  /// A plain int defaults to 0, so its flag, not the value, tells whether field 1 was ever set.
  /// </summary>
  private int _last_star_reward;
  private MsgLord _lord;
  private List<MsgRewardGain> _rewards;

  public MsgLandAreaclearrewardResponse() {
  }

  public int Last_star_reward
  {
    get
    {
      return _last_star_reward;
    }
    set
    {
      __isset.last_star_reward = true;
      this._last_star_reward = value;
    }
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public List<MsgRewardGain> Rewards
  {
    get
    {
      return _rewards;
    }
    set
    {
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool last_star_reward;
    public bool lord;
    public bool rewards;
  }

  /// <summary>
  /// Keys are "1", "2" and "3" when use_schema is true, otherwise "last_star_reward", "lord" and
  /// "rewards". Fields whose value is null keep their earlier value and flag.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_last_star_reward = null;
    if (use_schema) {
      key_last_star_reward = "1";
    }else {
      key_last_star_reward = "last_star_reward";
    }
    if (_value[key_last_star_reward] != null) {
      this.__isset.last_star_reward = true;
      // LitJson's explicit conversion to int expects an integer JSON value here.
      Last_star_reward = (int)_value[key_last_star_reward];
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "2";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      // A fresh MsgLord is created before reading, so data from an earlier read of the lord is not
      // merged in.
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_rewards = null;
    if (use_schema) {
      key_rewards = "3";
    }else {
      key_rewards = "rewards";
    }
    if (_value[key_rewards] != null) {
      this.__isset.rewards = true;
      // The list is replaced, not appended to: a JSON array of three objects gives exactly three
      // rewards.
      Rewards = new List<MsgRewardGain>();
      JsonData _list1 = _value[key_rewards];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgRewardGain _elem3;
        _elem3 = new MsgRewardGain();
        _elem3.Read(_list1[_i2], use_schema);
        Rewards.Add(_elem3);
      }
    }
  }

  /// <summary>
  /// Each field is accepted only with its expected wire type: I32 for 1, Struct for 2 and List for
  /// 3. Anything else, and any other id, is skipped so the stream stays aligned. A field repeated
  /// in the stream overwrites the earlier value.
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
          if (field.Type == TType.I32) {
            Last_star_reward = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Rewards = new List<MsgRewardGain>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgRewardGain _elem6;
                _elem6 = new MsgRewardGain();
                _elem6.Read(iprot);
                Rewards.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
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
    TStruct struc = new TStruct("MsgLandAreaclearrewardResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Only the flag is checked for the int, so a value of 0 that was set is still written, while
    // an unset field 1 is omitted.
    if (__isset.last_star_reward) {
      field.Name = "last_star_reward";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Last_star_reward);
      oprot.WriteFieldEnd();
    }
    // The reference fields need both a raised flag and a non-null value; setting Lord to null
    // raises the flag but writes nothing.
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The list header records the Struct element type and the current count, e.g. (Struct, 2)
        // for two rewards, followed by each reward's own struct encoding.
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgRewardGain _iter7 in Rewards)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the receiver's field loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandAreaclearrewardResponse(");
    __sb.Append("Last_star_reward: ");
    __sb.Append(Last_star_reward);
    __sb.Append(",Lord: ");
    // A null Lord appends nothing, and the Rewards list prints as its type name rather than its
    // contents.
    __sb.Append(Lord);
    __sb.Append(",Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(")");
    return __sb.ToString();
  }

}
