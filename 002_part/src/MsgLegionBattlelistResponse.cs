/*
 * Carries a legion pair, a list of opponent members and two integer win counters, converting them
 * to and from Thrift protocols and LitJson trees. Setters flag presence in __isset, and the two
 * Read methods fill only the fields present in their input, leaving the rest as they were. Write
 * treats the two kinds of field differently: the struct and the list go out only when flagged and
 * non-null, while the two integers go out whenever flagged, since an int cannot be null.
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
public class MsgLegionBattlelistResponse : TBase
{
  private MsgLegionPair _legion_pair;
  private List<MsgOppLegionMember> _opponents;
  /// <summary>
  /// Both counters default to 0, and ToString prints 0 for an unset counter, so only __isset tells
  /// an absent counter from a real zero.
  /// </summary>
  private int _win_count;
  private int _win_count_max;

  public MsgLegionBattlelistResponse() {
  }

  public MsgLegionPair Legion_pair
  {
    get
    {
      return _legion_pair;
    }
    set
    {
      __isset.legion_pair = true;
      this._legion_pair = value;
    }
  }

  public List<MsgOppLegionMember> Opponents
  {
    get
    {
      return _opponents;
    }
    set
    {
      __isset.opponents = true;
      this._opponents = value;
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

  public int Win_count_max
  {
    get
    {
      return _win_count_max;
    }
    set
    {
      __isset.win_count_max = true;
      this._win_count_max = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legion_pair;
    public bool opponents;
    public bool win_count;
    public bool win_count_max;
  }

  /// <summary>
  /// Keys are "1" to "4" when use_schema is true and the field names otherwise. Example:
  /// {"win_count":2} with use_schema false sets Win_count to 2 and its flag, and leaves the other
  /// three fields untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_legion_pair = null;
    if (use_schema) {
      key_legion_pair = "1";
    }else {
      key_legion_pair = "legion_pair";
    }
    if (_value[key_legion_pair] != null) {
      this.__isset.legion_pair = true;
      Legion_pair = new MsgLegionPair();
      Legion_pair.Read(_value[key_legion_pair], use_schema);
    }
    string key_opponents = null;
    if (use_schema) {
      key_opponents = "2";
    }else {
      key_opponents = "opponents";
    }
    if (_value[key_opponents] != null) {
      this.__isset.opponents = true;
      Opponents = new List<MsgOppLegionMember>();
      JsonData _list1 = _value[key_opponents];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgOppLegionMember _elem3;
        _elem3 = new MsgOppLegionMember();
        _elem3.Read(_list1[_i2], use_schema);
        Opponents.Add(_elem3);
      }
    }
    string key_win_count = null;
    if (use_schema) {
      key_win_count = "3";
    }else {
      key_win_count = "win_count";
    }
    if (_value[key_win_count] != null) {
      this.__isset.win_count = true;
      Win_count = (int)_value[key_win_count];
    }
    string key_win_count_max = null;
    if (use_schema) {
      key_win_count_max = "4";
    }else {
      key_win_count_max = "win_count_max";
    }
    if (_value[key_win_count_max] != null) {
      this.__isset.win_count_max = true;
      Win_count_max = (int)_value[key_win_count_max];
    }
  }

  /// <summary>
  /// Loops over field headers until Stop; IDs 3 and 4 are read only when the wire type is I32,
  /// anything else under those IDs is skipped and the counter keeps its previous value.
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
          if (field.Type == TType.Struct) {
            Legion_pair = new MsgLegionPair();
            Legion_pair.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // Each protocol read starts a new list, so opponents from an earlier read are
              // discarded rather than merged.
              Opponents = new List<MsgOppLegionMember>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgOppLegionMember _elem6;
                _elem6 = new MsgOppLegionMember();
                _elem6.Read(iprot);
                Opponents.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Win_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Win_count_max = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgLegionBattlelistResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Legion_pair != null && __isset.legion_pair) {
      field.Name = "legion_pair";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Legion_pair.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Opponents != null && __isset.opponents) {
      field.Name = "opponents";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The list header gives struct type and Opponents.Count, which the reader uses as its loop
        // bound.
        oprot.WriteListBegin(new TList(TType.Struct, Opponents.Count));
        foreach (MsgOppLegionMember _iter7 in Opponents)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // No null check is possible for an int, so a flagged counter is written even when it is 0; an
    // unflagged counter is never written, whatever its value.
    if (__isset.win_count) {
      field.Name = "win_count";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Win_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.win_count_max) {
      field.Name = "win_count_max";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Win_count_max);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Opponents appears through its own ToString, so element contents are not printed.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionBattlelistResponse(");
    __sb.Append("Legion_pair: ");
    __sb.Append(Legion_pair);
    __sb.Append(",Opponents: ");
    __sb.Append(Opponents);
    __sb.Append(",Win_count: ");
    __sb.Append(Win_count);
    __sb.Append(",Win_count_max: ");
    __sb.Append(Win_count_max);
    __sb.Append(")");
    return __sb.ToString();
  }

}
