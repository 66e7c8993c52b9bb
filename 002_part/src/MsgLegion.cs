/*
 * Holds one legion record as twenty-four optional fields, one of them a list of vice leader IDs,
 * and converts it to and from a LitJson tree and a Thrift protocol stream; it also renders a debug
 * string. Every property setter raises its flag in __isset, and Write uses those flags to decide
 * which fields to send. The readers assign through the same setters and leave fields that are
 * absent from the input as they were. Field IDs 1 to 24 follow the declaration order and the
 * numeric JSON keys reuse them, so the three mappings must change together.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Unlike the league record it has no nested struct. Its only compound field is the string list,
/// which each reader and Write handle element by element.
/// </summary>
[Serializable]
public class MsgLegion : TBase
{
  /// <summary>
  /// The backing fields keep their language defaults until set. An int of 0 cannot be told apart
  /// from an unset one except through __isset.
  /// </summary>
  private int _attack_petition_count;
  private bool _auto_join;
  private int _battle_pow;
  private int _created_at;
  private string _desc;
  private int _emblem1;
  private int _emblem2;
  private int _emblem3;
  private int _exp;
  private int _exp_max;
  private string _id;
  private string _leader_name;
  private int _level;
  private int _medal_count;
  private int _member_count;
  private int _member_count_max;
  private int _might;
  private string _name;
  private int _rank;
  private int _rank_delta;
  private int _score;
  private string _season_frame;
  private string _type_legion;
  /// <summary>
  /// The list is held by reference: the setter stores the caller's own list, so later changes to
  /// that list show up in the next Write and ToString.
  /// </summary>
  private List<string> _vice_leader_ids;

  public MsgLegion() {
  }

  public int Attack_petition_count
  {
    get
    {
      return _attack_petition_count;
    }
    set
    {
      // The flag is raised for any assignment, including 0, so a zero count is still serialized.
      __isset.attack_petition_count = true;
      this._attack_petition_count = value;
    }
  }

  public bool Auto_join
  {
    get
    {
      return _auto_join;
    }
    set
    {
      __isset.auto_join = true;
      this._auto_join = value;
    }
  }

  public int Battle_pow
  {
    get
    {
      return _battle_pow;
    }
    set
    {
      __isset.battle_pow = true;
      this._battle_pow = value;
    }
  }

  /// <summary>
  /// Like every numeric field here it travels as I32, so only values within the 32-bit int range
  /// can be held or sent.
  /// </summary>
  public int Created_at
  {
    get
    {
      return _created_at;
    }
    set
    {
      __isset.created_at = true;
      this._created_at = value;
    }
  }

  public string Desc
  {
    get
    {
      return _desc;
    }
    set
    {
      __isset.desc = true;
      this._desc = value;
    }
  }

  public int Emblem1
  {
    get
    {
      return _emblem1;
    }
    set
    {
      __isset.emblem1 = true;
      this._emblem1 = value;
    }
  }

  public int Emblem2
  {
    get
    {
      return _emblem2;
    }
    set
    {
      __isset.emblem2 = true;
      this._emblem2 = value;
    }
  }

  public int Emblem3
  {
    get
    {
      return _emblem3;
    }
    set
    {
      __isset.emblem3 = true;
      this._emblem3 = value;
    }
  }

  public int Exp
  {
    get
    {
      return _exp;
    }
    set
    {
      __isset.exp = true;
      this._exp = value;
    }
  }

  public int Exp_max
  {
    get
    {
      return _exp_max;
    }
    set
    {
      __isset.exp_max = true;
      this._exp_max = value;
    }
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

  public string Leader_name
  {
    get
    {
      return _leader_name;
    }
    set
    {
      __isset.leader_name = true;
      this._leader_name = value;
    }
  }

  public int Level
  {
    get
    {
      return _level;
    }
    set
    {
      __isset.level = true;
      this._level = value;
    }
  }

  public int Medal_count
  {
    get
    {
      return _medal_count;
    }
    set
    {
      __isset.medal_count = true;
      this._medal_count = value;
    }
  }

  public int Member_count
  {
    get
    {
      return _member_count;
    }
    set
    {
      __isset.member_count = true;
      this._member_count = value;
    }
  }

  public int Member_count_max
  {
    get
    {
      return _member_count_max;
    }
    set
    {
      __isset.member_count_max = true;
      this._member_count_max = value;
    }
  }

  public int Might
  {
    get
    {
      return _might;
    }
    set
    {
      __isset.might = true;
      this._might = value;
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

  public int Rank
  {
    get
    {
      return _rank;
    }
    set
    {
      __isset.rank = true;
      this._rank = value;
    }
  }

  public int Rank_delta
  {
    get
    {
      return _rank_delta;
    }
    set
    {
      __isset.rank_delta = true;
      this._rank_delta = value;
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

  public string Season_frame
  {
    get
    {
      return _season_frame;
    }
    set
    {
      __isset.season_frame = true;
      this._season_frame = value;
    }
  }

  public string Type_legion
  {
    get
    {
      return _type_legion;
    }
    set
    {
      __isset.type_legion = true;
      this._type_legion = value;
    }
  }

  public List<string> Vice_leader_ids
  {
    get
    {
      return _vice_leader_ids;
    }
    set
    {
      __isset.vice_leader_ids = true;
      this._vice_leader_ids = value;
    }
  }

  /// <summary>
  /// Callers can clear a flag here to omit a field from Write. As a struct field it starts with
  /// every flag false on a new instance, and neither Read clears one.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool attack_petition_count;
    public bool auto_join;
    public bool battle_pow;
    public bool created_at;
    public bool desc;
    public bool emblem1;
    public bool emblem2;
    public bool emblem3;
    public bool exp;
    public bool exp_max;
    public bool id;
    public bool leader_name;
    public bool level;
    public bool medal_count;
    public bool member_count;
    public bool member_count_max;
    public bool might;
    public bool name;
    public bool rank;
    public bool rank_delta;
    public bool score;
    public bool season_frame;
    public bool type_legion;
    public bool vice_leader_ids;
  }

  /// <summary>
  /// Looks up each field by its numeric key when use_schema is true, or else by its snake_case
  /// name; e.g. Exp_max comes from "10" or "exp_max", and Id from "11" or "id". Only non-null
  /// lookups assign, so a partial JSON object updates just the fields it contains and leaves the
  /// rest, flags included, unchanged. The casts rely on LitJson's explicit conversions, so each
  /// JSON value must already hold the type its property expects.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_attack_petition_count = null;
    if (use_schema) {
      key_attack_petition_count = "1";
    }else {
      key_attack_petition_count = "attack_petition_count";
    }
    if (_value[key_attack_petition_count] != null) {
      this.__isset.attack_petition_count = true;
      Attack_petition_count = (int)_value[key_attack_petition_count];
    }
    string key_auto_join = null;
    if (use_schema) {
      key_auto_join = "2";
    }else {
      key_auto_join = "auto_join";
    }
    if (_value[key_auto_join] != null) {
      this.__isset.auto_join = true;
      Auto_join = (bool)_value[key_auto_join];
    }
    string key_battle_pow = null;
    if (use_schema) {
      key_battle_pow = "3";
    }else {
      key_battle_pow = "battle_pow";
    }
    if (_value[key_battle_pow] != null) {
      this.__isset.battle_pow = true;
      Battle_pow = (int)_value[key_battle_pow];
    }
    string key_created_at = null;
    if (use_schema) {
      key_created_at = "4";
    }else {
      key_created_at = "created_at";
    }
    if (_value[key_created_at] != null) {
      this.__isset.created_at = true;
      Created_at = (int)_value[key_created_at];
    }
    string key_desc = null;
    if (use_schema) {
      key_desc = "5";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_emblem1 = null;
    if (use_schema) {
      key_emblem1 = "6";
    }else {
      key_emblem1 = "emblem1";
    }
    if (_value[key_emblem1] != null) {
      this.__isset.emblem1 = true;
      Emblem1 = (int)_value[key_emblem1];
    }
    string key_emblem2 = null;
    if (use_schema) {
      key_emblem2 = "7";
    }else {
      key_emblem2 = "emblem2";
    }
    if (_value[key_emblem2] != null) {
      this.__isset.emblem2 = true;
      Emblem2 = (int)_value[key_emblem2];
    }
    string key_emblem3 = null;
    if (use_schema) {
      key_emblem3 = "8";
    }else {
      key_emblem3 = "emblem3";
    }
    if (_value[key_emblem3] != null) {
      this.__isset.emblem3 = true;
      Emblem3 = (int)_value[key_emblem3];
    }
    string key_exp = null;
    if (use_schema) {
      key_exp = "9";
    }else {
      key_exp = "exp";
    }
    if (_value[key_exp] != null) {
      this.__isset.exp = true;
      Exp = (int)_value[key_exp];
    }
    string key_exp_max = null;
    if (use_schema) {
      key_exp_max = "10";
    }else {
      key_exp_max = "exp_max";
    }
    if (_value[key_exp_max] != null) {
      this.__isset.exp_max = true;
      Exp_max = (int)_value[key_exp_max];
    }
    string key_id = null;
    if (use_schema) {
      key_id = "11";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_leader_name = null;
    if (use_schema) {
      key_leader_name = "12";
    }else {
      key_leader_name = "leader_name";
    }
    if (_value[key_leader_name] != null) {
      this.__isset.leader_name = true;
      Leader_name = (string)_value[key_leader_name];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "13";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_medal_count = null;
    if (use_schema) {
      key_medal_count = "14";
    }else {
      key_medal_count = "medal_count";
    }
    if (_value[key_medal_count] != null) {
      this.__isset.medal_count = true;
      Medal_count = (int)_value[key_medal_count];
    }
    string key_member_count = null;
    if (use_schema) {
      key_member_count = "15";
    }else {
      key_member_count = "member_count";
    }
    if (_value[key_member_count] != null) {
      this.__isset.member_count = true;
      Member_count = (int)_value[key_member_count];
    }
    string key_member_count_max = null;
    if (use_schema) {
      key_member_count_max = "16";
    }else {
      key_member_count_max = "member_count_max";
    }
    if (_value[key_member_count_max] != null) {
      this.__isset.member_count_max = true;
      Member_count_max = (int)_value[key_member_count_max];
    }
    string key_might = null;
    if (use_schema) {
      key_might = "17";
    }else {
      key_might = "might";
    }
    if (_value[key_might] != null) {
      this.__isset.might = true;
      Might = (int)_value[key_might];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "18";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_rank = null;
    if (use_schema) {
      key_rank = "19";
    }else {
      key_rank = "rank";
    }
    if (_value[key_rank] != null) {
      this.__isset.rank = true;
      Rank = (int)_value[key_rank];
    }
    string key_rank_delta = null;
    if (use_schema) {
      key_rank_delta = "20";
    }else {
      key_rank_delta = "rank_delta";
    }
    if (_value[key_rank_delta] != null) {
      this.__isset.rank_delta = true;
      Rank_delta = (int)_value[key_rank_delta];
    }
    string key_score = null;
    if (use_schema) {
      key_score = "21";
    }else {
      key_score = "score";
    }
    if (_value[key_score] != null) {
      this.__isset.score = true;
      Score = (int)_value[key_score];
    }
    string key_season_frame = null;
    if (use_schema) {
      key_season_frame = "22";
    }else {
      key_season_frame = "season_frame";
    }
    if (_value[key_season_frame] != null) {
      this.__isset.season_frame = true;
      Season_frame = (string)_value[key_season_frame];
    }
    string key_type_legion = null;
    if (use_schema) {
      key_type_legion = "23";
    }else {
      key_type_legion = "type_legion";
    }
    if (_value[key_type_legion] != null) {
      this.__isset.type_legion = true;
      Type_legion = (string)_value[key_type_legion];
    }
    // Key "24" is the last schema key and matches the binary field ID of the list.
    string key_vice_leader_ids = null;
    if (use_schema) {
      key_vice_leader_ids = "24";
    }else {
      key_vice_leader_ids = "vice_leader_ids";
    }
    // A present list replaces any earlier one instead of being appended to. An empty JSON array
    // yields an empty but flagged list, which Write then sends with a count of 0.
    if (_value[key_vice_leader_ids] != null) {
      this.__isset.vice_leader_ids = true;
      Vice_leader_ids = new List<string>();
      JsonData _list1 = _value[key_vice_leader_ids];
      // Walks the JSON array by index up to its Count and casts each element to string, so
      // ["a","b"] becomes a two-element list in the same order.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Vice_leader_ids.Add(_elem3);
      }
    }
  }

  /// <summary>
  /// Loops until the Stop marker and dispatches on the field ID. Any field with an unexpected ID or
  /// wire type is skipped, which keeps the stream aligned. Each value read goes through its setter,
  /// so its flag is raised, while fields absent from the stream are left unchanged.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Breaks before ReadFieldEnd because a Stop marker has no field end.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // Numeric cases accept only I32 on the wire. A field sent with another type is skipped
          // rather than converted, and the old value stays.
          if (field.Type == TType.I32) {
            Attack_petition_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Auto_join = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Battle_pow = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Created_at = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Emblem1 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Emblem2 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Emblem3 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Exp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Exp_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.String) {
            Leader_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            Medal_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            Member_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            Member_count_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            Might = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.I32) {
            Rank = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.I32) {
            Rank_delta = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            Score = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.String) {
            Season_frame = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.String) {
            Type_legion = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          // The list header supplies the element count, exactly that many strings are read, and
          // ReadListEnd closes the list. The previous list is dropped first, so a repeated field
          // 24 keeps only its last occurrence.
          if (field.Type == TType.List) {
            {
              Vice_leader_ids = new List<string>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
                Vice_leader_ids.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped whole, so a sender that adds fields with new IDs does not break
        // this reader.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes flagged fields in ID order 1 to 24 and always ends with WriteFieldStop, which the
  /// binary reader needs in order to leave its loop. Reference-typed fields (the strings and the
  /// list) also require a non-null value, so a flagged null is left out; value-typed fields need
  /// only their flag. Example: a legion with only Name = "x" and Level = 0 set writes field 13,
  /// then field 18, then the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegion");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field. Each branch assigns Name, Type and ID before
    // WriteFieldBegin, so no value leaks over from the previous field.
    TField field = new TField();
    // Numeric and boolean fields are written whenever flagged, even when their value is 0 or
    // false.
    if (__isset.attack_petition_count) {
      field.Name = "attack_petition_count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attack_petition_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.auto_join) {
      field.Name = "auto_join";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Auto_join);
      oprot.WriteFieldEnd();
    }
    if (__isset.battle_pow) {
      field.Name = "battle_pow";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Battle_pow);
      oprot.WriteFieldEnd();
    }
    if (__isset.created_at) {
      field.Name = "created_at";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Created_at);
      oprot.WriteFieldEnd();
    }
    // String fields are guarded by a null check as well as by the flag, so assigning null marks
    // the field but still keeps it out of the output.
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (__isset.emblem1) {
      field.Name = "emblem1";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Emblem1);
      oprot.WriteFieldEnd();
    }
    if (__isset.emblem2) {
      field.Name = "emblem2";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Emblem2);
      oprot.WriteFieldEnd();
    }
    if (__isset.emblem3) {
      field.Name = "emblem3";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Emblem3);
      oprot.WriteFieldEnd();
    }
    if (__isset.exp) {
      field.Name = "exp";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exp);
      oprot.WriteFieldEnd();
    }
    if (__isset.exp_max) {
      field.Name = "exp_max";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exp_max);
      oprot.WriteFieldEnd();
    }
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Leader_name != null && __isset.leader_name) {
      field.Name = "leader_name";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Leader_name);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.medal_count) {
      field.Name = "medal_count";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Medal_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.member_count) {
      field.Name = "member_count";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Member_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.member_count_max) {
      field.Name = "member_count_max";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Member_count_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.might) {
      field.Name = "might";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Might);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.rank) {
      field.Name = "rank";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank);
      oprot.WriteFieldEnd();
    }
    if (__isset.rank_delta) {
      field.Name = "rank_delta";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank_delta);
      oprot.WriteFieldEnd();
    }
    if (__isset.score) {
      field.Name = "score";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Score);
      oprot.WriteFieldEnd();
    }
    if (Season_frame != null && __isset.season_frame) {
      field.Name = "season_frame";
      field.Type = TType.String;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Season_frame);
      oprot.WriteFieldEnd();
    }
    if (Type_legion != null && __isset.type_legion) {
      field.Name = "type_legion";
      field.Type = TType.String;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_legion);
      oprot.WriteFieldEnd();
    }
    // Both the flag and a non-null list are required, but a flagged empty list is still written.
    if (Vice_leader_ids != null && __isset.vice_leader_ids) {
      field.Name = "vice_leader_ids";
      field.Type = TType.List;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      {
        // The header declares String elements and the list's current Count, and the reader reads
        // exactly that many strings, so the header and the loop below must stay in step.
        oprot.WriteListBegin(new TList(TType.String, Vice_leader_ids.Count));
        // Enumerates the live list, so changing the list while Write runs makes the enumeration
        // throw.
        foreach (string _iter7 in Vice_leader_ids)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field regardless of its flag. Unset numbers print as 0, an unset Auto_join as
  /// False, and null strings append nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegion(");
    __sb.Append("Attack_petition_count: ");
    __sb.Append(Attack_petition_count);
    __sb.Append(",Auto_join: ");
    __sb.Append(Auto_join);
    __sb.Append(",Battle_pow: ");
    __sb.Append(Battle_pow);
    __sb.Append(",Created_at: ");
    __sb.Append(Created_at);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Emblem1: ");
    __sb.Append(Emblem1);
    __sb.Append(",Emblem2: ");
    __sb.Append(Emblem2);
    __sb.Append(",Emblem3: ");
    __sb.Append(Emblem3);
    __sb.Append(",Exp: ");
    __sb.Append(Exp);
    __sb.Append(",Exp_max: ");
    __sb.Append(Exp_max);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Leader_name: ");
    __sb.Append(Leader_name);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Medal_count: ");
    __sb.Append(Medal_count);
    __sb.Append(",Member_count: ");
    __sb.Append(Member_count);
    __sb.Append(",Member_count_max: ");
    __sb.Append(Member_count_max);
    __sb.Append(",Might: ");
    __sb.Append(Might);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Rank: ");
    __sb.Append(Rank);
    __sb.Append(",Rank_delta: ");
    __sb.Append(Rank_delta);
    __sb.Append(",Score: ");
    __sb.Append(Score);
    __sb.Append(",Season_frame: ");
    __sb.Append(Season_frame);
    __sb.Append(",Type_legion: ");
    __sb.Append(Type_legion);
    __sb.Append(",Vice_leader_ids: ");
    // Append(object) calls the list's own ToString, which prints the generic type name rather than
    // the IDs; a null list appends nothing.
    __sb.Append(Vice_leader_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}
