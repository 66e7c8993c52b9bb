/*
 * Describes one legion member as 22 fields, numbered 1 to 22 in alphabetical order of name, and
 * converts them between LitJson JSON, a Thrift TProtocol stream and back. Each property setter
 * raises its flag in __isset, and both Read methods assign through the setters, so a field counts
 * as present once it is read. Write consults those flags. Ints and the bool go out whenever
 * flagged; strings and Head_hero go out only when also non-null. Head_hero is a nested MsgHeadHero
 * that reads and writes itself.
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
public class MsgLegionMember : TBase
{
  /// <summary>
  /// Backing fields start at 0, false or null. A default is not sent unless its property has been
  /// assigned.
  /// </summary>
  private int _defence_count;
  private string _desc;
  private string _family_name;
  /// <summary>
  /// This is the only nested struct field; the other fields are ints, strings and one bool.
  /// </summary>
  private MsgHeadHero _head_hero;
  private string _id;
  private bool _is_leader;
  private int _last_login_ago;
  private string _league;
  private string _legion_id;
  private int _level;
  private int _lose_count;
  private int _medal_pvp;
  private int _medal_raid;
  private int _medal_remains;
  private int _might;
  private string _name;
  private int _peace_expires_in;
  private int _rank;
  private int _rank_delta;
  private int _villains_fame;
  private int _villains_fame_max;
  private int _win_count;

  public MsgLegionMember() {
  }

  /// <summary>
  /// The setter raises the flag even when the value equals the current one, so assigning 0 puts
  /// Defence_count into the next Write.
  /// </summary>
  public int Defence_count
  {
    get
    {
      return _defence_count;
    }
    set
    {
      __isset.defence_count = true;
      this._defence_count = value;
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

  public string Family_name
  {
    get
    {
      return _family_name;
    }
    set
    {
      __isset.family_name = true;
      this._family_name = value;
    }
  }

  /// <summary>
  /// Assigning null still raises head_hero in __isset, but Write drops a null Head_hero.
  /// </summary>
  public MsgHeadHero Head_hero
  {
    get
    {
      return _head_hero;
    }
    set
    {
      __isset.head_hero = true;
      this._head_hero = value;
    }
  }

  /// <summary>
  /// Id (ID 5) and Legion_id (ID 9) are separate strings; nothing in this class ties their values
  /// together.
  /// </summary>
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

  /// <summary>
  /// Travels as a Thrift Bool with ID 6. No property call unsets it; only clearing
  /// __isset.is_leader directly removes it from Write.
  /// </summary>
  public bool Is_leader
  {
    get
    {
      return _is_leader;
    }
    set
    {
      __isset.is_leader = true;
      this._is_leader = value;
    }
  }

  /// <summary>
  /// Any int, including a negative one, is accepted and written unchanged; no range is enforced
  /// here.
  /// </summary>
  public int Last_login_ago
  {
    get
    {
      return _last_login_ago;
    }
    set
    {
      __isset.last_login_ago = true;
      this._last_login_ago = value;
    }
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

  public string Legion_id
  {
    get
    {
      return _legion_id;
    }
    set
    {
      __isset.legion_id = true;
      this._legion_id = value;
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

  public int Medal_pvp
  {
    get
    {
      return _medal_pvp;
    }
    set
    {
      __isset.medal_pvp = true;
      this._medal_pvp = value;
    }
  }

  public int Medal_raid
  {
    get
    {
      return _medal_raid;
    }
    set
    {
      __isset.medal_raid = true;
      this._medal_raid = value;
    }
  }

  public int Medal_remains
  {
    get
    {
      return _medal_remains;
    }
    set
    {
      __isset.medal_remains = true;
      this._medal_remains = value;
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

  public int Peace_expires_in
  {
    get
    {
      return _peace_expires_in;
    }
    set
    {
      __isset.peace_expires_in = true;
      this._peace_expires_in = value;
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

  /// <summary>
  /// Like every int here, this passes through without checks, so negative values travel as they
  /// are.
  /// </summary>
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

  public int Villains_fame
  {
    get
    {
      return _villains_fame;
    }
    set
    {
      __isset.villains_fame = true;
      this._villains_fame = value;
    }
  }

  public int Villains_fame_max
  {
    get
    {
      return _villains_fame_max;
    }
    set
    {
      __isset.villains_fame_max = true;
      this._villains_fame_max = value;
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

  /// <summary>
  /// The flags mirror the 22 properties one for one. Write reads them directly, so clearing a flag
  /// drops that field from output without changing its value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool defence_count;
    public bool desc;
    public bool family_name;
    public bool head_hero;
    public bool id;
    public bool is_leader;
    public bool last_login_ago;
    public bool league;
    public bool legion_id;
    public bool level;
    public bool lose_count;
    public bool medal_pvp;
    public bool medal_raid;
    public bool medal_remains;
    public bool might;
    public bool name;
    public bool peace_expires_in;
    public bool rank;
    public bool rank_delta;
    public bool villains_fame;
    public bool villains_fame_max;
    public bool win_count;
  }

  /// <summary>
  /// Reads the fields in ID order. With use_schema the key is the field ID as a string, so {"10":
  /// 5} sets Level to 5; without it the key is the name, as in {"level": 5}. A key whose value is
  /// null leaves that field and its flag as before, so reading into a used object keeps old values
  /// for absent fields.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_defence_count = null;
    if (use_schema) {
      key_defence_count = "1";
    }else {
      key_defence_count = "defence_count";
    }
    // The test is on the value under the key; only after it passes are the flag set and the cast
    // made.
    if (_value[key_defence_count] != null) {
      this.__isset.defence_count = true;
      // The explicit conversion expects the JSON value to hold an int.
      Defence_count = (int)_value[key_defence_count];
    }
    // Every block below repeats this shape: pick the key, test the value, set the flag, then cast
    // and assign through the setter. Only the key, the ID and the type change.
    string key_desc = null;
    if (use_schema) {
      key_desc = "2";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_family_name = null;
    if (use_schema) {
      key_family_name = "3";
    }else {
      key_family_name = "family_name";
    }
    if (_value[key_family_name] != null) {
      this.__isset.family_name = true;
      Family_name = (string)_value[key_family_name];
    }
    string key_head_hero = null;
    if (use_schema) {
      key_head_hero = "4";
    }else {
      key_head_hero = "head_hero";
    }
    if (_value[key_head_hero] != null) {
      this.__isset.head_hero = true;
      // A new MsgHeadHero is built and fills itself from the nested JSON node, using the same
      // use_schema.
      Head_hero = new MsgHeadHero();
      Head_hero.Read(_value[key_head_hero], use_schema);
    }
    string key_id = null;
    if (use_schema) {
      key_id = "5";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_is_leader = null;
    if (use_schema) {
      key_is_leader = "6";
    }else {
      key_is_leader = "is_leader";
    }
    if (_value[key_is_leader] != null) {
      this.__isset.is_leader = true;
      // The cast expects a JSON boolean.
      Is_leader = (bool)_value[key_is_leader];
    }
    string key_last_login_ago = null;
    if (use_schema) {
      key_last_login_ago = "7";
    }else {
      key_last_login_ago = "last_login_ago";
    }
    if (_value[key_last_login_ago] != null) {
      this.__isset.last_login_ago = true;
      Last_login_ago = (int)_value[key_last_login_ago];
    }
    string key_league = null;
    if (use_schema) {
      key_league = "8";
    }else {
      key_league = "league";
    }
    if (_value[key_league] != null) {
      this.__isset.league = true;
      League = (string)_value[key_league];
    }
    string key_legion_id = null;
    if (use_schema) {
      key_legion_id = "9";
    }else {
      key_legion_id = "legion_id";
    }
    if (_value[key_legion_id] != null) {
      this.__isset.legion_id = true;
      Legion_id = (string)_value[key_legion_id];
    }
    string key_level = null;
    if (use_schema) {
      // From ID 10 upward the schema keys are two-character strings such as "10", and they are
      // matched as text, not as numbers.
      key_level = "10";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_lose_count = null;
    if (use_schema) {
      key_lose_count = "11";
    }else {
      key_lose_count = "lose_count";
    }
    if (_value[key_lose_count] != null) {
      this.__isset.lose_count = true;
      Lose_count = (int)_value[key_lose_count];
    }
    string key_medal_pvp = null;
    if (use_schema) {
      key_medal_pvp = "12";
    }else {
      key_medal_pvp = "medal_pvp";
    }
    if (_value[key_medal_pvp] != null) {
      this.__isset.medal_pvp = true;
      Medal_pvp = (int)_value[key_medal_pvp];
    }
    string key_medal_raid = null;
    if (use_schema) {
      key_medal_raid = "13";
    }else {
      key_medal_raid = "medal_raid";
    }
    if (_value[key_medal_raid] != null) {
      this.__isset.medal_raid = true;
      Medal_raid = (int)_value[key_medal_raid];
    }
    string key_medal_remains = null;
    if (use_schema) {
      key_medal_remains = "14";
    }else {
      key_medal_remains = "medal_remains";
    }
    if (_value[key_medal_remains] != null) {
      this.__isset.medal_remains = true;
      Medal_remains = (int)_value[key_medal_remains];
    }
    string key_might = null;
    if (use_schema) {
      key_might = "15";
    }else {
      key_might = "might";
    }
    if (_value[key_might] != null) {
      this.__isset.might = true;
      Might = (int)_value[key_might];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "16";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_peace_expires_in = null;
    if (use_schema) {
      key_peace_expires_in = "17";
    }else {
      key_peace_expires_in = "peace_expires_in";
    }
    if (_value[key_peace_expires_in] != null) {
      this.__isset.peace_expires_in = true;
      Peace_expires_in = (int)_value[key_peace_expires_in];
    }
    string key_rank = null;
    if (use_schema) {
      key_rank = "18";
    }else {
      key_rank = "rank";
    }
    if (_value[key_rank] != null) {
      this.__isset.rank = true;
      Rank = (int)_value[key_rank];
    }
    string key_rank_delta = null;
    if (use_schema) {
      key_rank_delta = "19";
    }else {
      key_rank_delta = "rank_delta";
    }
    if (_value[key_rank_delta] != null) {
      this.__isset.rank_delta = true;
      Rank_delta = (int)_value[key_rank_delta];
    }
    string key_villains_fame = null;
    if (use_schema) {
      key_villains_fame = "20";
    }else {
      key_villains_fame = "villains_fame";
    }
    if (_value[key_villains_fame] != null) {
      this.__isset.villains_fame = true;
      Villains_fame = (int)_value[key_villains_fame];
    }
    string key_villains_fame_max = null;
    if (use_schema) {
      key_villains_fame_max = "21";
    }else {
      key_villains_fame_max = "villains_fame_max";
    }
    if (_value[key_villains_fame_max] != null) {
      this.__isset.villains_fame_max = true;
      Villains_fame_max = (int)_value[key_villains_fame_max];
    }
    string key_win_count = null;
    if (use_schema) {
      key_win_count = "22";
    }else {
      key_win_count = "win_count";
    }
    if (_value[key_win_count] != null) {
      this.__isset.win_count = true;
      Win_count = (int)_value[key_win_count];
    }
  }

  /// <summary>
  /// Loops until the Stop marker, dispatching on field IDs 1 to 22. Each case accepts only its
  /// expected type: I32, String, Bool or Struct. A mismatch or an unknown ID is skipped with
  /// TProtocolUtil.Skip, leaving that field and its flag unchanged. For example, ID 12 tagged
  /// String is skipped, so Medal_pvp keeps its old value.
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
          // I32 reads a signed 32-bit value, which matches the int backing fields exactly.
          if (field.Type == TType.I32) {
            Defence_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Family_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            // Any earlier Head_hero is replaced by a new object before reading.
            Head_hero = new MsgHeadHero();
            Head_hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Bool) {
            Is_leader = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Last_login_ago = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            League = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Lose_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Medal_pvp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Medal_raid = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            Medal_remains = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            Might = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            Peace_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            Rank = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.I32) {
            Rank_delta = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.I32) {
            Villains_fame = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            Villains_fame_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.I32) {
            Win_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs, such as 23, are skipped so that reading still reaches Stop.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, whether it was handled or skipped, so each field's
      // begin and end stay paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the flagged fields in ID order from 1 to 22, then Stop. For example, with only Level =
  /// 0 and Name = "x" assigned, the output is field 10 (I32 0), field 16 (String) and Stop.
  /// Assigning Name = null instead would leave only field 10.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionMember");
    oprot.WriteStructBegin(struc);
    // One TField is reused, and each block sets Name, Type and ID before WriteFieldBegin; a block
    // that skipped one of them would carry over the previous field's value.
    TField field = new TField();
    // Int fields check only the flag, since an int has no null.
    if (__isset.defence_count) {
      field.Name = "defence_count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Defence_count);
      oprot.WriteFieldEnd();
    }
    // String fields also need a non-null value; a flagged null is left out.
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Family_name != null && __isset.family_name) {
      field.Name = "family_name";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Family_name);
      oprot.WriteFieldEnd();
    }
    // The nested struct is written inline, between this field's begin and end.
    if (Head_hero != null && __isset.head_hero) {
      field.Name = "head_hero";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Head_hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    // Bool field: a flagged false is sent as false, not omitted.
    if (__isset.is_leader) {
      field.Name = "is_leader";
      field.Type = TType.Bool;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_leader);
      oprot.WriteFieldEnd();
    }
    if (__isset.last_login_ago) {
      field.Name = "last_login_ago";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Last_login_ago);
      oprot.WriteFieldEnd();
    }
    if (League != null && __isset.league) {
      field.Name = "league";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(League);
      oprot.WriteFieldEnd();
    }
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.lose_count) {
      field.Name = "lose_count";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lose_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.medal_pvp) {
      field.Name = "medal_pvp";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Medal_pvp);
      oprot.WriteFieldEnd();
    }
    if (__isset.medal_raid) {
      field.Name = "medal_raid";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Medal_raid);
      oprot.WriteFieldEnd();
    }
    if (__isset.medal_remains) {
      field.Name = "medal_remains";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Medal_remains);
      oprot.WriteFieldEnd();
    }
    if (__isset.might) {
      field.Name = "might";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Might);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.peace_expires_in) {
      field.Name = "peace_expires_in";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Peace_expires_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.rank) {
      field.Name = "rank";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank);
      oprot.WriteFieldEnd();
    }
    if (__isset.rank_delta) {
      field.Name = "rank_delta";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank_delta);
      oprot.WriteFieldEnd();
    }
    if (__isset.villains_fame) {
      field.Name = "villains_fame";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Villains_fame);
      oprot.WriteFieldEnd();
    }
    if (__isset.villains_fame_max) {
      field.Name = "villains_fame_max";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Villains_fame_max);
      oprot.WriteFieldEnd();
    }
    // This is the highest ID. Only the Stop marker follows it, and Read(TProtocol) needs that
    // marker to leave its loop.
    if (__isset.win_count) {
      field.Name = "win_count";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Win_count);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists every field regardless of __isset. Unset ints show 0, an unset bool shows False, and
  /// null strings or a null Head_hero append nothing, so the text cannot show which fields are
  /// present.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionMember(");
    __sb.Append("Defence_count: ");
    __sb.Append(Defence_count);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Family_name: ");
    __sb.Append(Family_name);
    __sb.Append(",Head_hero: ");
    // A non-null Head_hero contributes its own ToString text here.
    __sb.Append(Head_hero);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Is_leader: ");
    __sb.Append(Is_leader);
    __sb.Append(",Last_login_ago: ");
    __sb.Append(Last_login_ago);
    __sb.Append(",League: ");
    __sb.Append(League);
    __sb.Append(",Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Lose_count: ");
    __sb.Append(Lose_count);
    __sb.Append(",Medal_pvp: ");
    __sb.Append(Medal_pvp);
    __sb.Append(",Medal_raid: ");
    __sb.Append(Medal_raid);
    __sb.Append(",Medal_remains: ");
    __sb.Append(Medal_remains);
    __sb.Append(",Might: ");
    __sb.Append(Might);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Peace_expires_in: ");
    __sb.Append(Peace_expires_in);
    __sb.Append(",Rank: ");
    __sb.Append(Rank);
    __sb.Append(",Rank_delta: ");
    __sb.Append(Rank_delta);
    __sb.Append(",Villains_fame: ");
    __sb.Append(Villains_fame);
    __sb.Append(",Villains_fame_max: ");
    __sb.Append(Villains_fame_max);
    __sb.Append(",Win_count: ");
    __sb.Append(Win_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
