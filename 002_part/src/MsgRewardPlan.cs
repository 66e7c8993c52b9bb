/*
 * Carries a reward plan: a league string, three integer ranks and a list of MsgReward records,
 * converted between LitJson data, Thrift protocols and a readable string. The list is read and
 * written element by element through MsgReward's own Read and Write, so entries follow the same
 * key style and flag rules as the plan. Setters raise __isset flags that Write checks. With
 * use_schema the JSON keys are the field IDs as text, "1" to "5". Neither reader clears earlier
 * values.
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
public class MsgRewardPlan : TBase
{
  /// <summary>
  /// Backing fields in ID order 1 to 5; set them through the properties so the __isset flags are
  /// raised.
  /// </summary>
  private string _league_type;
  private int _rank_max;
  private int _rank_min;
  private int _rank_top;
  private List<MsgReward> _rewards;

  public MsgRewardPlan() {
  }

  public string League_type
  {
    get
    {
      return _league_type;
    }
    set
    {
      __isset.league_type = true;
      this._league_type = value;
    }
  }

  public int Rank_max
  {
    get
    {
      return _rank_max;
    }
    set
    {
      __isset.rank_max = true;
      this._rank_max = value;
    }
  }

  public int Rank_min
  {
    get
    {
      return _rank_min;
    }
    set
    {
      __isset.rank_min = true;
      this._rank_min = value;
    }
  }

  public int Rank_top
  {
    get
    {
      return _rank_top;
    }
    set
    {
      __isset.rank_top = true;
      this._rank_top = value;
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
      // The list is stored by reference, not copied, so later changes the caller makes to it show
      // up in what Write sends.
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  /// <summary>
  /// One flag per field; only setters and the JSON reader touch them, and they are only ever
  /// raised.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool league_type;
    public bool rank_max;
    public bool rank_min;
    public bool rank_top;
    public bool rewards;
  }

  /// <summary>
  /// Copies each field whose entry is non-null, using key "1" to "5" when use_schema is true or the
  /// field name otherwise.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_league_type = null;
    if (use_schema) {
      key_league_type = "1";
    }else {
      key_league_type = "league_type";
    }
    if (_value[key_league_type] != null) {
      this.__isset.league_type = true;
      League_type = (string)_value[key_league_type];
    }
    string key_rank_max = null;
    if (use_schema) {
      key_rank_max = "2";
    }else {
      key_rank_max = "rank_max";
    }
    if (_value[key_rank_max] != null) {
      this.__isset.rank_max = true;
      Rank_max = (int)_value[key_rank_max];
    }
    string key_rank_min = null;
    if (use_schema) {
      key_rank_min = "3";
    }else {
      key_rank_min = "rank_min";
    }
    if (_value[key_rank_min] != null) {
      this.__isset.rank_min = true;
      Rank_min = (int)_value[key_rank_min];
    }
    string key_rank_top = null;
    if (use_schema) {
      key_rank_top = "4";
    }else {
      key_rank_top = "rank_top";
    }
    if (_value[key_rank_top] != null) {
      this.__isset.rank_top = true;
      Rank_top = (int)_value[key_rank_top];
    }
    string key_rewards = null;
    if (use_schema) {
      key_rewards = "5";
    }else {
      key_rewards = "rewards";
    }
    // A non-null rewards entry always replaces Rewards with a new list, even when the array is
    // empty. Each element is read as a MsgReward with the same use_schema; with use_schema true,
    // an element's level comes from its own key "5".
    if (_value[key_rewards] != null) {
      this.__isset.rewards = true;
      Rewards = new List<MsgReward>();
      JsonData _list1 = _value[key_rewards];
      // Indexes the entry by position from 0 to Count-1, so the list keeps the array's order.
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
          if (field.Type == TType.String) {
            League_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Rank_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Rank_min = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Rank_top = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          // Only a list-typed field 5 is read. The list header gives the element count, and
          // exactly that many MsgReward structs are read before ReadListEnd. A count of 0 still
          // leaves a non-null empty Rewards.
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
        // Unknown IDs are skipped, as are known IDs sent with a different type.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgRewardPlan");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (League_type != null && __isset.league_type) {
      field.Name = "league_type";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(League_type);
      oprot.WriteFieldEnd();
    }
    // Ranks are sent whenever their flags are raised, including a value of 0.
    if (__isset.rank_max) {
      field.Name = "rank_max";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.rank_min) {
      field.Name = "rank_min";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank_min);
      oprot.WriteFieldEnd();
    }
    if (__isset.rank_top) {
      field.Name = "rank_top";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank_top);
      oprot.WriteFieldEnd();
    }
    // The list header records element type Struct and Rewards.Count, which the reader uses to know
    // how many elements follow; for example, two rewards give a header of (Struct, 2) followed by
    // two structs.
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 5;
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

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgRewardPlan(");
    __sb.Append("League_type: ");
    __sb.Append(League_type);
    __sb.Append(",Rank_max: ");
    __sb.Append(Rank_max);
    __sb.Append(",Rank_min: ");
    __sb.Append(Rank_min);
    __sb.Append(",Rank_top: ");
    __sb.Append(Rank_top);
    __sb.Append(",Rewards: ");
    // List does not override ToString, so this prints the list's type name rather than its
    // elements.
    __sb.Append(Rewards);
    __sb.Append(")");
    return __sb.ToString();
  }

}
