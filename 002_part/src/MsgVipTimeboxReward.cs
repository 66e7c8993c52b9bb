using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgVipTimeboxReward : TBase
{
  private List<MsgReward> _rewards;
  private string _timebox_step;

  public MsgVipTimeboxReward() {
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

  public string Timebox_step
  {
    get
    {
      return _timebox_step;
    }
    set
    {
      __isset.timebox_step = true;
      this._timebox_step = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool rewards;
    public bool timebox_step;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_rewards = null;
    if (use_schema) {
      key_rewards = "1";
    }else {
      key_rewards = "rewards";
    }
    // Only a non-null entry is read. Then _list1.Count gives the number of elements, and each
    // element is read with the same use_schema flag, so nested keys have to use the same style.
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
    string key_timebox_step = null;
    if (use_schema) {
      key_timebox_step = "2";
    }else {
      key_timebox_step = "timebox_step";
    }
    if (_value[key_timebox_step] != null) {
      this.__isset.timebox_step = true;
      Timebox_step = (string)_value[key_timebox_step];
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
          if (field.Type == TType.List) {
            {
              // Any earlier Rewards list is dropped in favor of a new one that holds exactly the
              // number of elements named in the list header.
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
            // A field 1 that is not a list is skipped whole by TProtocolUtil.Skip, which keeps the
            // stream aligned on the next field header.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Timebox_step = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgVipTimeboxReward");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // When Rewards is non-null and flagged, an empty list is still written, as a list header with
    // Count 0 followed directly by the list end.
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 1;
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
    if (Timebox_step != null && __isset.timebox_step) {
      field.Name = "timebox_step";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Timebox_step);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVipTimeboxReward(");
    __sb.Append("Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(",Timebox_step: ");
    __sb.Append(Timebox_step);
    __sb.Append(")");
    return __sb.ToString();
  }

}
