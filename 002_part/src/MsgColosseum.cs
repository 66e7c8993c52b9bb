/*
 * Holds the colosseum state message and converts it to and from two encodings: a LitJson tree
 * keyed either by field name or by the numeric field ID as text, and the Thrift format through a
 * TProtocol. Each of the eleven fields has a flag in __isset that records whether it was ever
 * assigned. The property setters and both Read methods raise these flags, and Write checks them to
 * decide which fields to emit. Nested list elements are handed to the Read and Write methods of
 * their own message types, so the whole tree is processed recursively. Clone gives a shallow copy.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgColosseum : TBase, ICloneable
{
  /// <summary>
  /// Backing fields: the JSON Read assigns them directly and raises each __isset flag itself, while
  /// the Thrift Read, Write and ToString go through the properties.
  /// </summary>
  private string _status;
  private int _need_morale;
  private List<MsgColosseumOption> _options;
  private List<MsgColosseumOpp> _opponents;
  private int _progress;
  private int _win_count;
  private int _win_count_best;
  private List<MsgHero> _opp_heroes;
  private List<int> _opp_slot_ids;
  private List<MsgColosseumBuff> _buffs;
  private string _battle_id;

  public string Status
  {
    get
    {
      return _status;
    }
    // Assigning through any setter marks the field as present, even when the value is null; for
    // string and list fields Write still leaves out a null value.
    set
    {
      __isset.status = true;
      _status = value;
    }
  }

  // 需要士气
  public int Need_morale
  {
    get
    {
      return _need_morale;
    }
    // Once flagged, this int is written by Write whatever its value. Assigning 0 therefore sends
    // an explicit 0, while a flag that is still false leaves field 2 out of the output entirely.
    set
    {
      __isset.need_morale = true;
      _need_morale = value;
    }
  }

  // 选项
  public List<MsgColosseumOption> Options
  {
    get
    {
      return _options;
    }
    set
    {
      __isset.options = true;
      _options = value;
    }
  }

  // 选中的对手
  public List<MsgColosseumOpp> Opponents
  {
    get
    {
      return _opponents;
    }
    set
    {
      __isset.opponents = true;
      _opponents = value;
    }
  }

  public int Progress
  {
    get
    {
      return _progress;
    }
    set
    {
      __isset.progress = true;
      _progress = value;
    }
  }

  // 连胜场数
  public int Win_count
  {
    get
    {
      return _win_count;
    }
    set
    {
      __isset.win_count = true;
      _win_count = value;
    }
  }

  // 最大连胜场数
  public int Win_count_best
  {
    get
    {
      return _win_count_best;
    }
    set
    {
      __isset.win_count_best = true;
      _win_count_best = value;
    }
  }

  // 对手英雄列表
  public List<MsgHero> Opp_heroes
  {
    get
    {
      return _opp_heroes;
    }
    set
    {
      __isset.opp_heroes = true;
      _opp_heroes = value;
    }
  }

  public List<int> Opp_slot_ids
  {
    get
    {
      return _opp_slot_ids;
    }
    set
    {
      __isset.opp_slot_ids = true;
      _opp_slot_ids = value;
    }
  }

  // buff 列表
  public List<MsgColosseumBuff> Buffs
  {
    get
    {
      return _buffs;
    }
    set
    {
      __isset.buffs = true;
      _buffs = value;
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
      _battle_id = value;
    }
  }


  /// <summary>
  /// Presence flags, one per field, matching Thrift field IDs 1 to 11. They are public, so one can
  /// be cleared directly to stop a field from being written without touching its value. Because
  /// Isset is a struct, Clone copies the flags along with the object.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool status;
    public bool need_morale;
    public bool options;
    public bool opponents;
    public bool progress;
    public bool win_count;
    public bool win_count_best;
    public bool opp_heroes;
    public bool opp_slot_ids;
    public bool buffs;
    public bool battle_id;
  }

  /// <summary>
  /// Fills this message from a LitJson tree, one block per field: the key is chosen, and the value
  /// is copied only when the lookup gives non-null. Fields whose lookup gives null keep both their
  /// previous value and their flag, so reading into an object that already holds data merges rather
  /// than resets.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema) {
    {
      string field_name;
      // With use_schema true the key is the Thrift field ID as text, so status is looked up under
      // "1" and battle_id under "11"; otherwise the lowercase field name is used.
      if (use_schema) {
        field_name = "1";
      } else {
        field_name = "status";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.status = true;
        _status = (string)_v_a_l_u_e[field_name];
      }
    }

    {
      string field_name;
      if (use_schema) {
        field_name = "2";
      } else {
        field_name = "need_morale";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.need_morale = true;
        // The explicit LitJson int conversion is applied as it stands, with no range or type check
        // in this method.
        _need_morale = (int)_v_a_l_u_e[field_name];
      }
    }

    {
      string field_name;
      if (use_schema) {
        field_name = "3";
      } else {
        field_name = "options";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.options = true;
        // A new list replaces any earlier one, so list fields never accumulate across reads; an
        // empty JSON array yields an empty list that is still flagged as set.
        _options = new List<MsgColosseumOption>();
        LitJson.JsonData vlistv = _v_a_l_u_e[field_name];
        for(int i = 0; i < vlistv.Count; i++)        {

          MsgColosseumOption _v_x_v;
          _v_x_v = new MsgColosseumOption();
          // Each element reads itself from its own sub-node, and use_schema is passed down so the
          // whole tree uses one key style.
          _v_x_v.Read((LitJson.JsonData)vlistv[i], use_schema);
          _options.Add(_v_x_v);        }
      }
    }

    {
      string field_name;
      if (use_schema) {
        field_name = "4";
      } else {
        field_name = "opponents";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.opponents = true;
        _opponents = new List<MsgColosseumOpp>();
        LitJson.JsonData vlistv = _v_a_l_u_e[field_name];
        for(int i = 0; i < vlistv.Count; i++)        {

          MsgColosseumOpp _v_x_v;
          _v_x_v = new MsgColosseumOpp();
          _v_x_v.Read((LitJson.JsonData)vlistv[i], use_schema);
          _opponents.Add(_v_x_v);        }
      }
    }

    {
      string field_name;
      if (use_schema) {
        field_name = "5";
      } else {
        field_name = "progress";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.progress = true;
        _progress = (int)_v_a_l_u_e[field_name];
      }
    }

    {
      string field_name;
      if (use_schema) {
        field_name = "6";
      } else {
        field_name = "win_count";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.win_count = true;
        _win_count = (int)_v_a_l_u_e[field_name];
      }
    }

    {
      string field_name;
      if (use_schema) {
        field_name = "7";
      } else {
        field_name = "win_count_best";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.win_count_best = true;
        _win_count_best = (int)_v_a_l_u_e[field_name];
      }
    }

    {
      string field_name;
      if (use_schema) {
        field_name = "8";
      } else {
        field_name = "opp_heroes";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.opp_heroes = true;
        _opp_heroes = new List<MsgHero>();
        LitJson.JsonData vlistv = _v_a_l_u_e[field_name];
        for(int i = 0; i < vlistv.Count; i++)        {

          MsgHero _v_x_v;
          _v_x_v = new MsgHero();
          _v_x_v.Read((LitJson.JsonData)vlistv[i], use_schema);
          _opp_heroes.Add(_v_x_v);        }
      }
    }

    {
      string field_name;
      if (use_schema) {
        field_name = "9";
      } else {
        field_name = "opp_slot_ids";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.opp_slot_ids = true;
        _opp_slot_ids = new List<int>();
        LitJson.JsonData vlistv = _v_a_l_u_e[field_name];
        for(int i = 0; i < vlistv.Count; i++)        {
          // Plain ints need no nested Read; each array element is converted directly.
          _opp_slot_ids.Add((int)vlistv[i]);
        }
      }
    }

    {
      string field_name;
      if (use_schema) {
        field_name = "10";
      } else {
        field_name = "buffs";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.buffs = true;
        _buffs = new List<MsgColosseumBuff>();
        LitJson.JsonData vlistv = _v_a_l_u_e[field_name];
        for(int i = 0; i < vlistv.Count; i++)        {

          MsgColosseumBuff _v_x_v;
          _v_x_v = new MsgColosseumBuff();
          _v_x_v.Read((LitJson.JsonData)vlistv[i], use_schema);
          _buffs.Add(_v_x_v);        }
      }
    }

    {
      string field_name;
      if (use_schema) {
        field_name = "11";
      } else {
        field_name = "battle_id";
      }
      if (_v_a_l_u_e[field_name] != null)
      {
        __isset.battle_id = true;
        _battle_id = (string)_v_a_l_u_e[field_name];
      }
    }

  }

  /// <summary>
  /// Reads a Thrift struct from the protocol. Fields may arrive in any order and each is matched by
  /// its ID. Assignment goes through the setters, so the __isset flags are raised. Fields absent
  /// from the stream keep their previous values and flags.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // A Stop field marks the end of the struct and is the only way out of this loop.
      if (field.Type == TType.Stop) { 
        break;
      }
      // For each known ID the wire type must match the expected one. A field with the right ID but
      // a different type is skipped rather than read, so that member is left unchanged.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Status = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Need_morale = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              // A new list replaces any earlier one before its elements are read.
              Options = new List<MsgColosseumOption>();
              TList _list86 = iprot.ReadListBegin();
              // The element count comes from the list header, and exactly that many elements are
              // consumed: a header of 3 reads three MsgColosseumOption structs, then ReadListEnd.
              for( int _i87 = 0; _i87 < _list86.Count; ++_i87)
              {
                MsgColosseumOption _elem88 = new MsgColosseumOption();
                _elem88 = new MsgColosseumOption();
                _elem88.Read(iprot);
                Options.Add(_elem88);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Opponents = new List<MsgColosseumOpp>();
              TList _list89 = iprot.ReadListBegin();
              for( int _i90 = 0; _i90 < _list89.Count; ++_i90)
              {
                MsgColosseumOpp _elem91 = new MsgColosseumOpp();
                _elem91 = new MsgColosseumOpp();
                _elem91.Read(iprot);
                Opponents.Add(_elem91);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Progress = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Win_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Win_count_best = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              Opp_heroes = new List<MsgHero>();
              TList _list92 = iprot.ReadListBegin();
              for( int _i93 = 0; _i93 < _list92.Count; ++_i93)
              {
                MsgHero _elem94 = new MsgHero();
                _elem94 = new MsgHero();
                _elem94.Read(iprot);
                Opp_heroes.Add(_elem94);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.List) {
            {
              Opp_slot_ids = new List<int>();
              TList _list95 = iprot.ReadListBegin();
              for( int _i96 = 0; _i96 < _list95.Count; ++_i96)
              {
                int _elem97 = 0;
                _elem97 = iprot.ReadI32();
                Opp_slot_ids.Add(_elem97);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.List) {
            {
              Buffs = new List<MsgColosseumBuff>();
              TList _list98 = iprot.ReadListBegin();
              for( int _i99 = 0; _i99 < _list98.Count; ++_i99)
              {
                MsgColosseumBuff _elem100 = new MsgColosseumBuff();
                _elem100 = new MsgColosseumBuff();
                _elem100.Read(iprot);
                Buffs.Add(_elem100);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            Battle_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 11 are skipped together with their whole value, so a stream carrying
        // extra fields can still be read.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Each ReadFieldEnd pairs with the ReadFieldBegin above it, and ReadStructEnd pairs with
      // ReadStructBegin, keeping the protocol in step.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes this message as a Thrift struct. Fields go out in ID order, each only when its flag is
  /// set and, for strings and lists, only when its value is also non-null. Nested structs write
  /// themselves into the same protocol.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgColosseum");
    oprot.WriteStructBegin(struc);
    // One TField instance is refilled with name, type and ID before each WriteFieldBegin.
    TField field = new TField();
    if (Status != null && __isset.status) {
      field.Name = "status";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status);
      oprot.WriteFieldEnd();
    }
    // Int fields have no null check: with the flag set, the current value is written even when it
    // is 0.
    if (__isset.need_morale) {
      field.Name = "need_morale";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_morale);
      oprot.WriteFieldEnd();
    }
    if (Options != null && __isset.options) {
      field.Name = "options";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The header declares the element type and count before any element is written, so two
        // options produce a Struct list header of 2 followed by two nested structs. The list must
        // not be modified while this foreach runs.
        oprot.WriteListBegin(new TList(TType.Struct, Options.Count));
        foreach (MsgColosseumOption _iter101 in Options)
        {
          _iter101.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Opponents != null && __isset.opponents) {
      field.Name = "opponents";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Opponents.Count));
        foreach (MsgColosseumOpp _iter102 in Opponents)
        {
          _iter102.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.progress) {
      field.Name = "progress";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Progress);
      oprot.WriteFieldEnd();
    }
    if (__isset.win_count) {
      field.Name = "win_count";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Win_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.win_count_best) {
      field.Name = "win_count_best";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Win_count_best);
      oprot.WriteFieldEnd();
    }
    if (Opp_heroes != null && __isset.opp_heroes) {
      field.Name = "opp_heroes";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Opp_heroes.Count));
        foreach (MsgHero _iter103 in Opp_heroes)
        {
          _iter103.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Opp_slot_ids != null && __isset.opp_slot_ids) {
      field.Name = "opp_slot_ids";
      field.Type = TType.List;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      {
        // Slot IDs are plain I32 values, written inline without any per-element struct framing.
        oprot.WriteListBegin(new TList(TType.I32, Opp_slot_ids.Count));
        foreach (int _iter104 in Opp_slot_ids)
        {
          oprot.WriteI32(_iter104);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Buffs != null && __isset.buffs) {
      field.Name = "buffs";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Buffs.Count));
        foreach (MsgColosseumBuff _iter105 in Buffs)
        {
          _iter105.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Battle_id != null && __isset.battle_id) {
      field.Name = "battle_id";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle_id);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the reader's field loop, so it must come after the last field.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line debug string. A null string appends nothing, and list fields print the List
  /// type name from its ToString rather than the elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseum(");
    __sb.Append("Status: ");
    __sb.Append(Status);
    __sb.Append(",Need_morale: ");
    __sb.Append(Need_morale);
    __sb.Append(",Options: ");
    __sb.Append(Options);
    __sb.Append(",Opponents: ");
    __sb.Append(Opponents);
    __sb.Append(",Progress: ");
    __sb.Append(Progress);
    __sb.Append(",Win_count: ");
    __sb.Append(Win_count);
    __sb.Append(",Win_count_best: ");
    __sb.Append(Win_count_best);
    __sb.Append(",Opp_heroes: ");
    __sb.Append(Opp_heroes);
    __sb.Append(",Opp_slot_ids: ");
    __sb.Append(Opp_slot_ids);
    __sb.Append(",Buffs: ");
    __sb.Append(Buffs);
    __sb.Append(",Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone copies field values, so the clone has its own __isset flags and ints but
  /// shares the same List instances and element objects with the original.
  /// </summary>
  public object Clone() {
    return MemberwiseClone();
  }

}
