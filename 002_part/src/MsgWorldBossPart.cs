/*
 * Holds an int, two lists of MsgReward, a list of MsgHero and a string, each optional and tracked
 * in __isset by its setter. JSON reading looks up each key by numeric ID or snake_case name,
 * depending on use_schema. It rebuilds every present list element by element through the element
 * type's own Read. Protocol reading does the same, driven by the list headers. Write emits fields
 * 1 to 5 in ascending order. It skips any field whose flag is clear and, for reference types, any
 * field whose value is null.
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
public class MsgWorldBossPart : TBase
{
  /// <summary>
  /// Defaults to 0. Only __isset.all_out_factor distinguishes a stored 0 from a value that was
  /// never assigned.
  /// </summary>
  private int _all_out_factor;
  /// <summary>
  /// The attack and clear reward lists share an element type but are separate fields, 2 and 3. Each
  /// is read and written on its own.
  /// </summary>
  private List<MsgReward> _attack_rewards;
  private List<MsgReward> _clear_rewards;
  private List<MsgHero> _heroes;
  private string _part_id;

  public MsgWorldBossPart() {
  }

  public int All_out_factor
  {
    get
    {
      return _all_out_factor;
    }
    set
    {
      __isset.all_out_factor = true;
      this._all_out_factor = value;
    }
  }

  public List<MsgReward> Attack_rewards
  {
    get
    {
      return _attack_rewards;
    }
    set
    {
      __isset.attack_rewards = true;
      this._attack_rewards = value;
    }
  }

  public List<MsgReward> Clear_rewards
  {
    get
    {
      return _clear_rewards;
    }
    set
    {
      __isset.clear_rewards = true;
      this._clear_rewards = value;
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

  public string Part_id
  {
    get
    {
      return _part_id;
    }
    set
    {
      __isset.part_id = true;
      this._part_id = value;
    }
  }

  /// <summary>
  /// These flags are public and are never cleared by either Read. A reused instance keeps earlier
  /// values and flags for any field the new input lacks.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool all_out_factor;
    public bool attack_rewards;
    public bool clear_rewards;
    public bool heroes;
    public bool part_id;
  }

  /// <summary>
  /// With use_schema the keys are "1" to "5" in field ID order; otherwise they are the snake_case
  /// names. A null lookup leaves that field and its flag untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_all_out_factor = null;
    if (use_schema) {
      key_all_out_factor = "1";
    }else {
      key_all_out_factor = "all_out_factor";
    }
    if (_value[key_all_out_factor] != null) {
      this.__isset.all_out_factor = true;
      All_out_factor = (int)_value[key_all_out_factor];
    }
    string key_attack_rewards = null;
    if (use_schema) {
      key_attack_rewards = "2";
    }else {
      key_attack_rewards = "attack_rewards";
    }
    if (_value[key_attack_rewards] != null) {
      this.__isset.attack_rewards = true;
      // A present key replaces any earlier list with a new one, so rewards from separate reads
      // never accumulate.
      Attack_rewards = new List<MsgReward>();
      JsonData _list1 = _value[key_attack_rewards];
      // An empty JSON array produces an empty, non-null list. Write later sends it as a
      // zero-length list rather than leaving it out.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgReward _elem3;
        _elem3 = new MsgReward();
        // Each reward is read with the same use_schema, so its nested keys follow this object's
        // naming style.
        _elem3.Read(_list1[_i2], use_schema);
        Attack_rewards.Add(_elem3);
      }
    }
    string key_clear_rewards = null;
    if (use_schema) {
      key_clear_rewards = "3";
    }else {
      key_clear_rewards = "clear_rewards";
    }
    if (_value[key_clear_rewards] != null) {
      this.__isset.clear_rewards = true;
      Clear_rewards = new List<MsgReward>();
      JsonData _list4 = _value[key_clear_rewards];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgReward _elem6;
        _elem6 = new MsgReward();
        _elem6.Read(_list4[_i5], use_schema);
        Clear_rewards.Add(_elem6);
      }
    }
    string key_heroes = null;
    if (use_schema) {
      key_heroes = "4";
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
        // Each hero is built fresh and filled from its own array entry in the same key style.
        _elem9.Read(_list7[_i8], use_schema);
        Heroes.Add(_elem9);
      }
    }
    string key_part_id = null;
    if (use_schema) {
      key_part_id = "5";
    }else {
      key_part_id = "part_id";
    }
    if (_value[key_part_id] != null) {
      this.__isset.part_id = true;
      Part_id = (string)_value[key_part_id];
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
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            All_out_factor = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Field 2 must be a list. The Count in the header decides how many MsgReward structs are
          // read before ReadListEnd.
          if (field.Type == TType.List) {
            {
              Attack_rewards = new List<MsgReward>();
              TList _list10 = iprot.ReadListBegin();
              // For example, a header with Count 2 reads two rewards in wire order and appends
              // them to the new list.
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgReward _elem12;
                _elem12 = new MsgReward();
                _elem12.Read(iprot);
                Attack_rewards.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            // If field 2 arrives with a non-list type, it is skipped whole, and Attack_rewards and
            // its flag stay as they were.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Clear_rewards = new List<MsgReward>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgReward _elem15;
                _elem15 = new MsgReward();
                _elem15.Read(iprot);
                Clear_rewards.Add(_elem15);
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
        case 5:
          if (field.Type == TType.String) {
            Part_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped so the reader stays aligned with the stream.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgWorldBossPart");
    oprot.WriteStructBegin(struc);
    // One TField object is reused for every header and is overwritten before each WriteFieldBegin.
    TField field = new TField();
    if (__isset.all_out_factor) {
      field.Name = "all_out_factor";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(All_out_factor);
      oprot.WriteFieldEnd();
    }
    // A list is written only when it is flagged and non-null. Every element must be non-null,
    // because Write is called on each one.
    if (Attack_rewards != null && __isset.attack_rewards) {
      field.Name = "attack_rewards";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // For example, two rewards produce a header carrying Struct and 2, followed by each
        // reward's own Write in list order.
        oprot.WriteListBegin(new TList(TType.Struct, Attack_rewards.Count));
        foreach (MsgReward _iter19 in Attack_rewards)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Clear_rewards != null && __isset.clear_rewards) {
      field.Name = "clear_rewards";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Clear_rewards.Count));
        foreach (MsgReward _iter20 in Clear_rewards)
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
      field.ID = 4;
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
    if (Part_id != null && __isset.part_id) {
      field.Name = "part_id";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Part_id);
      oprot.WriteFieldEnd();
    }
    // The Stop marker closes the struct, and the Read loop depends on it to exit.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgWorldBossPart(");
    __sb.Append("All_out_factor: ");
    __sb.Append(All_out_factor);
    __sb.Append(",Attack_rewards: ");
    // Appending a List shows its type name rather than its elements, so reward and hero contents
    // are not listed here.
    __sb.Append(Attack_rewards);
    __sb.Append(",Clear_rewards: ");
    __sb.Append(Clear_rewards);
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Part_id: ");
    __sb.Append(Part_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
