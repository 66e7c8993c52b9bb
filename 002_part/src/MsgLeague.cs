/*
 * Holds one league record as ten optional fields and converts it to and from a LitJson tree and a
 * Thrift protocol stream, and also renders it as a debug string. Each property setter raises a
 * matching flag in __isset. Write uses those flags, not the field values, to choose what to send,
 * so a field counts as present once anything assigns it, even to 0, false or null. Both Read
 * overloads assign through the setters and leave alone any field the input lacks. The nested
 * reward is read and written by MsgReward's own Read and Write.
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
/// Field IDs 1 to 10 are shared by the binary reader, by Write and by the numeric JSON keys, so
/// renumbering a field means changing all three places together.
/// </summary>
[Serializable]
public class MsgLeague : TBase
{
  /// <summary>
  /// The backing fields start at their language defaults (null, false, 0); only the __isset flags
  /// tell a default apart from a value that was actually assigned.
  /// </summary>
  private string _id;
  private string _type_league;
  private string _name;
  private bool _is_premium;
  private string _type_league_rank;
  private int _need_rank;
  private int _promote_medal;
  private int _peace_time;
  private int _pillage_bonus_pct;
  private MsgReward _reward;

  public MsgLeague() {
  }

  public string Id
  {
    get
    {
      return _id;
    }
    set
    {
      // Setting the flag before storing means even an assignment of null marks the field as
      // present, though Write still skips a null string because it checks the value too.
      __isset.id = true;
      this._id = value;
    }
  }

  public string Type_league
  {
    get
    {
      return _type_league;
    }
    set
    {
      __isset.type_league = true;
      this._type_league = value;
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

  public bool Is_premium
  {
    get
    {
      return _is_premium;
    }
    set
    {
      __isset.is_premium = true;
      this._is_premium = value;
    }
  }

  public string Type_league_rank
  {
    get
    {
      return _type_league_rank;
    }
    set
    {
      __isset.type_league_rank = true;
      this._type_league_rank = value;
    }
  }

  public int Need_rank
  {
    get
    {
      return _need_rank;
    }
    set
    {
      __isset.need_rank = true;
      this._need_rank = value;
    }
  }

  public int Promote_medal
  {
    get
    {
      return _promote_medal;
    }
    set
    {
      __isset.promote_medal = true;
      this._promote_medal = value;
    }
  }

  public int Peace_time
  {
    get
    {
      return _peace_time;
    }
    set
    {
      __isset.peace_time = true;
      this._peace_time = value;
    }
  }

  public int Pillage_bonus_pct
  {
    get
    {
      return _pillage_bonus_pct;
    }
    set
    {
      __isset.pillage_bonus_pct = true;
      this._pillage_bonus_pct = value;
    }
  }

  public MsgReward Reward
  {
    get
    {
      return _reward;
    }
    set
    {
      __isset.reward = true;
      this._reward = value;
    }
  }

  /// <summary>
  /// Callers can clear a flag here to drop a field from the next Write without changing its value.
  /// Because this is a struct field, every flag starts false on a new instance, and neither Read
  /// clears a flag.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool type_league;
    public bool name;
    public bool is_premium;
    public bool type_league_rank;
    public bool need_rank;
    public bool promote_medal;
    public bool peace_time;
    public bool pillage_bonus_pct;
    public bool reward;
  }

  /// <summary>
  /// Fills fields from a LitJson object, and use_schema chooses how each field is looked up. When
  /// true, the key is the field's Thrift ID as text; when false, it is the field's name, e.g.
  /// Peace_time comes from "8" or from "peace_time". A field is assigned only when the lookup
  /// yields a non-null value, so a partial object updates just the fields it contains. Each cast
  /// relies on LitJson's explicit conversion, so the JSON value must already hold the property's
  /// type.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_id = null;
    if (use_schema) {
      key_id = "1";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_type_league = null;
    if (use_schema) {
      key_type_league = "2";
    }else {
      key_type_league = "type_league";
    }
    if (_value[key_type_league] != null) {
      this.__isset.type_league = true;
      Type_league = (string)_value[key_type_league];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "3";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_is_premium = null;
    if (use_schema) {
      key_is_premium = "4";
    }else {
      key_is_premium = "is_premium";
    }
    if (_value[key_is_premium] != null) {
      this.__isset.is_premium = true;
      Is_premium = (bool)_value[key_is_premium];
    }
    string key_type_league_rank = null;
    if (use_schema) {
      key_type_league_rank = "5";
    }else {
      key_type_league_rank = "type_league_rank";
    }
    if (_value[key_type_league_rank] != null) {
      this.__isset.type_league_rank = true;
      Type_league_rank = (string)_value[key_type_league_rank];
    }
    string key_need_rank = null;
    if (use_schema) {
      key_need_rank = "6";
    }else {
      key_need_rank = "need_rank";
    }
    if (_value[key_need_rank] != null) {
      this.__isset.need_rank = true;
      Need_rank = (int)_value[key_need_rank];
    }
    string key_promote_medal = null;
    if (use_schema) {
      key_promote_medal = "7";
    }else {
      key_promote_medal = "promote_medal";
    }
    if (_value[key_promote_medal] != null) {
      this.__isset.promote_medal = true;
      Promote_medal = (int)_value[key_promote_medal];
    }
    string key_peace_time = null;
    if (use_schema) {
      key_peace_time = "8";
    }else {
      key_peace_time = "peace_time";
    }
    if (_value[key_peace_time] != null) {
      this.__isset.peace_time = true;
      Peace_time = (int)_value[key_peace_time];
    }
    string key_pillage_bonus_pct = null;
    if (use_schema) {
      key_pillage_bonus_pct = "9";
    }else {
      key_pillage_bonus_pct = "pillage_bonus_pct";
    }
    if (_value[key_pillage_bonus_pct] != null) {
      this.__isset.pillage_bonus_pct = true;
      Pillage_bonus_pct = (int)_value[key_pillage_bonus_pct];
    }
    string key_reward = null;
    if (use_schema) {
      key_reward = "10";
    }else {
      key_reward = "reward";
    }
    // The reward is always replaced by a fresh MsgReward, so nested values from an earlier read do
    // not carry over. The same use_schema choice is passed down to it.
    if (_value[key_reward] != null) {
      this.__isset.reward = true;
      Reward = new MsgReward();
      Reward.Read(_value[key_reward], use_schema);
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker and dispatches on field ID. A field with an unknown ID, or
  /// with a wire type other than the expected one, is skipped with TProtocolUtil.Skip so the stream
  /// stays aligned. Fields missing from the stream keep their previous values and flags.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // A Stop marker has no field end, so the loop must break before ReadFieldEnd.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Type_league = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Bool) {
            Is_premium = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Type_league_rank = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Need_rank = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Promote_medal = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Peace_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Pillage_bonus_pct = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.Struct) {
            // A new MsgReward is created for each occurrence, so a repeated field 10 in one stream
            // keeps only the last one.
            Reward = new MsgReward();
            Reward.Read(iprot);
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
  /// Emits flagged fields in ascending ID order and always ends with the Stop marker that Read's
  /// loop waits for. Strings and the reward also need a non-null value, while the bool and ints
  /// need only their flag. Example: after setting only Id = "a" and Need_rank = 0, fields 1 and 6
  /// are written, followed by the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLeague");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field. Each branch overwrites Name, Type and ID before
    // WriteFieldBegin, so all three must stay assigned together in any new branch.
    TField field = new TField();
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Type_league != null && __isset.type_league) {
      field.Name = "type_league";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_league);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    // Is_premium is written whenever its flag is set, so an explicit false is sent but an unset
    // value is not.
    if (__isset.is_premium) {
      field.Name = "is_premium";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_premium);
      oprot.WriteFieldEnd();
    }
    if (Type_league_rank != null && __isset.type_league_rank) {
      field.Name = "type_league_rank";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_league_rank);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_rank) {
      field.Name = "need_rank";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_rank);
      oprot.WriteFieldEnd();
    }
    if (__isset.promote_medal) {
      field.Name = "promote_medal";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Promote_medal);
      oprot.WriteFieldEnd();
    }
    if (__isset.peace_time) {
      field.Name = "peace_time";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Peace_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.pillage_bonus_pct) {
      field.Name = "pillage_bonus_pct";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pillage_bonus_pct);
      oprot.WriteFieldEnd();
    }
    // The nested struct is written by MsgReward's own Write between this field's begin and end.
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whether or not it is flagged. Unset ints show 0 and an unset bool shows
  /// False, while null strings or a null reward append nothing. The reward's text comes from
  /// MsgReward's ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLeague(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Type_league: ");
    __sb.Append(Type_league);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Is_premium: ");
    __sb.Append(Is_premium);
    __sb.Append(",Type_league_rank: ");
    __sb.Append(Type_league_rank);
    __sb.Append(",Need_rank: ");
    __sb.Append(Need_rank);
    __sb.Append(",Promote_medal: ");
    __sb.Append(Promote_medal);
    __sb.Append(",Peace_time: ");
    __sb.Append(Peace_time);
    __sb.Append(",Pillage_bonus_pct: ");
    __sb.Append(Pillage_bonus_pct);
    __sb.Append(",Reward: ");
    __sb.Append(Reward);
    __sb.Append(")");
    return __sb.ToString();
  }

}
