/*
 * Holds a ranking reply made of a list of ranker entries, a list of reward plans and an integer
 * rank, and moves it between objects, LitJson trees and Thrift protocols. The three setters and
 * both Read methods raise a matching flag in __isset, and Write checks those flags so only
 * assigned fields go on the wire. Read(JsonData) and Read(TProtocol) are separate entry points.
 * Each nested element is built by a fresh instance's own Read, and Write emits fields 1 to 3 in
 * order, then the stop marker.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgColosseumRankingResponse : TBase
{
  private List<MsgColosseumRanker> _rankers;
  private List<MsgRewardPlan> _reward_plans;
  private int _my_rank;

  /// <summary>
  /// Presence flags, one per field. A field whose flag is false is left out by Write, and no member
  /// of this class ever clears a flag once raised.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool rankers;
    public bool reward_plans;
    public bool my_rank;
  }

  public MsgColosseumRankingResponse() {
  }

  public List<MsgColosseumRanker> Rankers {
    get {
      return _rankers;
    }
    set {
      __isset.rankers = true;
      this._rankers = value;
    }
  }

  public List<MsgRewardPlan> Reward_plans {
    get {
      return _reward_plans;
    }
    set {
      __isset.reward_plans = true;
      this._reward_plans = value;
    }
  }

  public int My_rank {
    get {
      return _my_rank;
    }
    set {
      __isset.my_rank = true;
      this._my_rank = value;
    }
  }

  /// <summary>
  /// Fills fields from a JSON tree. When use_schema is true each field is looked up by its numeric
  /// id as a string ("1", "2", "3"); when false, by its field name. A field whose entry is null
  /// keeps its earlier value and flag, so reading into a reused instance can mix old and new data.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _f_name_id = null;
    if (use_schema) {
      _f_name_id = "1";
    }
    else {
      _f_name_id = "rankers";
    }
    // A present list replaces any earlier list outright. Each element is read by a new
    // MsgColosseumRanker with the same use_schema choice, so the whole tree must use one key
    // style.
    if (_v_a_l_u_e[_f_name_id] != null) {
      __isset.rankers = true;
      this._rankers = new List<MsgColosseumRanker>();
      JsonData _iter0 = _v_a_l_u_e[_f_name_id];
      for (int _i0 = 0; _i0 < _iter0.Count; _i0++) {
        MsgColosseumRanker _elem1 = new MsgColosseumRanker();
        _elem1.Read(_iter0[_i0], use_schema);
        _rankers.Add(_elem1);
      }
    }
    string _f_name_id0 = null;
    if (use_schema) {
      _f_name_id0 = "2";
    }
    else {
      _f_name_id0 = "reward_plans";
    }
    if (_v_a_l_u_e[_f_name_id0] != null) {
      __isset.reward_plans = true;
      this._reward_plans = new List<MsgRewardPlan>();
      JsonData _iter2 = _v_a_l_u_e[_f_name_id0];
      for (int _i2 = 0; _i2 < _iter2.Count; _i2++) {
        MsgRewardPlan _elem3 = new MsgRewardPlan();
        _elem3.Read(_iter2[_i2], use_schema);
        _reward_plans.Add(_elem3);
      }
    }
    string _f_name_id1 = null;
    if (use_schema) {
      _f_name_id1 = "3";
    }
    else {
      _f_name_id1 = "my_rank";
    }
    // Example: {"my_rank": 7} with use_schema false sets _my_rank to 7 and raises its flag. The
    // explicit cast expects an integer JSON value.
    if (_v_a_l_u_e[_f_name_id1] != null) {
      __isset.my_rank = true;
      this._my_rank = (int)_v_a_l_u_e[_f_name_id1];
    }
  }

  /// <summary>
  /// Reads fields in any order until the Stop marker. A known id with an unexpected wire type, or
  /// an unknown id, is skipped rather than failing, so extra fields from a sender do not break
  /// decoding. Values are assigned through the properties, which raise the flags.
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
          if (field.Type == TType.List) {
            {
              Rankers = new List<MsgColosseumRanker>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgColosseumRanker _elem6 = new MsgColosseumRanker();
                _elem6 = new MsgColosseumRanker();
                _elem6.Read(iprot);
                Rankers.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Reward_plans = new List<MsgRewardPlan>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgRewardPlan _elem9 = new MsgRewardPlan();
                _elem9 = new MsgRewardPlan();
                _elem9.Read(iprot);
                Reward_plans.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            My_rank = iprot.ReadI32();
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

  /// <summary>
  /// Writes only flagged fields, and the list fields also need a non-null reference. The trailing
  /// field stop is what ends the loop in Read(TProtocol). One TField instance is reused for every
  /// field.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgColosseumRankingResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Rankers != null && __isset.rankers) {
      field.Name = "rankers";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rankers.Count));
        foreach (MsgColosseumRanker _iter10 in Rankers)
        {
          _iter10.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Reward_plans != null && __isset.reward_plans) {
      field.Name = "reward_plans";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Reward_plans.Count));
        foreach (MsgRewardPlan _iter11 in Reward_plans)
        {
          _iter11.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // There is no null check for the int. An untouched rank of 0 is omitted, while a rank
    // explicitly set to 0 is written.
    if (__isset.my_rank) {
      field.Name = "my_rank";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(My_rank);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumRankingResponse(");
    __sb.Append("Rankers: ");
    __sb.Append(Rankers);
    __sb.Append(",Reward_plans: ");
    __sb.Append(Reward_plans);
    __sb.Append(",My_rank: ");
    __sb.Append(My_rank);
    __sb.Append(")");
    return __sb.ToString();
  }

}
