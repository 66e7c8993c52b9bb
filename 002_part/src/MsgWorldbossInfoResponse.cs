/*
 * Holds a world boss status reply of fourteen fields (the boss, a reward flag, a lord, three
 * reward lists and eight integers) and moves it between a LitJson tree and a Thrift protocol
 * stream. JSON reading looks up each field by its number, "1" to "14", when use_schema is true, or
 * by its name otherwise. Thrift reading and writing use the same numbers as field IDs. Every
 * property setter raises the field's flag in __isset, and Write relies on those flags: reference
 * fields go out only when flagged and non-null, while the bool and int fields go out whenever
 * flagged.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using LitJson;

[Serializable]
public class MsgWorldbossInfoResponse : TBase{

  private MsgWorldBoss _world_boss;
  /// <summary>
  /// Value-type fields default to false or 0, so only the matching __isset flag tells an unset
  /// field from one explicitly set to its default.
  /// </summary>
  private bool _has_reward;
  private MsgLord _lord;
  /// <summary>
  /// The three reward lists share the MsgReward element type and are read and written the same way
  /// under IDs 4, 5 and 6.
  /// </summary>
  private List<MsgReward> _rewards;
  private List<MsgReward> _damage_rewards;
  private List<MsgReward> _count_rewards;
  private int _damage_rank;
  private int _count_rank;
  private int _prev_boss_summon_ago;
  private int _prev_boss_headcount;
  private int _cool_time;
  private int _cool_time_max;
  private int _attack_rewind_need_rune;
  private int _attack_rewind_count;

  /// <summary>
  /// Flags start false; each setter raises its own flag and Write consults them, so a field is
  /// serialized only after it has been assigned.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool world_boss;
    public bool has_reward;
    public bool lord;
    public bool rewards;
    public bool damage_rewards;
    public bool count_rewards;
    public bool damage_rank;
    public bool count_rank;
    public bool prev_boss_summon_ago;
    public bool prev_boss_headcount;
    public bool cool_time;
    public bool cool_time_max;
    public bool attack_rewind_need_rune;
    public bool attack_rewind_count;
  }

  public Isset __isset;

  public MsgWorldbossInfoResponse() {
  }

  public MsgWorldBoss World_boss {
    get {
      return _world_boss;
    }
    set {
      __isset.world_boss = true;
      this._world_boss = value;
    }
  }

  /// <summary>
  /// Setting false still raises the flag, so Write sends has_reward as false; an instance where it
  /// was never assigned omits it entirely.
  /// </summary>
  public bool Has_reward {
    get {
      return _has_reward;
    }
    set {
      __isset.has_reward = true;
      this._has_reward = value;
    }
  }

  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public List<MsgReward> Rewards {
    get {
      return _rewards;
    }
    set {
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  public List<MsgReward> Damage_rewards {
    get {
      return _damage_rewards;
    }
    set {
      __isset.damage_rewards = true;
      this._damage_rewards = value;
    }
  }

  public List<MsgReward> Count_rewards {
    get {
      return _count_rewards;
    }
    set {
      __isset.count_rewards = true;
      this._count_rewards = value;
    }
  }

  public int Damage_rank {
    get {
      return _damage_rank;
    }
    set {
      __isset.damage_rank = true;
      this._damage_rank = value;
    }
  }

  public int Count_rank {
    get {
      return _count_rank;
    }
    set {
      __isset.count_rank = true;
      this._count_rank = value;
    }
  }

  public int Prev_boss_summon_ago {
    get {
      return _prev_boss_summon_ago;
    }
    set {
      __isset.prev_boss_summon_ago = true;
      this._prev_boss_summon_ago = value;
    }
  }

  public int Prev_boss_headcount {
    get {
      return _prev_boss_headcount;
    }
    set {
      __isset.prev_boss_headcount = true;
      this._prev_boss_headcount = value;
    }
  }

  public int Cool_time {
    get {
      return _cool_time;
    }
    set {
      __isset.cool_time = true;
      this._cool_time = value;
    }
  }

  public int Cool_time_max {
    get {
      return _cool_time_max;
    }
    set {
      __isset.cool_time_max = true;
      this._cool_time_max = value;
    }
  }

  public int Attack_rewind_need_rune {
    get {
      return _attack_rewind_need_rune;
    }
    set {
      __isset.attack_rewind_need_rune = true;
      this._attack_rewind_need_rune = value;
    }
  }

  public int Attack_rewind_count {
    get {
      return _attack_rewind_count;
    }
    set {
      __isset.attack_rewind_count = true;
      this._attack_rewind_count = value;
    }
  }

  /// <summary>
  /// Walks the fourteen fields in ID order, choosing each key from use_schema: with true,
  /// Damage_rank is read from "7"; with false, from "damage_rank". A null lookup leaves the field
  /// and its flag unchanged, so values from an earlier read survive.
  /// </summary>
  public void Read (JsonData obj, bool use_schema) {
    string key = null;
    if (use_schema) {
      key = "1";
    } else {
      key = "world_boss";
    }
    if (obj[key] != null) {
      __isset.world_boss = true;
      // A fresh nested object is built for each present key and filled by its own JSON Read in the
      // same mode.
      World_boss = new MsgWorldBoss();
      World_boss.Read(obj[key], use_schema);
    }
    if (use_schema) {
      key = "2";
    } else {
      key = "has_reward";
    }
    if (obj[key] != null) {
      __isset.has_reward = true;
      // The explicit LitJson conversion expects a boolean JSON value.
      Has_reward = (bool)obj[key];
    }
    if (use_schema) {
      key = "3";
    } else {
      key = "lord";
    }
    if (obj[key] != null) {
      __isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(obj[key], use_schema);
    }
    if (use_schema) {
      key = "4";
    } else {
      key = "rewards";
    }
    if (obj[key] != null) {
      __isset.rewards = true;
      // Each array element becomes a new MsgReward read in the same mode. The list is replaced,
      // and an empty array gives an empty list that Write still sends with count 0.
      Rewards = new List<MsgReward>();
      JsonData tmp2 = obj[key];
      for (int _i3 = 0; _i3 < tmp2.Count; ++_i3)
      {
      MsgReward _tmp4;
      _tmp4 = new MsgReward();
      _tmp4.Read(tmp2[_i3], use_schema);
      Rewards.Add(_tmp4);
      }
    }
    if (use_schema) {
      key = "5";
    } else {
      key = "damage_rewards";
    }
    if (obj[key] != null) {
      __isset.damage_rewards = true;
      // Damage rewards follow the same array-to-list pattern under key "5" or "damage_rewards";
      // the block-scoped tmp2 and loop variables do not clash with those of the previous block.
      Damage_rewards = new List<MsgReward>();
      JsonData tmp2 = obj[key];
      for (int _i3 = 0; _i3 < tmp2.Count; ++_i3)
      {
      MsgReward _tmp4;
      _tmp4 = new MsgReward();
      _tmp4.Read(tmp2[_i3], use_schema);
      Damage_rewards.Add(_tmp4);
      }
    }
    if (use_schema) {
      key = "6";
    } else {
      key = "count_rewards";
    }
    if (obj[key] != null) {
      __isset.count_rewards = true;
      // Uses the same pattern for key "6" or "count_rewards", replacing any earlier Count_rewards
      // list.
      Count_rewards = new List<MsgReward>();
      JsonData tmp2 = obj[key];
      for (int _i3 = 0; _i3 < tmp2.Count; ++_i3)
      {
      MsgReward _tmp4;
      _tmp4 = new MsgReward();
      _tmp4.Read(tmp2[_i3], use_schema);
      Count_rewards.Add(_tmp4);
      }
    }
    if (use_schema) {
      key = "7";
    } else {
      key = "damage_rank";
    }
    if (obj[key] != null) {
      __isset.damage_rank = true;
      // The explicit conversion expects an integer JSON value; the seven int fields that follow
      // are read the same way, each flagged only when its key is found.
      Damage_rank = (int)obj[key];
    }
    if (use_schema) {
      key = "8";
    } else {
      key = "count_rank";
    }
    if (obj[key] != null) {
      __isset.count_rank = true;
      Count_rank = (int)obj[key];
    }
    if (use_schema) {
      key = "9";
    } else {
      key = "prev_boss_summon_ago";
    }
    if (obj[key] != null) {
      __isset.prev_boss_summon_ago = true;
      Prev_boss_summon_ago = (int)obj[key];
    }
    if (use_schema) {
      key = "10";
    } else {
      key = "prev_boss_headcount";
    }
    if (obj[key] != null) {
      __isset.prev_boss_headcount = true;
      Prev_boss_headcount = (int)obj[key];
    }
    if (use_schema) {
      key = "11";
    } else {
      key = "cool_time";
    }
    if (obj[key] != null) {
      __isset.cool_time = true;
      Cool_time = (int)obj[key];
    }
    if (use_schema) {
      key = "12";
    } else {
      key = "cool_time_max";
    }
    if (obj[key] != null) {
      __isset.cool_time_max = true;
      Cool_time_max = (int)obj[key];
    }
    if (use_schema) {
      key = "13";
    } else {
      key = "attack_rewind_need_rune";
    }
    if (obj[key] != null) {
      __isset.attack_rewind_need_rune = true;
      Attack_rewind_need_rune = (int)obj[key];
    }
    if (use_schema) {
      key = "14";
    } else {
      key = "attack_rewind_count";
    }
    if (obj[key] != null) {
      __isset.attack_rewind_count = true;
      // The last key is "14" or "attack_rewind_count"; keys beyond those listed are never
      // examined.
      Attack_rewind_count = (int)obj[key];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker and dispatches by ID. Fields may arrive in any order, and a
  /// field absent from the stream keeps whatever value and flag it had before.
  /// </summary>
  public void Read (TProtocol iprot) {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Stop ends the struct; ReadFieldEnd is not called for it, and ReadStructEnd follows the
      // loop.
      if (field.Type == TType.Stop)
        break;
      switch (field.ID)
      {
      case 1:
        if (field.Type == TType.Struct) {
          World_boss = new MsgWorldBoss();
          World_boss.Read(iprot);
        } else {
          TProtocolUtil.Skip(iprot, field.Type);
        }
        break;
        case 2:
          // Each case checks the wire type first. A mismatch, for example ID 2 arriving as I32
          // instead of Bool, is skipped whole, so the reader stays aligned with the next field
          // header.
          if (field.Type == TType.Bool) {
            Has_reward = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              // A new list replaces any earlier one, and its length comes from the count in the
              // list header; each element is a nested struct read through MsgReward's own protocol
              // Read.
              Rewards = new List<MsgReward>();
              TList _list12 = iprot.ReadListBegin();
              for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
              {
                MsgReward _elem14;
                _elem14 = new MsgReward();
                _elem14 = new MsgReward();
                _elem14.Read(iprot);
                Rewards.Add(_elem14);
              }
              // ReadListEnd closes the list here; the field itself is closed after the switch.
              iprot.ReadListEnd();
            }
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              Damage_rewards = new List<MsgReward>();
              TList _list15 = iprot.ReadListBegin();
              for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
              {
                MsgReward _elem17;
                _elem17 = new MsgReward();
                _elem17 = new MsgReward();
                _elem17.Read(iprot);
                Damage_rewards.Add(_elem17);
              }
              iprot.ReadListEnd();
            }
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              Count_rewards = new List<MsgReward>();
              TList _list18 = iprot.ReadListBegin();
              for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
              {
                MsgReward _elem20;
                _elem20 = new MsgReward();
                _elem20 = new MsgReward();
                _elem20.Read(iprot);
                Count_rewards.Add(_elem20);
              }
              iprot.ReadListEnd();
            }
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            // IDs 7 to 14 all expect I32 and assign through the setters, which raise the flags.
            Damage_rank = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Count_rank = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Prev_boss_summon_ago = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Prev_boss_headcount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Cool_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Cool_time_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Attack_rewind_need_rune = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            Attack_rewind_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped by type, so a stream carrying extra fields still reads.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Closes each non-Stop field after its case has consumed or skipped the value.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes IDs 1 to 14 in order, then the Stop marker that the protocol Read loop waits for. A
  /// field is written only when its flag is set, and the reference fields also need a non-null
  /// value.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgWorldbossInfoResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused; each block overwrites Name, Type and ID before WriteFieldBegin.
    TField field = new TField();
    if (World_boss != null && __isset.world_boss) {
      field.Name = "world_boss";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      World_boss.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // There is no null check because a bool cannot be null, so the flag alone decides.
    if (__isset.has_reward) {
      field.Name = "has_reward";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_reward);
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The list header gives the element type Struct and the count; for example, two rewards
        // produce a header with count 2 followed by two nested struct writes.
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgReward _iter21 in Rewards)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Damage_rewards != null && __isset.damage_rewards) {
      field.Name = "damage_rewards";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Damage_rewards.Count));
        foreach (MsgReward _iter22 in Damage_rewards)
        {
          _iter22.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Count_rewards != null && __isset.count_rewards) {
      field.Name = "count_rewards";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Count_rewards.Count));
        foreach (MsgReward _iter23 in Count_rewards)
        {
          _iter23.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // From here on each int field is written whenever it is flagged, so an explicit 0 is sent,
    // while an unassigned field is left out and the reader keeps its own value.
    if (__isset.damage_rank) {
      field.Name = "damage_rank";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Damage_rank);
      oprot.WriteFieldEnd();
    }
    if (__isset.count_rank) {
      field.Name = "count_rank";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Count_rank);
      oprot.WriteFieldEnd();
    }
    if (__isset.prev_boss_summon_ago) {
      field.Name = "prev_boss_summon_ago";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Prev_boss_summon_ago);
      oprot.WriteFieldEnd();
    }
    if (__isset.prev_boss_headcount) {
      field.Name = "prev_boss_headcount";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Prev_boss_headcount);
      oprot.WriteFieldEnd();
    }
    if (__isset.cool_time) {
      field.Name = "cool_time";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Cool_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.cool_time_max) {
      field.Name = "cool_time_max";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Cool_time_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.attack_rewind_need_rune) {
      field.Name = "attack_rewind_need_rune";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attack_rewind_need_rune);
      oprot.WriteFieldEnd();
    }
    if (__isset.attack_rewind_count) {
      field.Name = "attack_rewind_count";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attack_rewind_count);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is required, because the reading loop only ends when it meets Stop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all fourteen fields in ID order; nested objects use their own ToString or
  /// "&lt;null&gt;".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgWorldbossInfoResponse(");
    __sb.Append("World_boss: ");
    __sb.Append(World_boss== null ? "<null>" : World_boss.ToString());
    __sb.Append(",Has_reward: ");
    // Has_reward and the int fields print their current values, which are the defaults when they
    // were never set.
    __sb.Append(Has_reward);
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Rewards: ");
    // List<T>.ToString yields the list's type name, so the three reward lists appear by type
    // rather than by contents, and a null list appends nothing.
    __sb.Append(Rewards);
    __sb.Append(",Damage_rewards: ");
    __sb.Append(Damage_rewards);
    __sb.Append(",Count_rewards: ");
    __sb.Append(Count_rewards);
    __sb.Append(",Damage_rank: ");
    __sb.Append(Damage_rank);
    __sb.Append(",Count_rank: ");
    __sb.Append(Count_rank);
    __sb.Append(",Prev_boss_summon_ago: ");
    __sb.Append(Prev_boss_summon_ago);
    __sb.Append(",Prev_boss_headcount: ");
    __sb.Append(Prev_boss_headcount);
    __sb.Append(",Cool_time: ");
    __sb.Append(Cool_time);
    __sb.Append(",Cool_time_max: ");
    __sb.Append(Cool_time_max);
    __sb.Append(",Attack_rewind_need_rune: ");
    __sb.Append(Attack_rewind_need_rune);
    __sb.Append(",Attack_rewind_count: ");
    __sb.Append(Attack_rewind_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
