/*
 * Holds fourteen optional values and moves them between memory and two encodings: a LitJson tree
 * read by Read(JsonData, bool), and a Thrift protocol stream read by Read(TProtocol) and written
 * by Write. The values are names, ids, flags, integers, a nested MsgReward and a list of MsgHero.
 * Every property setter raises the matching flag in __isset, and Write checks those flags, so a
 * value reaches the wire only after a caller or one of the Read methods has assigned it. Nested
 * rewards and heroes are handled by their own Read and Write methods, which get the same
 * use_schema flag or protocol. ToString gives a one-line dump for logging.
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
public class MsgRandomShip : TBase
{
  /// <summary>
  /// The two Read methods assign these backing fields through the properties below, so each
  /// assignment also marks the field present in __isset. An unassigned int reads as 0 and an
  /// unassigned string as null, and only the flag tells these apart from an assigned 0 or null.
  /// </summary>
  private string _name;
  private int _level;
  private string _card_id;
  private string _lord_desc;
  private string _legion_id;
  private string _legion_name;
  private bool _is_friend;
  private bool _is_mission;
  private int _send_lp;
  private MsgReward _fight_reward;
  private List<MsgHero> _heroes;
  private int _time_limit;
  private int _expires_in;
  private string _battle_id;

  public MsgRandomShip() {
  }

  public string Name
  {
    get
    {
      return _name;
    }
    // Assigning any value, including null, sets the flag. Write still omits a null string because
    // it checks both the flag and the value.
    set
    {
      __isset.name = true;
      this._name = value;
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

  public string Card_id
  {
    get
    {
      return _card_id;
    }
    set
    {
      __isset.card_id = true;
      this._card_id = value;
    }
  }

  public string Lord_desc
  {
    get
    {
      return _lord_desc;
    }
    set
    {
      __isset.lord_desc = true;
      this._lord_desc = value;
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

  public string Legion_name
  {
    get
    {
      return _legion_name;
    }
    set
    {
      __isset.legion_name = true;
      this._legion_name = value;
    }
  }

  /// <summary>
  /// A bool that is never assigned reads as false and is not written. Assigning false explicitly
  /// sets the flag, so false is then sent.
  /// </summary>
  public bool Is_friend
  {
    get
    {
      return _is_friend;
    }
    set
    {
      __isset.is_friend = true;
      this._is_friend = value;
    }
  }

  public bool Is_mission
  {
    get
    {
      return _is_mission;
    }
    set
    {
      __isset.is_mission = true;
      this._is_mission = value;
    }
  }

  public int Send_lp
  {
    get
    {
      return _send_lp;
    }
    set
    {
      __isset.send_lp = true;
      this._send_lp = value;
    }
  }

  /// <summary>
  /// Both Read methods replace this with a fresh MsgReward instance rather than filling the
  /// existing one.
  /// </summary>
  public MsgReward Fight_reward
  {
    get
    {
      return _fight_reward;
    }
    set
    {
      __isset.fight_reward = true;
      this._fight_reward = value;
    }
  }

  /// <summary>
  /// The list is stored by reference, so later Add or Remove calls on it change what Write sends
  /// without touching the flag.
  /// </summary>
  public List<MsgHero> Heroes
  {
    get
    {
      return _heroes;
    }
    set
    {
      __isset.heroes = true;
      this._heroes = value;
    }
  }

  public int Time_limit
  {
    get
    {
      return _time_limit;
    }
    set
    {
      __isset.time_limit = true;
      this._time_limit = value;
    }
  }

  public int Expires_in
  {
    get
    {
      return _expires_in;
    }
    set
    {
      __isset.expires_in = true;
      this._expires_in = value;
    }
  }

  public string Battle_id
  {
    get
    {
      return _battle_id;
    }
    set
    {
      __isset.battle_id = true;
      this._battle_id = value;
    }
  }

  /// <summary>
  /// Presence flags, one per field. They are public and mutable: clearing a flag makes Write omit
  /// that field while its value stays readable through the property.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool name;
    public bool level;
    public bool card_id;
    public bool lord_desc;
    public bool legion_id;
    public bool legion_name;
    public bool is_friend;
    public bool is_mission;
    public bool send_lp;
    public bool fight_reward;
    public bool heroes;
    public bool time_limit;
    public bool expires_in;
    public bool battle_id;
  }

  /// <summary>
  /// Fills fields from a LitJson object. With use_schema true, the keys are the Thrift field ids as
  /// strings, so Name comes from key "1" and Battle_id from "14". Otherwise the keys are the
  /// lowercase field names, such as "name" and "battle_id". A field whose lookup yields null is
  /// left untouched and keeps any earlier value and flag.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_name = null;
    if (use_schema) {
      key_name = "1";
    }else {
      key_name = "name";
    }
    // Only a non-null lookup leads to an assignment. The explicit cast relies on LitJson's
    // conversion from JsonData to the target type.
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "2";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "3";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_lord_desc = null;
    if (use_schema) {
      key_lord_desc = "4";
    }else {
      key_lord_desc = "lord_desc";
    }
    if (_value[key_lord_desc] != null) {
      this.__isset.lord_desc = true;
      Lord_desc = (string)_value[key_lord_desc];
    }
    string key_legion_id = null;
    if (use_schema) {
      key_legion_id = "5";
    }else {
      key_legion_id = "legion_id";
    }
    if (_value[key_legion_id] != null) {
      this.__isset.legion_id = true;
      Legion_id = (string)_value[key_legion_id];
    }
    string key_legion_name = null;
    if (use_schema) {
      key_legion_name = "6";
    }else {
      key_legion_name = "legion_name";
    }
    if (_value[key_legion_name] != null) {
      this.__isset.legion_name = true;
      Legion_name = (string)_value[key_legion_name];
    }
    string key_is_friend = null;
    if (use_schema) {
      key_is_friend = "7";
    }else {
      key_is_friend = "is_friend";
    }
    if (_value[key_is_friend] != null) {
      this.__isset.is_friend = true;
      Is_friend = (bool)_value[key_is_friend];
    }
    string key_is_mission = null;
    if (use_schema) {
      key_is_mission = "8";
    }else {
      key_is_mission = "is_mission";
    }
    if (_value[key_is_mission] != null) {
      this.__isset.is_mission = true;
      Is_mission = (bool)_value[key_is_mission];
    }
    string key_send_lp = null;
    if (use_schema) {
      key_send_lp = "9";
    }else {
      key_send_lp = "send_lp";
    }
    if (_value[key_send_lp] != null) {
      this.__isset.send_lp = true;
      Send_lp = (int)_value[key_send_lp];
    }
    string key_fight_reward = null;
    if (use_schema) {
      key_fight_reward = "10";
    }else {
      key_fight_reward = "fight_reward";
    }
    // The nested reward is read with the same use_schema choice, so a schema-keyed parent expects
    // schema-keyed children too.
    if (_value[key_fight_reward] != null) {
      this.__isset.fight_reward = true;
      Fight_reward = new MsgReward();
      Fight_reward.Read(_value[key_fight_reward], use_schema);
    }
    string key_heroes = null;
    if (use_schema) {
      key_heroes = "11";
    }else {
      key_heroes = "heroes";
    }
    // A fresh list replaces any earlier one, and elements are read in JSON order, each becoming a
    // new MsgHero. An empty JSON array yields an empty list that is still flagged.
    if (_value[key_heroes] != null) {
      this.__isset.heroes = true;
      Heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_heroes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema);
        Heroes.Add(_elem3);
      }
    }
    string key_time_limit = null;
    if (use_schema) {
      key_time_limit = "12";
    }else {
      key_time_limit = "time_limit";
    }
    if (_value[key_time_limit] != null) {
      this.__isset.time_limit = true;
      Time_limit = (int)_value[key_time_limit];
    }
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "13";
    }else {
      key_expires_in = "expires_in";
    }
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
    }
    string key_battle_id = null;
    if (use_schema) {
      key_battle_id = "14";
    }else {
      key_battle_id = "battle_id";
    }
    if (_value[key_battle_id] != null) {
      this.__isset.battle_id = true;
      Battle_id = (string)_value[key_battle_id];
    }
  }

  /// <summary>
  /// Reads one struct from a Thrift protocol. Fields may arrive in any order and each is matched by
  /// id. A field whose id is unknown, or whose wire type differs from the expected one, is skipped
  /// with TProtocolUtil.Skip, which leaves that property and its flag unchanged. The loop ends at
  /// the Stop marker.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Stop marks the end of the struct's fields and matches the WriteFieldStop call that ends
      // Write.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // This type check covers a peer that sends id 1 with another type; reading such a field
          // as a string would misparse the stream.
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Lord_desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Legion_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Bool) {
            Is_friend = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Bool) {
            Is_mission = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Send_lp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.Struct) {
            Fight_reward = new MsgReward();
            Fight_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.List) {
            {
              // The list header gives the element count. Exactly that many MsgHero structs are
              // read before ReadListEnd, so the stream stays aligned for the next field.
              Heroes = new List<MsgHero>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgHero _elem6;
                _elem6 = new MsgHero();
                _elem6.Read(iprot);
                Heroes.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Time_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.String) {
            Battle_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Ids outside 1 to 14 are skipped whole, which leaves the reader positioned at the next
        // field header.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every handled or skipped field so the protocol's per-field bookkeeping is
      // closed before the next header is read.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes only fields whose flag is set. Strings, the reward and the list must also be non-null,
  /// while ints and bools are written whenever flagged, even at 0 or false. For example, a fresh
  /// object with only Level = 5 assigned emits one I32 field with id 2 and then the stop marker.
  /// The field ids and types here must match the cases in Read(TProtocol).
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgRandomShip");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field; its name, type and id are overwritten before
    // each WriteFieldBegin.
    TField field = new TField();
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    if (Lord_desc != null && __isset.lord_desc) {
      field.Name = "lord_desc";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_desc);
      oprot.WriteFieldEnd();
    }
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    if (Legion_name != null && __isset.legion_name) {
      field.Name = "legion_name";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_name);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_friend) {
      field.Name = "is_friend";
      field.Type = TType.Bool;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_friend);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_mission) {
      field.Name = "is_mission";
      field.Type = TType.Bool;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_mission);
      oprot.WriteFieldEnd();
    }
    if (__isset.send_lp) {
      field.Name = "send_lp";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Send_lp);
      oprot.WriteFieldEnd();
    }
    if (Fight_reward != null && __isset.fight_reward) {
      field.Name = "fight_reward";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      Fight_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares Struct elements and the current Count, then each hero writes
        // itself. An empty list still produces a header with count 0.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter7 in Heroes)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.time_limit) {
      field.Name = "time_limit";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Time_limit);
      oprot.WriteFieldEnd();
    }
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    if (Battle_id != null && __isset.battle_id) {
      field.Name = "battle_id";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle_id);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the loop in Read(TProtocol); without it a reader would treat
    // the bytes that follow as another field.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists all fourteen properties regardless of their flags, so unset ints show as 0 and unset
  /// strings as empty text. The nested reward and the list are appended through their own ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgRandomShip(");
    __sb.Append("Name: ");
    __sb.Append(Name);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Lord_desc: ");
    __sb.Append(Lord_desc);
    __sb.Append(",Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Legion_name: ");
    __sb.Append(Legion_name);
    __sb.Append(",Is_friend: ");
    __sb.Append(Is_friend);
    __sb.Append(",Is_mission: ");
    __sb.Append(Is_mission);
    __sb.Append(",Send_lp: ");
    __sb.Append(Send_lp);
    __sb.Append(",Fight_reward: ");
    __sb.Append(Fight_reward);
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Time_limit: ");
    __sb.Append(Time_limit);
    __sb.Append(",Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(",Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
