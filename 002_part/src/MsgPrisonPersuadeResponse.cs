/*
 * Carries five optional fields, numbered 1 to 5: a MsgHero, a list of MsgPrisonHistory, a MsgLord
 * stored as lord_simple, a list of MsgPrisoner and a MsgTask. It converts them to and from LitJson
 * data and Thrift protocols. Nested structs and list elements are always built as new objects that
 * read or write themselves. Each setter raises the matching __isset flag, and Write emits a field
 * only when that flag is set and the value is non-null. Input that lacks a field leaves its old
 * value in place.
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
public class MsgPrisonPersuadeResponse : TBase
{
  private MsgHero _hero;
  private List<MsgPrisonHistory> _histories;
  private MsgLord _lord_simple;
  private List<MsgPrisoner> _prisoners;
  private MsgTask _task;

  public MsgPrisonPersuadeResponse() {
  }

  public MsgHero Hero
  {
    get
    {
      return _hero;
    }
    set
    {
      __isset.hero = true;
      this._hero = value;
    }
  }

  public List<MsgPrisonHistory> Histories
  {
    get
    {
      return _histories;
    }
    set
    {
      __isset.histories = true;
      this._histories = value;
    }
  }

  public MsgLord Lord_simple
  {
    get
    {
      return _lord_simple;
    }
    set
    {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public List<MsgPrisoner> Prisoners
  {
    get
    {
      return _prisoners;
    }
    set
    {
      __isset.prisoners = true;
      this._prisoners = value;
    }
  }

  public MsgTask Task
  {
    get
    {
      return _task;
    }
    set
    {
      __isset.task = true;
      this._task = value;
    }
  }

  /// <summary>
  /// Five flags, one per field, each raised by the matching setter. Write needs both the flag and a
  /// non-null value, and Read only ever raises flags.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero;
    public bool histories;
    public bool lord_simple;
    public bool prisoners;
    public bool task;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero = null;
    // In schema mode the keys are "1" to "5" in declaration order, the same numbers as the Thrift
    // field ids, so the JSON and binary forms agree on numbering.
    if (use_schema) {
      key_hero = "1";
    }else {
      key_hero = "hero";
    }
    if (_value[key_hero] != null) {
      this.__isset.hero = true;
      Hero = new MsgHero();
      Hero.Read(_value[key_hero], use_schema);
    }
    string key_histories = null;
    if (use_schema) {
      key_histories = "2";
    }else {
      key_histories = "histories";
    }
    // A present histories entry always yields a new list. Its elements are read by index in order,
    // so an empty array leaves an empty but flagged list.
    if (_value[key_histories] != null) {
      this.__isset.histories = true;
      Histories = new List<MsgPrisonHistory>();
      JsonData _list1 = _value[key_histories];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgPrisonHistory _elem3;
        _elem3 = new MsgPrisonHistory();
        _elem3.Read(_list1[_i2], use_schema);
        Histories.Add(_elem3);
      }
    }
    string key_lord_simple = null;
    if (use_schema) {
      key_lord_simple = "3";
    }else {
      key_lord_simple = "lord_simple";
    }
    // The key is lord_simple (or "3"), but the value is read into a full MsgLord object.
    if (_value[key_lord_simple] != null) {
      this.__isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read(_value[key_lord_simple], use_schema);
    }
    string key_prisoners = null;
    if (use_schema) {
      key_prisoners = "4";
    }else {
      key_prisoners = "prisoners";
    }
    if (_value[key_prisoners] != null) {
      this.__isset.prisoners = true;
      Prisoners = new List<MsgPrisoner>();
      JsonData _list4 = _value[key_prisoners];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgPrisoner _elem6;
        _elem6 = new MsgPrisoner();
        _elem6.Read(_list4[_i5], use_schema);
        Prisoners.Add(_elem6);
      }
    }
    string key_task = null;
    if (use_schema) {
      key_task = "5";
    }else {
      key_task = "task";
    }
    if (_value[key_task] != null) {
      this.__isset.task = true;
      Task = new MsgTask();
      Task.Read(_value[key_task], use_schema);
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
      // Dispatch is by field id, and each case also checks the wire type. A field whose type does
      // not match its id is skipped rather than misread, and so are ids outside 1 to 5.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Hero = new MsgHero();
            Hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Histories = new List<MsgPrisonHistory>();
              TList _list7 = iprot.ReadListBegin();
              // The loop runs exactly the count from the list header, and each element consumes
              // its own struct, including the stop marker, before the next begins.
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgPrisonHistory _elem9;
                _elem9 = new MsgPrisonHistory();
                _elem9.Read(iprot);
                Histories.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Prisoners = new List<MsgPrisoner>();
              // Prisoners is replaced, not extended. A repeated field 4 therefore keeps only the
              // last list read.
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgPrisoner _elem12;
                _elem12 = new MsgPrisoner();
                _elem12.Read(iprot);
                Prisoners.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Task = new MsgTask();
            Task.Read(iprot);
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
    TStruct struc = new TStruct("MsgPrisonPersuadeResponse");
    oprot.WriteStructBegin(struc);
    // The shared TField is refilled for each of the five possible fields before it is passed to
    // WriteFieldBegin.
    TField field = new TField();
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Histories != null && __isset.histories) {
      field.Name = "histories";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The list header records the struct element type and the count taken now, and the loop
        // then writes exactly that many elements.
        oprot.WriteListBegin(new TList(TType.Struct, Histories.Count));
        foreach (MsgPrisonHistory _iter13 in Histories)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Prisoners != null && __isset.prisoners) {
      field.Name = "prisoners";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Prisoners.Count));
        foreach (MsgPrisoner _iter14 in Prisoners)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Task != null && __isset.task) {
      field.Name = "task";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Task.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The stop marker goes out whatever subset of the five fields was written.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPrisonPersuadeResponse(");
    __sb.Append("Hero: ");
    __sb.Append(Hero);
    __sb.Append(",Histories: ");
    // Lists print as their type name, not their contents, and null fields print nothing after
    // their label.
    __sb.Append(Histories);
    __sb.Append(",Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Prisoners: ");
    __sb.Append(Prisoners);
    __sb.Append(",Task: ");
    __sb.Append(Task);
    __sb.Append(")");
    return __sb.ToString();
  }

}
