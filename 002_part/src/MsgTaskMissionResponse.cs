/*
 * Carries two nested structs (lord_simple, hero), gold and food integers, a third nested struct
 * (reward_bonus) and a list of missions between a LitJson tree and a Thrift protocol stream.
 * Nested values and list elements are built fresh and filled by their own Read, given the same
 * use_schema flag or protocol, and are written back through their own Write in field-ID order 1 to
 * 6. Setters mark __isset, and Write sends only marked fields; the reference fields also need a
 * non-null value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

[Serializable]
public class MsgTaskMissionResponse : TBase
{
  private MsgLord _lord_simple;
  private MsgHero _hero;
  private int _reward_gold;
  private int _reward_food;
  private MsgRewardGain _reward_bonus;
  private List<MsgMission> _missions;

  /// <summary>
  /// All flags start false; the JSON reader sets them directly because it assigns the backing
  /// fields, while the protocol reader goes through the setters.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool hero;
    public bool reward_gold;
    public bool reward_food;
    public bool reward_bonus;
    public bool missions;
  }

  public MsgTaskMissionResponse() {
  }

  public MsgLord Lord_simple {
    get {
      return _lord_simple;
    }
    set {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public MsgHero Hero {
    get {
      return _hero;
    }
    set {
      __isset.hero = true;
      this._hero = value;
    }
  }

  public int Reward_gold {
    get {
      return _reward_gold;
    }
    set {
      __isset.reward_gold = true;
      this._reward_gold = value;
    }
  }

  public int Reward_food {
    get {
      return _reward_food;
    }
    set {
      __isset.reward_food = true;
      this._reward_food = value;
    }
  }

  public MsgRewardGain Reward_bonus {
    get {
      return _reward_bonus;
    }
    set {
      __isset.reward_bonus = true;
      this._reward_bonus = value;
    }
  }

  public List<MsgMission> Missions {
    get {
      return _missions;
    }
    set {
      __isset.missions = true;
      this._missions = value;
    }
  }

  /// <summary>
  /// Keys are the field numbers "1" to "6" when use_schema is true and the field names otherwise,
  /// e.g. "3" or "reward_gold"; a key holding null leaves its field unset.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string name = null;
    if (use_schema)
    {
      name = "1";
    }
    else
    {
      name = "lord_simple";
    }
    if (_value[name] != null)
    {
      __isset.lord_simple = true;
      // A fresh MsgLord is created on every read, so nothing from an earlier value survives.
      _lord_simple = new MsgLord();
      _lord_simple.Read(_value[name], use_schema);
    }
    if (use_schema)
    {
      name = "2";
    }
    else
    {
      name = "hero";
    }
    if (_value[name] != null)
    {
      __isset.hero = true;
      _hero = new MsgHero();
      _hero.Read(_value[name], use_schema);
    }
    if (use_schema)
    {
      name = "3";
    }
    else
    {
      name = "reward_gold";
    }
    if (_value[name] != null)
    {
      __isset.reward_gold = true;
      // The explicit conversion expects the JSON value to hold an int; reward_food below is read
      // the same way.
      _reward_gold = (int)_value[name];
    }
    if (use_schema)
    {
      name = "4";
    }
    else
    {
      name = "reward_food";
    }
    if (_value[name] != null)
    {
      __isset.reward_food = true;
      _reward_food = (int)_value[name];
    }
    if (use_schema)
    {
      name = "5";
    }
    else
    {
      name = "reward_bonus";
    }
    if (_value[name] != null)
    {
      __isset.reward_bonus = true;
      _reward_bonus = new MsgRewardGain();
      _reward_bonus.Read(_value[name], use_schema);
    }
    if (use_schema)
    {
      name = "6";
    }
    else
    {
      name = "missions";
    }
    // An empty JSON array still sets the flag and yields an empty list, which Write later sends as
    // a list of zero elements rather than omitting it.
    if (_value[name] != null)
    {
      __isset.missions = true;
      _missions = new List<MsgMission>();
      JsonData _list = _value[name];
      // Elements keep the array's order, and each is read with the same use_schema, so nested keys
      // must follow the same style.
      for(int _j0 = 0; _j0 < _list.Count; ++_j0)
      {
        MsgMission _elem0;
        _elem0 = new MsgMission();
        _elem0.Read(_list[_j0], use_schema);
        _missions.Add(_elem0);
      }
    }
  }

  /// <summary>
  /// Each field is accepted only with its expected wire type; otherwise, and for unknown IDs,
  /// TProtocolUtil.Skip consumes the value so later fields still line up.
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
            this.Lord_simple = new MsgLord();
            this.Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            this.Hero = new MsgHero();
            this.Hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            this.Reward_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            this.Reward_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            this.Reward_bonus = new MsgRewardGain();
            this.Reward_bonus.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              // The list is replaced, not appended to, so a second field 6 in one message drops
              // the first one's elements.
              Missions = new List<MsgMission>();
              TList _list1 = iprot.ReadListBegin();
              // The count comes from the list header; every element is read as a MsgMission
              // struct, and ReadListEnd must follow the last one.
              for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
              {
                MsgMission _elem3 = new MsgMission();
                _elem3 = new MsgMission();
                _elem3.Read(iprot);
                Missions.Add(_elem3);
              }
              iprot.ReadListEnd();
            }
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
  /// One TField is reused for every field, so each block sets Name, Type and ID before
  /// WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTaskMissionResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_simple != null && __isset.lord_simple)
    {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Hero != null && __isset.hero)
    {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Integer fields have no null check: a set flag writes the value even when it is 0.
    if (__isset.reward_gold)
    {
      field.Name = "reward_gold";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_food)
    {
      field.Name = "reward_food";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_food);
      oprot.WriteFieldEnd();
    }
    if (Reward_bonus != null && __isset.reward_bonus)
    {
      field.Name = "reward_bonus";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Reward_bonus.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Missions != null && __isset.missions)
    {
      field.Name = "missions";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // The header declares struct elements and the current Count, so the list must not change
        // while the loop writes it.
        oprot.WriteListBegin(new TList(TType.Struct, Missions.Count));
        foreach (MsgMission _iter4 in Missions)
        {
          _iter4.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // WriteFieldStop ends the struct; Read's loop stops on exactly this marker.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lord_simple and Missions are appended as objects, so a null shows as nothing, while the other
  /// references print "&lt;null&gt;".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTaskMissionResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Hero: ");
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(",Reward_gold: ");
    __sb.Append(Reward_gold);
    __sb.Append(",Reward_food: ");
    __sb.Append(Reward_food);
    __sb.Append(",Reward_bonus: ");
    __sb.Append(Reward_bonus== null ? "<null>" : Reward_bonus.ToString());
    __sb.Append(",Missions: ");
    __sb.Append(Missions);
    __sb.Append(")");
    return __sb.ToString();
  }
}
