/*
 * Gathers six optional parts and converts them between an object, a JSON tree and a Thrift stream:
 * a MsgField, a MsgLord, lists of MsgParty and MsgHero, a MsgReward and a list of MsgTask. Every
 * setter raises its own __isset flag. Write emits each part only when that flag is set and the
 * value is non-null, in field-ID order 1 to 6. Nested objects are created fresh on reading and
 * serialize their own bodies, while this class handles field headers and list framing. Reading
 * never clears parts the input leaves out.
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
public class MsgLandWormholeResponse : TBase
{
  private MsgField _field;
  private MsgLord _lord;
  private List<MsgParty> _parties;
  private List<MsgHero> _recalled_heroes;
  private MsgReward _rescue_reward;
  private List<MsgTask> _tasks;

  public MsgLandWormholeResponse() {
  }

  public MsgField Field
  {
    get
    {
      return _field;
    }
    set
    {
      __isset.field = true;
      this._field = value;
    }
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public List<MsgParty> Parties
  {
    get
    {
      return _parties;
    }
    set
    {
      __isset.parties = true;
      this._parties = value;
    }
  }

  public List<MsgHero> Recalled_heroes
  {
    get
    {
      return _recalled_heroes;
    }
    set
    {
      __isset.recalled_heroes = true;
      this._recalled_heroes = value;
    }
  }

  public MsgReward Rescue_reward
  {
    get
    {
      return _rescue_reward;
    }
    set
    {
      __isset.rescue_reward = true;
      this._rescue_reward = value;
    }
  }

  public List<MsgTask> Tasks
  {
    get
    {
      return _tasks;
    }
    set
    {
      __isset.tasks = true;
      this._tasks = value;
    }
  }

  /// <summary>
  /// The flags are public and mutable, so callers can clear one to keep a part out of Write without
  /// nulling it, or set one directly. Write still requires a non-null value as well.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool field;
    public bool lord;
    public bool parties;
    public bool recalled_heroes;
    public bool rescue_reward;
    public bool tasks;
  }

  /// <summary>
  /// Each of the six parts is looked up independently: under its field number "1" to "6" when
  /// use_schema is true, or under its snake_case name otherwise. Parts not found stay as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_field = null;
    if (use_schema) {
      key_field = "1";
    }else {
      key_field = "field";
    }
    if (_value[key_field] != null) {
      this.__isset.field = true;
      Field = new MsgField();
      Field.Read(_value[key_field], use_schema);
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "2";
    }else {
      key_lord = "lord";
    }
    // The lord part follows the same pattern as the first: a new MsgLord reads from the nested
    // JSON node with the same use_schema.
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_parties = null;
    if (use_schema) {
      key_parties = "3";
    }else {
      key_parties = "parties";
    }
    if (_value[key_parties] != null) {
      this.__isset.parties = true;
      // Parties, recalled heroes and tasks each become a new list filled in JSON array order, so
      // an array of three objects gives three elements at indexes 0 to 2.
      Parties = new List<MsgParty>();
      JsonData _list1 = _value[key_parties];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgParty _elem3;
        _elem3 = new MsgParty();
        _elem3.Read(_list1[_i2], use_schema);
        Parties.Add(_elem3);
      }
    }
    string key_recalled_heroes = null;
    if (use_schema) {
      key_recalled_heroes = "4";
    }else {
      key_recalled_heroes = "recalled_heroes";
    }
    if (_value[key_recalled_heroes] != null) {
      this.__isset.recalled_heroes = true;
      Recalled_heroes = new List<MsgHero>();
      JsonData _list4 = _value[key_recalled_heroes];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgHero _elem6;
        _elem6 = new MsgHero();
        _elem6.Read(_list4[_i5], use_schema);
        Recalled_heroes.Add(_elem6);
      }
    }
    string key_rescue_reward = null;
    if (use_schema) {
      key_rescue_reward = "5";
    }else {
      key_rescue_reward = "rescue_reward";
    }
    // Rescue_reward is a single nested object, read like Field and Lord rather than like the
    // lists.
    if (_value[key_rescue_reward] != null) {
      this.__isset.rescue_reward = true;
      Rescue_reward = new MsgReward();
      Rescue_reward.Read(_value[key_rescue_reward], use_schema);
    }
    string key_tasks = null;
    if (use_schema) {
      key_tasks = "6";
    }else {
      key_tasks = "tasks";
    }
    if (_value[key_tasks] != null) {
      this.__isset.tasks = true;
      Tasks = new List<MsgTask>();
      JsonData _list7 = _value[key_tasks];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgTask _elem9;
        _elem9 = new MsgTask();
        _elem9.Read(_list7[_i8], use_schema);
        Tasks.Add(_elem9);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Headers are read until Stop. IDs may arrive in any order, and a repeated ID overwrites the
    // earlier value, since each case assigns a fresh object or list.
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Field = new MsgField();
            Field.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // Each list case checks only that the field type is List. It then reads as many elements
          // as the header's Count, each as a struct of the expected class.
          if (field.Type == TType.List) {
            {
              Parties = new List<MsgParty>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgParty _elem12;
                _elem12 = new MsgParty();
                _elem12.Read(iprot);
                Parties.Add(_elem12);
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
              Recalled_heroes = new List<MsgHero>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgHero _elem15;
                _elem15 = new MsgHero();
                _elem15.Read(iprot);
                Recalled_heroes.Add(_elem15);
              }
              // Closing the list before ReadFieldEnd keeps the list framing and the field framing
              // nested in the right order.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // A struct under ID 5 becomes a new MsgReward; any other type there is skipped so the
        // stream stays aligned.
        case 5:
          if (field.Type == TType.Struct) {
            Rescue_reward = new MsgReward();
            Rescue_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              Tasks = new List<MsgTask>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgTask _elem18;
                _elem18 = new MsgTask();
                _elem18.Read(iprot);
                Tasks.Add(_elem18);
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandWormholeResponse");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every header. Each block overwrites Name, Type and ID before
    // WriteFieldBegin, so all three must be assigned before that call.
    TField field = new TField();
    if (Field != null && __isset.field) {
      field.Name = "field";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Field.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Parties != null && __isset.parties) {
      field.Name = "parties";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares Struct elements and the count at this moment. For example, two
        // parties give a header of two followed by two party bodies.
        oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
        foreach (MsgParty _iter19 in Parties)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Recalled_heroes != null && __isset.recalled_heroes) {
      field.Name = "recalled_heroes";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Recalled_heroes.Count));
        foreach (MsgHero _iter20 in Recalled_heroes)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Rescue_reward sits between the hero and task lists, so field IDs go out in ascending order.
    if (Rescue_reward != null && __isset.rescue_reward) {
      field.Name = "rescue_reward";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Rescue_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Tasks != null && __isset.tasks) {
      field.Name = "tasks";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Tasks.Count));
        foreach (MsgTask _iter21 in Tasks)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker is written even when no part qualifies, so an empty response is still a
    // complete struct that the matching Read accepts.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null parts append nothing after their label. The three lists print through List's own
  /// ToString, which gives the type name, not the elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandWormholeResponse(");
    __sb.Append("Field: ");
    __sb.Append(Field);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Parties: ");
    __sb.Append(Parties);
    __sb.Append(",Recalled_heroes: ");
    __sb.Append(Recalled_heroes);
    __sb.Append(",Rescue_reward: ");
    __sb.Append(Rescue_reward);
    __sb.Append(",Tasks: ");
    __sb.Append(Tasks);
    __sb.Append(")");
    return __sb.ToString();
  }

}
