/*
 * Reports a Need_time integer and a list of MsgReward entries as one response, and moves them
 * through LitJson data and a Thrift protocol. Rewards are built element by element, each new
 * MsgReward reading itself with the same use_schema flag or protocol, and Write delegates to each
 * reward's Write inside a Struct-typed list. Isset flags decide which fields are written.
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
public class MsgPortalTradeinfoResponse : TBase
{
  private int _need_time;
  private List<MsgReward> _rewards;

  public MsgPortalTradeinfoResponse() {
  }

  public int Need_time
  {
    get
    {
      return _need_time;
    }
    set
    {
      __isset.need_time = true;
      this._need_time = value;
    }
  }

  public List<MsgReward> Rewards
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
    public bool need_time;
    public bool rewards;
  }

  /// <summary>
  /// Keys are "1" and "2" under use_schema, otherwise "need_time" and "rewards". Need_time goes
  /// through LitJson's int cast.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_need_time = null;
    if (use_schema) {
      key_need_time = "1";
    }else {
      key_need_time = "need_time";
    }
    if (_value[key_need_time] != null) {
      this.__isset.need_time = true;
      Need_time = (int)_value[key_need_time];
    }
    string key_rewards = null;
    if (use_schema) {
      key_rewards = "2";
    }else {
      key_rewards = "rewards";
    }
    // A present rewards array always replaces the list. Example: an array of three objects gives
    // three new MsgReward entries in array order, each reading its own keys in the chosen style.
    if (_value[key_rewards] != null) {
      this.__isset.rewards = true;
      Rewards = new List<MsgReward>();
      JsonData _list1 = _value[key_rewards];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgReward _elem3;
        _elem3 = new MsgReward();
        _elem3.Read(_list1[_i2], use_schema);
        Rewards.Add(_elem3);
      }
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
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Need_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // The list header's count decides how many rewards are read. Each reward consumes its
          // nested struct from iprot before the next begins, and ReadListEnd closes the list
          // afterwards.
          if (field.Type == TType.List) {
            {
              Rewards = new List<MsgReward>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgReward _elem6;
                _elem6 = new MsgReward();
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
    TStruct struc = new TStruct("MsgPortalTradeinfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Need_time is written whenever its flag is set, so an explicitly set 0 is still sent.
    if (__isset.need_time) {
      field.Name = "need_time";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_time);
      oprot.WriteFieldEnd();
    }
    // A flagged Rewards list is written with its current Count in the header, even when that count
    // is 0.
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgReward _iter7 in Rewards)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Rewards renders via List's ToString, which gives its type name, not the individual rewards.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalTradeinfoResponse(");
    __sb.Append("Need_time: ");
    __sb.Append(Need_time);
    __sb.Append(",Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(")");
    return __sb.ToString();
  }

}
