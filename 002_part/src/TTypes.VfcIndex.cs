/*
 * Holds the data for one index view: the player's defence and ranking info, three opponent lists
 * (hard, normal, easy) and integer counters for refreshes, attacks, morale costs and buying
 * attacks, plus one type describing a single opponent. Each type can be filled from LitJson
 * JsonData or from a Thrift TProtocol stream, and written back to a TProtocol. JsonData is keyed
 * either by field name or by the field ID as a string. Property setters and both readers raise
 * matching Isset flags, and Write consults those flags to decide what to emit. The response
 * delegates every nested opponent to MsgVfcOppInfo with the same JSON mode or protocol, so both
 * types must agree on keys and IDs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Each of the fourteen members has a fixed number: it is the case label in the protocol reader,
/// the field ID in Write, and the JSON key in schema mode. For example, remain_attack_count is case
/// 7, ID 7 and key "7".
/// </summary>
[System.Serializable]
public class MsgVfcIndexResponse : TBase
{
  /// <summary>
  /// The JSON reader assigns these backing fields directly and sets the matching __isset flag
  /// itself, bypassing the property setters.
  /// </summary>
  private MsgVfcDefenceInfo _defence_info;
  private MsgVfcRankingInfo _ranking_info;
  private List<MsgVfcOppInfo> _hard_opp_infos;
  private List<MsgVfcOppInfo> _normal_opp_infos;
  private List<MsgVfcOppInfo> _easy_opp_infos;
  /// <summary>
  /// The ints default to 0, so a zero cannot be told apart from a value never received except
  /// through __isset.
  /// </summary>
  private int _remain_refresh_count;
  private int _remain_attack_count;
  private int _max_refresh_count;
  private int _max_attack_count;
  private int _morale_cost_easy;
  private int _morale_cost_normal;
  private int _morale_cost_hard;
  private int _remain_buy_attack_count;
  private int _buy_attack_count_need_rune;

  /// <summary>
  /// 对手防守情况，需要显示
  /// </summary>
  public MsgVfcDefenceInfo Defence_info
  {
    get
    {
      return _defence_info;
    }
    // Any assignment marks the field as set, even null. Write still skips a null struct, so
    // Defence_info = null leaves it out of the output while the flag stays true.
    set
    {
      __isset.defence_info = true;
      this._defence_info = value;
    }
  }

  /// <summary>
  /// 我的排名信息（只返回排名和奖励已领状态，其他字段为空）
  /// </summary>
  public MsgVfcRankingInfo Ranking_info
  {
    get
    {
      return _ranking_info;
    }
    set
    {
      __isset.ranking_info = true;
      this._ranking_info = value;
    }
  }

  /// <summary>
  /// The getter hands out the list itself, so items added through it change what Write emits
  /// without touching the flag.
  /// </summary>
  public List<MsgVfcOppInfo> Hard_opp_infos
  {
    get
    {
      return _hard_opp_infos;
    }
    set
    {
      __isset.hard_opp_infos = true;
      this._hard_opp_infos = value;
    }
  }

  public List<MsgVfcOppInfo> Normal_opp_infos
  {
    get
    {
      return _normal_opp_infos;
    }
    set
    {
      __isset.normal_opp_infos = true;
      this._normal_opp_infos = value;
    }
  }

  public List<MsgVfcOppInfo> Easy_opp_infos
  {
    get
    {
      return _easy_opp_infos;
    }
    set
    {
      __isset.easy_opp_infos = true;
      this._easy_opp_infos = value;
    }
  }

  /// <summary>
  /// 剩余刷新对手次数
  /// </summary>
  public int Remain_refresh_count
  {
    get
    {
      return _remain_refresh_count;
    }
    // Assigning 0 still sets the flag, so Write emits an explicit 0 for field 6 rather than
    // omitting it.
    set
    {
      __isset.remain_refresh_count = true;
      this._remain_refresh_count = value;
    }
  }

  /// <summary>
  /// 剩余攻打对手次数，包括今天免费的和可以购买的
  /// </summary>
  public int Remain_attack_count
  {
    get
    {
      return _remain_attack_count;
    }
    set
    {
      __isset.remain_attack_count = true;
      this._remain_attack_count = value;
    }
  }

  /// <summary>
  /// 最大刷新对手次数
  /// </summary>
  public int Max_refresh_count
  {
    get
    {
      return _max_refresh_count;
    }
    set
    {
      __isset.max_refresh_count = true;
      this._max_refresh_count = value;
    }
  }

  /// <summary>
  /// 最大免费攻打对手次数
  /// </summary>
  public int Max_attack_count
  {
    get
    {
      return _max_attack_count;
    }
    set
    {
      __isset.max_attack_count = true;
      this._max_attack_count = value;
    }
  }

  /// <summary>
  /// 精英关斗志消耗
  /// </summary>
  public int Morale_cost_easy
  {
    get
    {
      return _morale_cost_easy;
    }
    set
    {
      __isset.morale_cost_easy = true;
      this._morale_cost_easy = value;
    }
  }

  /// <summary>
  /// 普通关斗志消耗
  /// </summary>
  public int Morale_cost_normal
  {
    get
    {
      return _morale_cost_normal;
    }
    set
    {
      __isset.morale_cost_normal = true;
      this._morale_cost_normal = value;
    }
  }

  /// <summary>
  /// 困难关斗志消耗
  /// </summary>
  public int Morale_cost_hard
  {
    get
    {
      return _morale_cost_hard;
    }
    set
    {
      __isset.morale_cost_hard = true;
      this._morale_cost_hard = value;
    }
  }

  /// <summary>
  /// 购买某天的次数还可以购买的次数
  /// </summary>
  public int Remain_buy_attack_count
  {
    get
    {
      return _remain_buy_attack_count;
    }
    set
    {
      __isset.remain_buy_attack_count = true;
      this._remain_buy_attack_count = value;
    }
  }

  /// <summary>
  /// 购买一次攻打次数需要的行为力
  /// </summary>
  public int Buy_attack_count_need_rune
  {
    get
    {
      return _buy_attack_count_need_rune;
    }
    set
    {
      __isset.buy_attack_count_need_rune = true;
      this._buy_attack_count_need_rune = value;
    }
  }


  /// <summary>
  /// The flags are public and mutable. Clearing one hides that field from Write without clearing
  /// its value, and ToString ignores the flags entirely.
  /// </summary>
  public Isset __isset;
  [System.Serializable]
  public struct Isset {
    public bool defence_info;
    public bool ranking_info;
    public bool hard_opp_infos;
    public bool normal_opp_infos;
    public bool easy_opp_infos;
    public bool remain_refresh_count;
    public bool remain_attack_count;
    public bool max_refresh_count;
    public bool max_attack_count;
    public bool morale_cost_easy;
    public bool morale_cost_normal;
    public bool morale_cost_hard;
    public bool remain_buy_attack_count;
    public bool buy_attack_count_need_rune;
  }

  /// <summary>
  /// Leaves references null, ints 0 and every flag false; the readers or setters must populate it.
  /// </summary>
  public MsgVfcIndexResponse() {
  }

  /// <summary>
  /// For each field in ID order, picks the key for the mode, reads the entry only if it is
  /// non-null, then sets the flag and the value. Nothing is reset first, so fields absent from the
  /// JSON keep their earlier values and flags when an instance is reused.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string _jsonKey = null;
    // Schema mode uses the field ID as a string, such as "1" for defence_info, matching case 1 in
    // the protocol reader. Otherwise the snake_case field name is used.
    if (use_schema)
    {
      _jsonKey = "1";
    }
    else
    {
      _jsonKey = "defence_info";
    }
    // A null entry leaves both the field and its flag untouched.
    if (_value[_jsonKey] != null)
    {
      __isset.defence_info = true;
      _defence_info = new MsgVfcDefenceInfo();
      _defence_info.Read (_value[_jsonKey], use_schema);
    }
    if (use_schema)
    {
      _jsonKey = "2";
    }
    else
    {
      _jsonKey = "ranking_info";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.ranking_info = true;
      _ranking_info = new MsgVfcRankingInfo();
      _ranking_info.Read (_value[_jsonKey], use_schema);
    }
    if (use_schema)
    {
      _jsonKey = "3";
    }
    else
    {
      _jsonKey = "hard_opp_infos";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.hard_opp_infos = true;
      // A new list replaces any earlier one rather than being appended to. An empty JSON array
      // yields an empty list with the flag set, which Write then emits as a zero-length list.
      _hard_opp_infos = new List<MsgVfcOppInfo>();
      JsonData _hard_opp_infos_list = _value[_jsonKey];
      // Count is the array length. Each element is parsed as an MsgVfcOppInfo with the same
      // use_schema, so nested keys follow the same mode.
      for (int _hard_opp_infos_list_ctr = 0; _hard_opp_infos_list_ctr < _hard_opp_infos_list.Count; _hard_opp_infos_list_ctr++)
      {
        MsgVfcOppInfo _hard_opp_infos_list_value;
        _hard_opp_infos_list_value = new MsgVfcOppInfo();
        _hard_opp_infos_list_value.Read (_hard_opp_infos_list[_hard_opp_infos_list_ctr], use_schema);
        _hard_opp_infos.Add (_hard_opp_infos_list_value);
      }
    }
    if (use_schema)
    {
      _jsonKey = "4";
    }
    else
    {
      _jsonKey = "normal_opp_infos";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.normal_opp_infos = true;
      _normal_opp_infos = new List<MsgVfcOppInfo>();
      JsonData _normal_opp_infos_list = _value[_jsonKey];
      for (int _normal_opp_infos_list_ctr = 0; _normal_opp_infos_list_ctr < _normal_opp_infos_list.Count; _normal_opp_infos_list_ctr++)
      {
        MsgVfcOppInfo _normal_opp_infos_list_value;
        _normal_opp_infos_list_value = new MsgVfcOppInfo();
        _normal_opp_infos_list_value.Read (_normal_opp_infos_list[_normal_opp_infos_list_ctr], use_schema);
        _normal_opp_infos.Add (_normal_opp_infos_list_value);
      }
    }
    if (use_schema)
    {
      _jsonKey = "5";
    }
    else
    {
      _jsonKey = "easy_opp_infos";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.easy_opp_infos = true;
      _easy_opp_infos = new List<MsgVfcOppInfo>();
      JsonData _easy_opp_infos_list = _value[_jsonKey];
      for (int _easy_opp_infos_list_ctr = 0; _easy_opp_infos_list_ctr < _easy_opp_infos_list.Count; _easy_opp_infos_list_ctr++)
      {
        MsgVfcOppInfo _easy_opp_infos_list_value;
        _easy_opp_infos_list_value = new MsgVfcOppInfo();
        _easy_opp_infos_list_value.Read (_easy_opp_infos_list[_easy_opp_infos_list_ctr], use_schema);
        _easy_opp_infos.Add (_easy_opp_infos_list_value);
      }
    }
    if (use_schema)
    {
      _jsonKey = "6";
    }
    else
    {
      _jsonKey = "remain_refresh_count";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.remain_refresh_count = true;
      // The entry is converted with LitJson's explicit int conversion, so the JSON must hold an
      // integer here.
      _remain_refresh_count = (int)_value[_jsonKey];
    }
    if (use_schema)
    {
      _jsonKey = "7";
    }
    else
    {
      _jsonKey = "remain_attack_count";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.remain_attack_count = true;
      _remain_attack_count = (int)_value[_jsonKey];
    }
    if (use_schema)
    {
      _jsonKey = "8";
    }
    else
    {
      _jsonKey = "max_refresh_count";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.max_refresh_count = true;
      _max_refresh_count = (int)_value[_jsonKey];
    }
    if (use_schema)
    {
      _jsonKey = "9";
    }
    else
    {
      _jsonKey = "max_attack_count";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.max_attack_count = true;
      _max_attack_count = (int)_value[_jsonKey];
    }
    if (use_schema)
    {
      _jsonKey = "10";
    }
    else
    {
      _jsonKey = "morale_cost_easy";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.morale_cost_easy = true;
      _morale_cost_easy = (int)_value[_jsonKey];
    }
    if (use_schema)
    {
      _jsonKey = "11";
    }
    else
    {
      _jsonKey = "morale_cost_normal";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.morale_cost_normal = true;
      _morale_cost_normal = (int)_value[_jsonKey];
    }
    if (use_schema)
    {
      _jsonKey = "12";
    }
    else
    {
      _jsonKey = "morale_cost_hard";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.morale_cost_hard = true;
      _morale_cost_hard = (int)_value[_jsonKey];
    }
    if (use_schema)
    {
      _jsonKey = "13";
    }
    else
    {
      _jsonKey = "remain_buy_attack_count";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.remain_buy_attack_count = true;
      _remain_buy_attack_count = (int)_value[_jsonKey];
    }
    if (use_schema)
    {
      _jsonKey = "14";
    }
    else
    {
      _jsonKey = "buy_attack_count_need_rune";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.buy_attack_count_need_rune = true;
      _buy_attack_count_need_rune = (int)_value[_jsonKey];
    }
  }

  /// <summary>
  /// Loops over field headers until the stop marker, dispatching on field ID. A field is read only
  /// when its wire type matches the expected one; anything else is skipped. Values go through the
  /// property setters, so flags are raised. As with the JSON reader, fields not present keep their
  /// prior state.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // The stop marker ends the struct and carries no field end, so the loop exits before
      // ReadFieldEnd.
      if (field.Type == TType.Stop) { 
        break;
      }
      // Fields are matched by ID alone; the name in the header is not consulted.
      switch (field.ID)
      {
        case 1:
          // A field with a known ID but an unexpected wire type is skipped whole rather than
          // misread, which keeps the stream position aligned for the next header.
          if (field.Type == TType.Struct) {
            Defence_info = new MsgVfcDefenceInfo();
            Defence_info.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Ranking_info = new MsgVfcRankingInfo();
            Ranking_info.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Hard_opp_infos = new List<MsgVfcOppInfo>();
              // The returned count drives the loop. The element type in the header is not checked,
              // so elements are read as structs.
              TList _list34  = iprot.ReadListBegin();
              for( int _i35 = 0; _i35 < _list34.Count; ++_i35)
              {
                MsgVfcOppInfo _elem36;
                _elem36 = new MsgVfcOppInfo();
                _elem36 = new MsgVfcOppInfo();
                // Each element consumes its own struct, including its stop marker, which leaves
                // the stream at the start of the next element.
                _elem36.Read (iprot);
                Hard_opp_infos.Add(_elem36);
              }
              // Pairs with ReadListBegin and must come before ReadFieldEnd.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Normal_opp_infos = new List<MsgVfcOppInfo>();
              TList _list37  = iprot.ReadListBegin();
              for( int _i38 = 0; _i38 < _list37.Count; ++_i38)
              {
                MsgVfcOppInfo _elem39;
                _elem39 = new MsgVfcOppInfo();
                _elem39 = new MsgVfcOppInfo();
                _elem39.Read (iprot);
                Normal_opp_infos.Add(_elem39);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              Easy_opp_infos = new List<MsgVfcOppInfo>();
              TList _list40  = iprot.ReadListBegin();
              for( int _i41 = 0; _i41 < _list40.Count; ++_i41)
              {
                MsgVfcOppInfo _elem42;
                _elem42 = new MsgVfcOppInfo();
                _elem42 = new MsgVfcOppInfo();
                _elem42.Read (iprot);
                Easy_opp_infos.Add(_elem42);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 6:
          // Only an I32 is accepted for ID 6. If the same ID arrives as a string, it is skipped
          // and Remain_refresh_count stays as it was.
          if (field.Type == TType.I32) {
            Remain_refresh_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Remain_attack_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Max_refresh_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Max_attack_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Morale_cost_easy = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Morale_cost_normal = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Morale_cost_hard = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Remain_buy_attack_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            Buy_attack_count_need_rune = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        // Unknown IDs, for example 15, are skipped entirely, so a payload with extra fields still
        // parses.
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      // Called after every handled or skipped field, so each ReadFieldBegin except the stop marker
      // is matched.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the set fields in ascending ID order, then a stop marker and the struct end. One TField
  /// is reused, and each block overwrites Name, Type and ID before WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcIndexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Struct and list fields need both a non-null value and a raised flag; a flag alone is not
    // enough.
    if (Defence_info != null && __isset.defence_info) {
      field.Name = "defence_info";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Defence_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Ranking_info != null && __isset.ranking_info) {
      field.Name = "ranking_info";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Ranking_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Hard_opp_infos != null && __isset.hard_opp_infos) {
      field.Name = "hard_opp_infos";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The list header states the element type and count before the elements. With three hard
        // opponents, it writes (Struct, 3) and then three structs, and the reader loops exactly
        // three times.
        oprot.WriteListBegin(new TList(TType.Struct, Hard_opp_infos.Count));
        foreach (MsgVfcOppInfo _iter43 in Hard_opp_infos)
        {
          _iter43.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Normal_opp_infos != null && __isset.normal_opp_infos) {
      field.Name = "normal_opp_infos";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Normal_opp_infos.Count));
        foreach (MsgVfcOppInfo _iter44 in Normal_opp_infos)
        {
          _iter44.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Easy_opp_infos != null && __isset.easy_opp_infos) {
      field.Name = "easy_opp_infos";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Easy_opp_infos.Count));
        foreach (MsgVfcOppInfo _iter45 in Easy_opp_infos)
        {
          _iter45.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Int fields need only the flag, since they cannot be null.
    if (__isset.remain_refresh_count) {
      field.Name = "remain_refresh_count";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_refresh_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.remain_attack_count) {
      field.Name = "remain_attack_count";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_attack_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.max_refresh_count) {
      field.Name = "max_refresh_count";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Max_refresh_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.max_attack_count) {
      field.Name = "max_attack_count";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Max_attack_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.morale_cost_easy) {
      field.Name = "morale_cost_easy";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Morale_cost_easy);
      oprot.WriteFieldEnd();
    }
    if (__isset.morale_cost_normal) {
      field.Name = "morale_cost_normal";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Morale_cost_normal);
      oprot.WriteFieldEnd();
    }
    if (__isset.morale_cost_hard) {
      field.Name = "morale_cost_hard";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Morale_cost_hard);
      oprot.WriteFieldEnd();
    }
    if (__isset.remain_buy_attack_count) {
      field.Name = "remain_buy_attack_count";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_buy_attack_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.buy_attack_count_need_rune) {
      field.Name = "buy_attack_count_need_rune";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Buy_attack_count_need_rune);
      oprot.WriteFieldEnd();
    }
    // This marker is what ends the reader's loop on the other side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Shows every value regardless of flags. Null structs print "&lt;null&gt;", while the lists go
  /// through StringBuilder.Append(object), so a null list adds nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcIndexResponse(");
    __sb.Append("Defence_info: ");
    __sb.Append(Defence_info== null ? "<null>" : Defence_info.ToString());
    __sb.Append(",Ranking_info: ");
    __sb.Append(Ranking_info== null ? "<null>" : Ranking_info.ToString());
    __sb.Append(",Hard_opp_infos: ");
    __sb.Append(Hard_opp_infos);
    __sb.Append(",Normal_opp_infos: ");
    __sb.Append(Normal_opp_infos);
    __sb.Append(",Easy_opp_infos: ");
    __sb.Append(Easy_opp_infos);
    __sb.Append(",Remain_refresh_count: ");
    __sb.Append(Remain_refresh_count);
    __sb.Append(",Remain_attack_count: ");
    __sb.Append(Remain_attack_count);
    __sb.Append(",Max_refresh_count: ");
    __sb.Append(Max_refresh_count);
    __sb.Append(",Max_attack_count: ");
    __sb.Append(Max_attack_count);
    __sb.Append(",Morale_cost_easy: ");
    __sb.Append(Morale_cost_easy);
    __sb.Append(",Morale_cost_normal: ");
    __sb.Append(Morale_cost_normal);
    __sb.Append(",Morale_cost_hard: ");
    __sb.Append(Morale_cost_hard);
    __sb.Append(",Remain_buy_attack_count: ");
    __sb.Append(Remain_buy_attack_count);
    __sb.Append(",Buy_attack_count_need_rune: ");
    __sb.Append(Buy_attack_count_need_rune);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// One opponent entry, with fields numbered 1 to 5 in the same three places as the response: case
/// label, write ID and schema key. It is nested inside the response's three opponent lists.
/// </summary>
[System.Serializable]
public class MsgVfcOppInfo : TBase, System.ICloneable
{
  /// <summary>
  /// As in the response, the JSON reader writes these directly and sets the flags itself.
  /// </summary>
  private MsgLord _lord_simple;
  private MsgVfcDefenceInfo _defence_info;
  private bool _is_win;
  private MsgVfcRankingInfo _ranking_info;
  private bool _is_attack;

  /// <summary>
  /// 玩家简版信息
  /// </summary>
  public MsgLord Lord_simple
  {
    get
    {
      return _lord_simple;
    }
    set
    {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  /// <summary>
  /// 玩家的防守信息
  /// </summary>
  public MsgVfcDefenceInfo Defence_info
  {
    get
    {
      return _defence_info;
    }
    set
    {
      __isset.defence_info = true;
      this._defence_info = value;
    }
  }

  /// <summary>
  /// 玩家是否赢得上次战斗
  /// </summary>
  public bool Is_win
  {
    get
    {
      return _is_win;
    }
    // Assigning false still marks the field set, so Write emits an explicit false for ID 3.
    set
    {
      __isset.is_win = true;
      this._is_win = value;
    }
  }

  /// <summary>
  /// 玩家的排名信息，只返回当前刷新的这名玩家的排名情况
  /// </summary>
  public MsgVfcRankingInfo Ranking_info
  {
    get
    {
      return _ranking_info;
    }
    set
    {
      __isset.ranking_info = true;
      this._ranking_info = value;
    }
  }

  /// <summary>
  /// 该玩家是否已被攻打过，他攻打别人不算，别人攻打他才算
  /// </summary>
  public bool Is_attack
  {
    get
    {
      return _is_attack;
    }
    set
    {
      __isset.is_attack = true;
      this._is_attack = value;
    }
  }


  public Isset __isset;
  [System.Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool defence_info;
    public bool is_win;
    public bool ranking_info;
    public bool is_attack;
  }

  public MsgVfcOppInfo() {
  }

  /// <summary>
  /// Follows the same pattern as the response's JSON reader, with schema keys "1" to "5". Null
  /// entries are skipped, and fields not present keep their earlier values.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string _jsonKey = null;
    if (use_schema)
    {
      _jsonKey = "1";
    }
    else
    {
      _jsonKey = "lord_simple";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.lord_simple = true;
      _lord_simple = new MsgLord();
      _lord_simple.Read (_value[_jsonKey], use_schema);
    }
    if (use_schema)
    {
      _jsonKey = "2";
    }
    else
    {
      _jsonKey = "defence_info";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.defence_info = true;
      _defence_info = new MsgVfcDefenceInfo();
      _defence_info.Read (_value[_jsonKey], use_schema);
    }
    if (use_schema)
    {
      _jsonKey = "3";
    }
    else
    {
      _jsonKey = "is_win";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.is_win = true;
      // LitJson's explicit bool conversion is used here, so the JSON must hold a boolean.
      _is_win = (bool)_value[_jsonKey];
    }
    if (use_schema)
    {
      _jsonKey = "4";
    }
    else
    {
      _jsonKey = "ranking_info";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.ranking_info = true;
      _ranking_info = new MsgVfcRankingInfo();
      _ranking_info.Read (_value[_jsonKey], use_schema);
    }
    if (use_schema)
    {
      _jsonKey = "5";
    }
    else
    {
      _jsonKey = "is_attack";
    }
    if (_value[_jsonKey] != null)
    {
      __isset.is_attack = true;
      _is_attack = (bool)_value[_jsonKey];
    }
  }

  /// <summary>
  /// Uses the same loop as the response: stop on Stop, dispatch by ID, read when the wire type
  /// matches and otherwise skip. Setters raise the flags.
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
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Defence_info = new MsgVfcDefenceInfo();
            Defence_info.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          // Bools are accepted only as TType.Bool; an integer 0 or 1 under ID 3 is skipped.
          if (field.Type == TType.Bool) {
            Is_win = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Ranking_info = new MsgVfcRankingInfo();
            Ranking_info.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Bool) {
            Is_attack = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped, so this struct stays aligned within the enclosing list the
        // response is reading.
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits the flagged fields in ID order 1 to 5, then the stop marker the reader needs. Nested
  /// structs write themselves between the field begin and field end.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcOppInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Lord_simple is written by MsgLord.Write and needs both a non-null value and a raised flag.
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Defence_info != null && __isset.defence_info) {
      field.Name = "defence_info";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Defence_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The bool is written whenever its flag is set, including false.
    if (__isset.is_win) {
      field.Name = "is_win";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_win);
      oprot.WriteFieldEnd();
    }
    if (Ranking_info != null && __isset.ranking_info) {
      field.Name = "ranking_info";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Ranking_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_attack) {
      field.Name = "is_attack";
      field.Type = TType.Bool;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_attack);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Ignores the flags. A null Lord_simple is passed to Append(object) and adds nothing, while the
  /// other two structs print "&lt;null&gt;".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcOppInfo(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Defence_info: ");
    __sb.Append(Defence_info== null ? "<null>" : Defence_info.ToString());
    __sb.Append(",Is_win: ");
    __sb.Append(Is_win);
    __sb.Append(",Ranking_info: ");
    __sb.Append(Ranking_info== null ? "<null>" : Ranking_info.ToString());
    __sb.Append(",Is_attack: ");
    __sb.Append(Is_attack);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone is shallow: the clone shares the same MsgLord, defence and ranking objects.
  /// The Isset struct is copied by value, though, so flags change independently after cloning.
  /// </summary>
  public object Clone()
  {
    return MemberwiseClone();
  }
}
