/*
 * Holds one ranking entry, made of a league string and four integers for rank, score, wins and
 * losses, and converts it to and from LitJson objects and Thrift protocol streams. Setters raise
 * the matching __isset flag, and Write sends only flagged fields. Both Read methods update fields
 * in place and leave absent ones as they were, so reading into a reused object can mix old and new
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
public class MsgVfcRankingInfo : TBase
{
  /// <summary>
  /// Until assigned, the integers hold 0 and the string null. ToString shows these defaults even
  /// for fields never set.
  /// </summary>
  private string _league;
  private int _rank;
  private int _score;
  private int _win_count;
  private int _lose_count;

  public MsgVfcRankingInfo() {
  }

  public string League
  {
    get
    {
      return _league;
    }
    set
    {
      __isset.league = true;
      this._league = value;
    }
  }

  public int Rank
  {
    get
    {
      return _rank;
    }
    // Assigning any value, 0 included, marks rank as set so Write will emit it; the property
    // offers no way to unset it.
    set
    {
      __isset.rank = true;
      this._rank = value;
    }
  }

  public int Score
  {
    get
    {
      return _score;
    }
    set
    {
      __isset.score = true;
      this._score = value;
    }
  }

  public int Win_count
  {
    get
    {
      return _win_count;
    }
    set
    {
      __isset.win_count = true;
      this._win_count = value;
    }
  }

  public int Lose_count
  {
    get
    {
      return _lose_count;
    }
    set
    {
      __isset.lose_count = true;
      this._lose_count = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool league;
    public bool rank;
    public bool score;
    public bool win_count;
    public bool lose_count;
  }

  /// <summary>
  /// Reads keys "1" to "5" when use_schema is true, otherwise the field names. For example,
  /// {"league":"gold","score":120} read with use_schema false sets League and Score and leaves
  /// Rank, Win_count and Lose_count unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_league = null;
    if (use_schema) {
      key_league = "1";
    }else {
      key_league = "league";
    }
    if (_value[key_league] != null) {
      this.__isset.league = true;
      // Uses LitJson's explicit string conversion, so the JSON value must be a string.
      League = (string)_value[key_league];
    }
    string key_rank = null;
    if (use_schema) {
      key_rank = "2";
    }else {
      key_rank = "rank";
    }
    if (_value[key_rank] != null) {
      this.__isset.rank = true;
      // Uses LitJson's explicit int conversion, as do the three integer fields below, so each
      // value must be held as an integer.
      Rank = (int)_value[key_rank];
    }
    string key_score = null;
    if (use_schema) {
      key_score = "3";
    }else {
      key_score = "score";
    }
    if (_value[key_score] != null) {
      this.__isset.score = true;
      Score = (int)_value[key_score];
    }
    string key_win_count = null;
    if (use_schema) {
      key_win_count = "4";
    }else {
      key_win_count = "win_count";
    }
    if (_value[key_win_count] != null) {
      this.__isset.win_count = true;
      Win_count = (int)_value[key_win_count];
    }
    string key_lose_count = null;
    if (use_schema) {
      key_lose_count = "5";
    }else {
      key_lose_count = "lose_count";
    }
    if (_value[key_lose_count] != null) {
      this.__isset.lose_count = true;
      Lose_count = (int)_value[key_lose_count];
    }
  }

  /// <summary>
  /// Dispatches on field ID. ID 1 is accepted only as a string and IDs 2 to 5 only as I32. Any
  /// other type, or an unknown ID, is skipped so the next header is read from the right position.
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
            League = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Rank = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Score = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Win_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Lose_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Pairs every ReadFieldBegin, including those for skipped fields.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcRankingInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The league must be non-null as well as flagged, unlike the integer fields below, which need
    // only their flag.
    if (League != null && __isset.league) {
      field.Name = "league";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(League);
      oprot.WriteFieldEnd();
    }
    // A rank of 0 assigned through the setter is still written, because presence comes from the
    // flag rather than the value.
    if (__isset.rank) {
      field.Name = "rank";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank);
      oprot.WriteFieldEnd();
    }
    if (__isset.score) {
      field.Name = "score";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Score);
      oprot.WriteFieldEnd();
    }
    if (__isset.win_count) {
      field.Name = "win_count";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Win_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.lose_count) {
      field.Name = "lose_count";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lose_count);
      oprot.WriteFieldEnd();
    }
    // The Stop marker closes the field list so the reader's loop knows the struct has ended.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Every value is printed whether set or not; a null League adds nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcRankingInfo(");
    __sb.Append("League: ");
    __sb.Append(League);
    __sb.Append(",Rank: ");
    __sb.Append(Rank);
    __sb.Append(",Score: ");
    __sb.Append(Score);
    __sb.Append(",Win_count: ");
    __sb.Append(Win_count);
    __sb.Append(",Lose_count: ");
    __sb.Append(Lose_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
