/*
 * Bundles four nested messages, a hero, a lord, a research entry and a task, and reads or writes
 * each by handing it to that type's own Read or Write. Each reader allocates a fresh nested object
 * whenever its field is present, so a nested instance is replaced, never merged with the previous
 * one. Setters raise __isset flags, and Write sends a nested message only if it is both flagged
 * and non-null.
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
public class MsgResearchExecResponse : TBase
{
  private MsgHero _hero;
  private MsgLord _lord_simple;
  private MsgResearch _research;
  private MsgTask _task;

  public MsgResearchExecResponse() {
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

  public MsgResearch Research
  {
    get
    {
      return _research;
    }
    set
    {
      __isset.research = true;
      this._research = value;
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero;
    public bool lord_simple;
    public bool research;
    public bool task;
  }

  /// <summary>
  /// Uses keys "1" to "4" under use_schema and the field names otherwise; the same use_schema value
  /// is passed down, so nested messages read with the same key style as this one.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero = null;
    if (use_schema) {
      key_hero = "1";
    }else {
      key_hero = "hero";
    }
    if (_value[key_hero] != null) {
      this.__isset.hero = true;
      // A new MsgHero replaces any earlier one before the nested reader fills it from the
      // sub-object.
      Hero = new MsgHero();
      Hero.Read(_value[key_hero], use_schema);
    }
    string key_lord_simple = null;
    if (use_schema) {
      key_lord_simple = "2";
    }else {
      key_lord_simple = "lord_simple";
    }
    if (_value[key_lord_simple] != null) {
      this.__isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read(_value[key_lord_simple], use_schema);
    }
    string key_research = null;
    if (use_schema) {
      key_research = "3";
    }else {
      key_research = "research";
    }
    if (_value[key_research] != null) {
      this.__isset.research = true;
      Research = new MsgResearch();
      Research.Read(_value[key_research], use_schema);
    }
    string key_task = null;
    if (use_schema) {
      key_task = "4";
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
      // Each struct field is parsed by the nested type's own Read, which consumes up to that
      // struct's own Stop marker; a field with any other wire type is skipped.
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
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Research = new MsgResearch();
            Research.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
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
    TStruct struc = new TStruct("MsgResearchExecResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The nested Write opens and closes its own struct, so this level only brackets it with
      // field begin and end.
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Research != null && __isset.research) {
      field.Name = "research";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Research.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Task != null && __isset.task) {
      field.Name = "task";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Task.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested messages appear through their own ToString; a null one adds nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgResearchExecResponse(");
    __sb.Append("Hero: ");
    __sb.Append(Hero);
    __sb.Append(",Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Research: ");
    __sb.Append(Research);
    __sb.Append(",Task: ");
    __sb.Append(Task);
    __sb.Append(")");
    return __sb.ToString();
  }

}
