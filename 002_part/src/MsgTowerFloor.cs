/*
 * Describes one floor of the MsgTowerFloor message: id and name strings, three integer costs, a
 * list of card id strings, and lists of MsgReward and MsgHero structs. Every setter raises a flag
 * in __isset, and those flags decide what Write sends. Both Read overloads assign through the
 * setters, so whatever they parse also ends up flagged. Nested rewards and heroes are parsed and
 * written by their own Read and Write, with the same input source or protocol passed down. Fields
 * absent from the input keep their earlier values.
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
public class MsgTowerFloor : TBase
{
  private string _id;
  private string _name;
  /// <summary>
  /// The three integer costs default to 0. Only their __isset flags, never their values, tell
  /// whether they are sent.
  /// </summary>
  private int _need_gold;
  private int _need_food;
  private int _need_morale;
  private List<string> _card_ids;
  private List<MsgReward> _rewards;
  private List<MsgHero> _heroes;

  public MsgTowerFloor() {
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

  public int Need_gold
  {
    get
    {
      return _need_gold;
    }
    set
    {
      __isset.need_gold = true;
      this._need_gold = value;
    }
  }

  public int Need_food
  {
    get
    {
      return _need_food;
    }
    set
    {
      __isset.need_food = true;
      this._need_food = value;
    }
  }

  public int Need_morale
  {
    get
    {
      return _need_morale;
    }
    set
    {
      __isset.need_morale = true;
      this._need_morale = value;
    }
  }

  public List<string> Card_ids
  {
    get
    {
      return _card_ids;
    }
    set
    {
      __isset.card_ids = true;
      this._card_ids = value;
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
      __isset.rewards = true;
      this._rewards = value;
    }
  }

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

  /// <summary>
  /// One flag per field. For the integer fields the flag is the only way to tell an explicit 0 from
  /// a value never assigned.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool name;
    public bool need_gold;
    public bool need_food;
    public bool need_morale;
    public bool card_ids;
    public bool rewards;
    public bool heroes;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // Keys are "1" to "8" under use_schema, otherwise field names. The numbers match the Thrift
    // IDs in the other Read and in Write.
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
    string key_name = null;
    if (use_schema) {
      key_name = "2";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_need_gold = null;
    if (use_schema) {
      key_need_gold = "3";
    }else {
      key_need_gold = "need_gold";
    }
    if (_value[key_need_gold] != null) {
      this.__isset.need_gold = true;
      // The LitJson explicit int conversion expects the JSON value to hold an int.
      Need_gold = (int)_value[key_need_gold];
    }
    string key_need_food = null;
    if (use_schema) {
      key_need_food = "4";
    }else {
      key_need_food = "need_food";
    }
    if (_value[key_need_food] != null) {
      this.__isset.need_food = true;
      Need_food = (int)_value[key_need_food];
    }
    string key_need_morale = null;
    if (use_schema) {
      key_need_morale = "5";
    }else {
      key_need_morale = "need_morale";
    }
    if (_value[key_need_morale] != null) {
      this.__isset.need_morale = true;
      Need_morale = (int)_value[key_need_morale];
    }
    string key_card_ids = null;
    if (use_schema) {
      key_card_ids = "6";
    }else {
      key_card_ids = "card_ids";
    }
    if (_value[key_card_ids] != null) {
      this.__isset.card_ids = true;
      // A new list replaces any earlier one. Each array element is converted to a string in order,
      // so ["a","b"] gives Card_ids with 2 entries.
      Card_ids = new List<string>();
      JsonData _list1 = _value[key_card_ids];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Card_ids.Add(_elem3);
      }
    }
    string key_rewards = null;
    if (use_schema) {
      key_rewards = "7";
    }else {
      key_rewards = "rewards";
    }
    if (_value[key_rewards] != null) {
      this.__isset.rewards = true;
      Rewards = new List<MsgReward>();
      JsonData _list4 = _value[key_rewards];
      // Each array element is its own JSON object, handed to a new MsgReward together with the
      // same use_schema.
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgReward _elem6;
        _elem6 = new MsgReward();
        _elem6.Read(_list4[_i5], use_schema);
        Rewards.Add(_elem6);
      }
    }
    string key_heroes = null;
    if (use_schema) {
      key_heroes = "8";
    }else {
      key_heroes = "heroes";
    }
    if (_value[key_heroes] != null) {
      this.__isset.heroes = true;
      Heroes = new List<MsgHero>();
      JsonData _list7 = _value[key_heroes];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgHero _elem9;
        _elem9 = new MsgHero();
        _elem9.Read(_list7[_i8], use_schema);
        Heroes.Add(_elem9);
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
      // Each case checks the wire type before reading. An I32 field sent as I64 under ID 3 is
      // skipped, so Need_gold keeps its previous value and flag.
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
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Need_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Need_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Need_morale = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              Card_ids = new List<string>();
              // The list header sets how many strings follow; reading exactly that many keeps the
              // stream aligned before ReadListEnd.
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                string _elem12;
                _elem12 = iprot.ReadString();
                Card_ids.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              Rewards = new List<MsgReward>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgReward _elem15;
                _elem15 = new MsgReward();
                // Each MsgReward consumes its own struct, up to its Stop marker, from the shared
                // protocol. The loop then moves on to the next element.
                _elem15.Read(iprot);
                Rewards.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgHero _elem18;
                _elem18 = new MsgHero();
                _elem18.Read(iprot);
                Heroes.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs above 8 are skipped whole.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTowerFloor");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused, with its name, type and ID reassigned before each header.
    TField field = new TField();
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    // Integers are written whenever flagged, with no null check, because they cannot be null.
    // Setting Need_gold = 0 sends a 0, while never setting it sends nothing.
    if (__isset.need_gold) {
      field.Name = "need_gold";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_food) {
      field.Name = "need_food";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_food);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_morale) {
      field.Name = "need_morale";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_morale);
      oprot.WriteFieldEnd();
    }
    if (Card_ids != null && __isset.card_ids) {
      field.Name = "card_ids";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // The element type is String and the count is taken here. The loop then writes exactly
        // that many strings, so the list must not change during Write.
        oprot.WriteListBegin(new TList(TType.String, Card_ids.Count));
        foreach (string _iter19 in Card_ids)
        {
          oprot.WriteString(_iter19);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        // Rewards are written as a Struct list; each element writes its own fields and Stop
        // marker.
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgReward _iter20 in Rewards)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter21 in Heroes)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Readers stop reading fields at this marker.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTowerFloor(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Need_gold: ");
    __sb.Append(Need_gold);
    __sb.Append(",Need_food: ");
    __sb.Append(Need_food);
    __sb.Append(",Need_morale: ");
    __sb.Append(Need_morale);
    __sb.Append(",Card_ids: ");
    // The list members print their type name, not their contents. Null strings and lists append
    // nothing.
    __sb.Append(Card_ids);
    __sb.Append(",Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(")");
    return __sb.ToString();
  }

}
