/*
 * Bundles the search, hero, task and lord_simple structures of one response and moves them between
 * objects and two wire forms. Read(JsonData, bool) and Read(TProtocol) each create a new nested
 * object for every field present. They then delegate to that object's own Read with the same
 * input. Write delegates to each nested Write inside that field's header. Field IDs 1 to 4 fix the
 * Thrift layout and also the numeric JSON keys used when use_schema is true. The __isset flags,
 * raised by every setter, decide together with a null check which fields Write emits.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgHeroSearchResponse : TBase
{
  private MsgSearch _search;
  private MsgHero _hero;
  private MsgTask _task;
  private MsgLord _lord_simple;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool search;
    public bool hero;
    public bool task;
    public bool lord_simple;
  }

  public MsgHeroSearchResponse()
  {
  }

  public MsgSearch Search
  {
    get
    {
      return _search;
    }
    set
    {
      __isset.search = true;
      this._search = value;
    }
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

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    // Each block below follows one pattern: pick the numeric or the named key, and if that entry
    // is present, build and fill a new nested object. For example, with use_schema false,
    // {"task":{...}} fills only Task and raises only __isset.task.
    string _v_f_i_e_l_d = null;
    if (use_schema)
      _v_f_i_e_l_d = "1";
    else
      _v_f_i_e_l_d = "search";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.search = true;
      this.Search = new MsgSearch();
      // use_schema is passed down so nested objects read their own keys in the same style.
      this.Search.Read (_v_a_l_u_e[_v_f_i_e_l_d], use_schema);
    }
    if (use_schema)
      _v_f_i_e_l_d = "2";
    else
      _v_f_i_e_l_d = "hero";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.hero = true;
      this.Hero = new MsgHero();
      this.Hero.Read (_v_a_l_u_e[_v_f_i_e_l_d], use_schema);
    }
    if (use_schema)
      _v_f_i_e_l_d = "3";
    else
      _v_f_i_e_l_d = "task";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.task = true;
      this.Task = new MsgTask();
      this.Task.Read (_v_a_l_u_e[_v_f_i_e_l_d], use_schema);
    }
    if (use_schema)
      _v_f_i_e_l_d = "4";
    else
      _v_f_i_e_l_d = "lord_simple";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.lord_simple = true;
      this.Lord_simple = new MsgLord();
      this.Lord_simple.Read (_v_a_l_u_e[_v_f_i_e_l_d], use_schema);
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // Fields are dispatched by ID, not by name, so their order on the wire does not matter.
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            this.Search = new MsgSearch();
            this.Search.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            this.Hero = new MsgHero();
            this.Hero.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            this.Task = new MsgTask();
            this.Task.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            this.Lord_simple = new MsgLord();
            // A present field 4 replaces Lord_simple with a new object, even if one was assigned
            // before the read.
            this.Lord_simple.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroSearchResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused. Each block overwrites its name, type and ID before WriteFieldBegin, so
    // those three assignments must stay together.
    TField field = new TField();
    if (Search != null && __isset.search) {
      field.Name = "search";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Search.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Task != null && __isset.task) {
      field.Name = "task";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Task.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the read loop on the receiving side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroSearchResponse(");
    __sb.Append("Search: ");
    __sb.Append(Search == null ? "<null>" : Search.ToString());
    __sb.Append(",Hero: ");
    __sb.Append(Hero == null ? "<null>" : Hero.ToString());
    __sb.Append(",Task: ");
    __sb.Append(Task == null ? "<null>" : Task.ToString());
    __sb.Append(",Lord_simple: ");
    // Lord_simple is appended as an object, so a null value adds nothing, whereas the other fields
    // print "<null>".
    __sb.Append(Lord_simple);
    __sb.Append(")");
    return __sb.ToString();
  }

}
