/*
 * Holds one record of nine optional fields and converts it to and from two forms: a LitJson tree
 * and the Thrift field-by-field protocol. Every property setter raises the matching flag in
 * __isset. Both readers assign through those setters, so a field counts as present once any reader
 * or caller has set it. Write emits only flagged fields, skipping null references, in ID order 1
 * to 9, then a stop marker that the Thrift reader's loop waits for. The JSON reader looks fields
 * up either by number or by name, and hands each rewards element to MsgSpawnReward's own reader in
 * the same mode.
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
/// Instances are mutable and each reader fills the existing object in place, so fields missing from
/// the input keep whatever they held before.
/// </summary>
[Serializable]
public class MsgSpawn : TBase
{
  private string _desc;
  private string _gossip;
  private string _gossip_premium;
  /// <summary>
  /// _grade, _need_action_point and _position start at 0; only the matching __isset flag tells an
  /// assigned 0 from one never set.
  /// </summary>
  private int _grade;
  private string _name;
  private int _need_action_point;
  private int _position;
  /// <summary>
  /// Stays null until assigned or read; both readers replace the whole list rather than appending
  /// to it.
  /// </summary>
  private List<MsgSpawnReward> _rewards;
  private string _type_location;

  public MsgSpawn() {
  }

  public string Desc
  {
    get
    {
      return _desc;
    }
    set
    {
      // The flag is raised even when value is null; Write still skips a null string, so assigning
      // null keeps the field off the wire despite the flag.
      __isset.desc = true;
      this._desc = value;
    }
  }

  public string Gossip
  {
    get
    {
      return _gossip;
    }
    set
    {
      __isset.gossip = true;
      this._gossip = value;
    }
  }

  public string Gossip_premium
  {
    get
    {
      return _gossip_premium;
    }
    set
    {
      __isset.gossip_premium = true;
      this._gossip_premium = value;
    }
  }

  public int Grade
  {
    get
    {
      return _grade;
    }
    set
    {
      __isset.grade = true;
      this._grade = value;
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

  public int Need_action_point
  {
    get
    {
      return _need_action_point;
    }
    set
    {
      __isset.need_action_point = true;
      this._need_action_point = value;
    }
  }

  public int Position
  {
    get
    {
      return _position;
    }
    set
    {
      __isset.position = true;
      this._position = value;
    }
  }

  public List<MsgSpawnReward> Rewards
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

  public string Type_location
  {
    get
    {
      return _type_location;
    }
    set
    {
      __isset.type_location = true;
      this._type_location = value;
    }
  }

  /// <summary>
  /// A struct, so copying it copies the flags instead of sharing them; on a new object every flag
  /// is false, and Write then emits only the stop marker.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool desc;
    public bool gossip;
    public bool gossip_premium;
    public bool grade;
    public bool name;
    public bool need_action_point;
    public bool position;
    public bool rewards;
    public bool type_location;
  }

  /// <summary>
  /// In schema mode the keys are the field numbers as strings, "1" to "9"; otherwise they are the
  /// lowercase field names. For example {"1":"text","4":3} in schema mode sets Desc to "text" and
  /// Grade to 3 and raises only those two flags.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_desc = null;
    if (use_schema) {
      key_desc = "1";
    }else {
      key_desc = "desc";
    }
    // A null entry skips the field, leaving both the value and its flag unchanged.
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_gossip = null;
    if (use_schema) {
      key_gossip = "2";
    }else {
      key_gossip = "gossip";
    }
    if (_value[key_gossip] != null) {
      this.__isset.gossip = true;
      Gossip = (string)_value[key_gossip];
    }
    string key_gossip_premium = null;
    if (use_schema) {
      key_gossip_premium = "3";
    }else {
      key_gossip_premium = "gossip_premium";
    }
    if (_value[key_gossip_premium] != null) {
      this.__isset.gossip_premium = true;
      Gossip_premium = (string)_value[key_gossip_premium];
    }
    string key_grade = null;
    if (use_schema) {
      key_grade = "4";
    }else {
      key_grade = "grade";
    }
    if (_value[key_grade] != null) {
      this.__isset.grade = true;
      // Explicit LitJson conversion; the stored JSON value has to hold an integer for this cast to
      // succeed, as the string branches need a string.
      Grade = (int)_value[key_grade];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "5";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_need_action_point = null;
    if (use_schema) {
      key_need_action_point = "6";
    }else {
      key_need_action_point = "need_action_point";
    }
    if (_value[key_need_action_point] != null) {
      this.__isset.need_action_point = true;
      Need_action_point = (int)_value[key_need_action_point];
    }
    string key_position = null;
    if (use_schema) {
      key_position = "7";
    }else {
      key_position = "position";
    }
    if (_value[key_position] != null) {
      this.__isset.position = true;
      Position = (int)_value[key_position];
    }
    string key_rewards = null;
    if (use_schema) {
      key_rewards = "8";
    }else {
      key_rewards = "rewards";
    }
    if (_value[key_rewards] != null) {
      this.__isset.rewards = true;
      // A fresh list replaces any earlier rewards. Elements are read in array order with the same
      // use_schema, so nested objects must use the same key style as this level.
      Rewards = new List<MsgSpawnReward>();
      JsonData _list1 = _value[key_rewards];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgSpawnReward _elem3;
        _elem3 = new MsgSpawnReward();
        _elem3.Read(_list1[_i2], use_schema);
        Rewards.Add(_elem3);
      }
    }
    string key_type_location = null;
    if (use_schema) {
      key_type_location = "9";
    }else {
      key_type_location = "type_location";
    }
    if (_value[key_type_location] != null) {
      this.__isset.type_location = true;
      Type_location = (string)_value[key_type_location];
    }
  }

  /// <summary>
  /// Reads fields in whatever order the stream gives them until the stop field. An unknown ID, or a
  /// known ID whose wire type differs from the expected one, is passed to TProtocolUtil.Skip, which
  /// consumes it so the next field still lines up.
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
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Gossip = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Gossip_premium = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Grade = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Need_action_point = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Position = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              Rewards = new List<MsgSpawnReward>();
              // The list header supplies the element count; each element is read by
              // MsgSpawnReward.Read from the same protocol, and ReadListEnd closes the list before
              // the field ends.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgSpawnReward _elem6;
                _elem6 = new MsgSpawnReward();
                _elem6.Read(iprot);
                Rewards.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Type_location = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every field, skipped ones included, so each ReadFieldBegin is paired with an
      // end.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// One TField instance is reused, with its Name, Type and ID overwritten before each
  /// WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgSpawn");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Gossip != null && __isset.gossip) {
      field.Name = "gossip";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gossip);
      oprot.WriteFieldEnd();
    }
    if (Gossip_premium != null && __isset.gossip_premium) {
      field.Name = "gossip_premium";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gossip_premium);
      oprot.WriteFieldEnd();
    }
    // Integers have no null to test, so the flag alone decides; an explicitly assigned 0 is still
    // written.
    if (__isset.grade) {
      field.Name = "grade";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Grade);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_action_point) {
      field.Name = "need_action_point";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_action_point);
      oprot.WriteFieldEnd();
    }
    if (__isset.position) {
      field.Name = "position";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Position);
      oprot.WriteFieldEnd();
    }
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and the current count; each reward then writes
        // itself in list order.
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgSpawnReward _iter7 in Rewards)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Type_location != null && __isset.type_location) {
      field.Name = "type_location";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_location);
      oprot.WriteFieldEnd();
    }
    // The reader's loop breaks only on this stop field, so it must follow the last field and
    // precede WriteStructEnd.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line debug string such as "MsgSpawn(Desc: a,Gossip: b,...)". A null string
  /// appends nothing, and Rewards appends the list object's own ToString rather than its elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSpawn(");
    __sb.Append("Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Gossip: ");
    __sb.Append(Gossip);
    __sb.Append(",Gossip_premium: ");
    __sb.Append(Gossip_premium);
    __sb.Append(",Grade: ");
    __sb.Append(Grade);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Need_action_point: ");
    __sb.Append(Need_action_point);
    __sb.Append(",Position: ");
    __sb.Append(Position);
    __sb.Append(",Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(",Type_location: ");
    __sb.Append(Type_location);
    __sb.Append(")");
    return __sb.ToString();
  }

}
