/*
 * Defines four arena message types that are converted to and from both a Thrift protocol stream
 * and a LitJson tree. Each property setter raises a matching flag in `__isset`. `Write` emits a
 * field only when its value is non-null and its flag is set, so unassigned fields are left out of
 * the output. `Read(TProtocol)` loops over incoming fields until a Stop marker, dispatching on
 * field ID and skipping unknown IDs or unexpected wire types. `Read(JsonData, bool)` finds each
 * field either by its numeric ID string or by its field name, and passes the same mode down to
 * nested `MsgLord`, `MsgBattleReport`, `MsgHero`, `MsgScene` and `MsgArena` values through their
 * own `Read` and `Write` methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Request with two fields: field 1 is a list of hero id strings and field 2 is a list of 32-bit
/// slot ids.
/// </summary>
[Serializable]
public class MsgArenaBattleRequest : TBase
{
  /// <summary>
  /// Backing fields stay private so that assignments go through the properties, which set the
  /// `__isset` flags; a value stored here without its flag would never be written by `Write`.
  /// </summary>
  private List<string> _hero_ids;
  private List<int> _slot_ids;

  public MsgArenaBattleRequest() {
  }

  public List<string> Hero_ids
  {
    get
    {
      return _hero_ids;
    }
    set
    {
      // The flag is set even when `value` is null; `Write` still skips a null list because it
      // checks both the value and the flag.
      __isset.hero_ids = true;
      this._hero_ids = value;
    }
  }

  public List<int> Slot_ids
  {
    get
    {
      return _slot_ids;
    }
    set
    {
      __isset.slot_ids = true;
      this._slot_ids = value;
    }
  }


  /// <summary>
  /// Per-field presence flags. A new instance starts with every flag false, since the struct's
  /// `bool` fields default to false. Each flag becomes true through a setter or a successful read.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_ids;
    public bool slot_ids;
  }


  /// <summary>
  /// Fills the fields from JSON. When `use_schema` is true the keys are the field IDs "1" and "2";
  /// otherwise they are "hero_ids" and "slot_ids". A key whose lookup is null leaves both the field
  /// and its flag untouched. A present key replaces the list with a new one in element order.
  /// Example: `{"hero_ids":["a","b"]}` read with `use_schema` false gives Hero_ids [a, b] and
  /// leaves Slot_ids unchanged.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _key = null;
    if(use_schema) _key = "1"; 
    else _key = "hero_ids";

    if(_v_a_l_u_e[_key] != null)
    {
      __isset.hero_ids = true;
      this._hero_ids = new List<string>();
      JsonData _list = _v_a_l_u_e[_key];
      for(int i = 0; i < _list.Count; i++){
          // The explicit cast uses LitJson's conversion to string, so each element is expected to
          // hold a JSON string.
          this._hero_ids.Add( (string)_list[i]);
      }
    }

    if(use_schema) _key = "2"; 
    else _key = "slot_ids";

    if(_v_a_l_u_e[_key] != null)
    {
      __isset.slot_ids = true;
      this._slot_ids = new List<int>();
      JsonData _list = _v_a_l_u_e[_key];
      for(int i = 0; i < _list.Count; i++){
          // Each element is converted through LitJson's explicit int conversion, so the slot list
          // is expected to contain JSON integers.
          this._slot_ids.Add( (int)_list[i]);
      }
    }
  }

  /// <summary>
  /// Thrift read. Fields may arrive in any order and are matched by ID. Field 1 must arrive with
  /// list type and field 2 with list type. A field with an unknown ID or a mismatched type is
  /// skipped whole, which keeps the stream aligned for the next field header.
  /// </summary>
  public void Read(TProtocol iprot)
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
              if (field.Type == TType.List) {
                {
                  // Assigning through the property sets the presence flag before any element is
                  // read. The element count comes from the list header returned by
                  // `ReadListBegin`.
                  Hero_ids = new List<string>();
                  TList _list26 = iprot.ReadListBegin();
                  for( int _i27 = 0; _i27 < _list26.Count; ++_i27)
                  {
                    string _elem28 = null;
                    _elem28 = iprot.ReadString();
                    Hero_ids.Add(_elem28);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                // `Skip` consumes the entire value of the reported type, including nested content.
                // Without it the next `ReadFieldBegin` would start in the middle of that value.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.List) {
                {
                  Slot_ids = new List<int>();
                  TList _list29 = iprot.ReadListBegin();
                  for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
                  {
                    int _elem31 = 0;
                    _elem31 = iprot.ReadI32();
                    Slot_ids.Add(_elem31);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown field IDs are consumed and dropped, so a payload that carries extra fields
            // can still be read.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // `ReadFieldEnd` runs after every field, including skipped ones, so that each
          // `ReadFieldBegin` has a matching end call.
          iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
  }

  /// <summary>
  /// Serializes fields in ID order, reusing one `TField` descriptor for each field. The closing
  /// `WriteFieldStop` is what ends the reader's loop in `Read(TProtocol)`. Example: Hero_ids set to
  /// an empty list produces field 1 with a list header of count 0 and no elements, while an unset
  /// Slot_ids produces nothing.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgArenaBattleRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header records the element type and count; the reader relies on that count to
        // know how many strings follow.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter32 in Hero_ids)
        {
          oprot.WriteString(_iter32);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The elements are written as I32, matching the `ReadI32` calls on the read side.
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter33 in Slot_ids)
        {
          oprot.WriteI32(_iter33);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// `StringBuilder.Append(object)` calls the list's `ToString`, which for `List&lt;T&gt;` yields
  /// the type name rather than the elements. A null list appends nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgArenaBattleRequest(");
    __sb.Append("Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response with field IDs 1 to 5: a `MsgLord` struct, a report id string, a `MsgBattleReport`
/// struct, a list of `MsgHero` structs and a `MsgScene` struct.
/// </summary>
[Serializable]
public class MsgArenaBattleResponse : TBase
{
  private MsgLord _lord_simple;
  private string _report_id;
  private MsgBattleReport _report;
  private List<MsgHero> _heroes;
  private MsgScene _scene;

  public MsgArenaBattleResponse() {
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

  public string Report_id
  {
    get
    {
      return _report_id;
    }
    set
    {
      __isset.report_id = true;
      this._report_id = value;
    }
  }

  public MsgBattleReport Report
  {
    get
    {
      return _report;
    }
    set
    {
      __isset.report = true;
      this._report = value;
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

  public MsgScene Scene
  {
    get
    {
      return _scene;
    }
    set
    {
      __isset.scene = true;
      this._scene = value;
    }
  }


  /// <summary>
  /// Presence flags for the five fields; they are checked together with a null test in `Write`.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool report_id;
    public bool report;
    public bool heroes;
    public bool scene;
  }


  /// <summary>
  /// Same key scheme as the request: the numeric strings "1" to "5" or the field names. Nested
  /// structs are created fresh and read with the same `use_schema` value, so their keys follow the
  /// same naming mode.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _key = null;
    if(use_schema) _key = "1"; 
    else _key = "lord_simple";

    if(_v_a_l_u_e[_key] != null)
    {
      __isset.lord_simple = true;
      this._lord_simple = new MsgLord();
      this._lord_simple.Read(_v_a_l_u_e[_key], use_schema);
    }

    if(use_schema) _key = "2"; 
    else _key = "report_id";

    if(_v_a_l_u_e[_key] != null)
    {
      __isset.report_id = true;
      // The string cast relies on the JSON value being a string.
      this._report_id = (string)(_v_a_l_u_e[_key]);
    }

    if(use_schema) _key = "3"; 
    else _key = "report";

    if(_v_a_l_u_e[_key] != null)
    {
      __isset.report = true;
      this._report = new MsgBattleReport();
      this._report.Read(_v_a_l_u_e[_key], use_schema);
    }

    if(use_schema) _key = "4"; 
    else _key = "heroes";

    if(_v_a_l_u_e[_key] != null)
    {
      __isset.heroes = true;
      // The hero list is rebuilt from scratch, with one new `MsgHero` per JSON element, each
      // filled by its own `Read` in array order.
      this._heroes = new List<MsgHero>();
      JsonData _list = _v_a_l_u_e[_key];
      for(int i = 0; i < _list.Count; i++){
          MsgHero tmp = new MsgHero();
          tmp.Read( _list[i], use_schema);
          this._heroes.Add(tmp);
      }
    }

    if(use_schema) _key = "5"; 
    else _key = "scene";

    if(_v_a_l_u_e[_key] != null)
    {
      __isset.scene = true;
      this._scene = new MsgScene();
      this._scene.Read(_v_a_l_u_e[_key], use_schema);
    }
  }

  /// <summary>
  /// Thrift read for the response. Fields 1, 3 and 5 expect struct type, field 2 string and field 4
  /// list. Any mismatch or unknown ID is skipped.
  /// </summary>
  public void Read(TProtocol iprot)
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
              if (field.Type == TType.Struct) {
                {
                  // The nested struct reads its own fields up to its own Stop marker, after which
                  // this loop resumes with the next field of the response.
                  Lord_simple = new MsgLord();
                  Lord_simple.Read(iprot);
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                {
                  Report_id = iprot.ReadString();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                {
                  Report = new MsgBattleReport();
                  Report.Read(iprot);
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.List) {
                {
                  Heroes = new List<MsgHero>();
                  TList _list38 = iprot.ReadListBegin();
                  for( int _i39 = 0; _i39 < _list38.Count; ++_i39)
                  {
                    // Each element is read directly from the stream and appended in order, up to
                    // the count given in the list header.
                    MsgHero _elem40 = new MsgHero();
                    _elem40 = new MsgHero();
                    _elem40.Read(iprot);
                    Heroes.Add(_elem40);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                {
                  Scene = new MsgScene();
                  Scene.Read(iprot);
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
  /// Writes the fields in ID order 1 to 5. Each nested struct writes its own begin, fields, Stop
  /// and end inside this field's begin/end pair.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgArenaBattleResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
      oprot.WriteFieldEnd();
    }
    if (Report != null && __isset.report) {
      field.Name = "report";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares Struct elements with the count; each hero then serializes
        // itself in list order.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter41 in Heroes)
        {
          _iter41.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// `Report` and `Scene` print "&lt;null&gt;" when missing. `Lord_simple` and `Heroes` are
  /// appended directly, so a null value appends nothing and a non-null value uses its own
  /// `ToString`.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgArenaBattleResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Report: ");
    __sb.Append(Report == null ? "<null>" : Report.ToString());
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Scene: ");
    __sb.Append(Scene == null ? "<null>" : Scene.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response carrying a `MsgArena` struct as field 1 and a `MsgLord` struct as field 2.
/// </summary>
[Serializable]
public class MsgArenaBuyResponse : TBase
{
  private MsgArena _arena;
  private MsgLord _lord;

  public MsgArenaBuyResponse() {
  }

  public MsgArena Arena
  {
    get
    {
      return _arena;
    }
    set
    {
      __isset.arena = true;
      this._arena = value;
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


  /// <summary>
  /// Presence flags for the two struct fields.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool arena;
    public bool lord;
  }


  /// <summary>
  /// Reads keys "1" and "2", or "arena" and "lord", depending on `use_schema`. Absent keys leave
  /// the current values and flags as they were.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _key = null;
    if(use_schema) _key = "1"; 
    else _key = "arena";

    if(_v_a_l_u_e[_key] != null)
    {
      __isset.arena = true;
      this._arena = new MsgArena();
      this._arena.Read(_v_a_l_u_e[_key], use_schema);
    }

    if(use_schema) _key = "2"; 
    else _key = "lord";

    if(_v_a_l_u_e[_key] != null)
    {
      __isset.lord = true;
      this._lord = new MsgLord();
      this._lord.Read(_v_a_l_u_e[_key], use_schema);
    }
  }

  /// <summary>
  /// Both fields expect struct type; anything else, and every unknown ID, is skipped.
  /// </summary>
  public void Read(TProtocol iprot)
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
              if (field.Type == TType.Struct) {
                {
                  Arena = new MsgArena();
                  Arena.Read(iprot);
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                {
                  Lord = new MsgLord();
                  Lord.Read(iprot);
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
  /// Field 1 is written before field 2, and each nested struct is framed by its own field begin and
  /// end calls.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgArenaBuyResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Arena != null && __isset.arena) {
      field.Name = "arena";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Arena.Write(oprot);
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Both nested values print "&lt;null&gt;" when missing; otherwise their own `ToString` text is
  /// inserted.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgArenaBuyResponse(");
    __sb.Append("Arena: ");
    __sb.Append(Arena == null ? "<null>" : Arena.ToString());
    __sb.Append(",Lord: ");
    __sb.Append(Lord == null ? "<null>" : Lord.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response with a `MsgArena` struct as field 1, a `MsgLord` struct as field 2 and a reward league
/// id string as field 3.
/// </summary>
[Serializable]
public class MsgArenaIndexResponse : TBase
{
  private MsgArena _arena;
  private MsgLord _lord;
  private string _reward_league_id;

  public MsgArenaIndexResponse() {
  }

  public MsgArena Arena
  {
    get
    {
      return _arena;
    }
    set
    {
      __isset.arena = true;
      this._arena = value;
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

  public string Reward_league_id
  {
    get
    {
      return _reward_league_id;
    }
    set
    {
      __isset.reward_league_id = true;
      this._reward_league_id = value;
    }
  }


  /// <summary>
  /// Presence flags for the three fields, checked together with a null test in `Write`.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool arena;
    public bool lord;
    public bool reward_league_id;
  }


  /// <summary>
  /// Uses the same key scheme as the other messages: "1" to "3", or the field names. Nested structs
  /// are read with the same `use_schema` value.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _key = null;
    if(use_schema) _key = "1"; 
    else _key = "arena";

    if(_v_a_l_u_e[_key] != null)
    {
      __isset.arena = true;
      this._arena = new MsgArena();
      this._arena.Read(_v_a_l_u_e[_key], use_schema);
    }

    if(use_schema) _key = "2"; 
    else _key = "lord";

    if(_v_a_l_u_e[_key] != null)
    {
      __isset.lord = true;
      this._lord = new MsgLord();
      this._lord.Read(_v_a_l_u_e[_key], use_schema);
    }

    if(use_schema) _key = "3"; 
    else _key = "reward_league_id";

    if(_v_a_l_u_e[_key] != null)
    {
      __isset.reward_league_id = true;
      // The string cast relies on the JSON value under this key being a string.
      this._reward_league_id = (string)(_v_a_l_u_e[_key]);
    }
  }

  /// <summary>
  /// Fields 1 and 2 expect struct type and field 3 expects string type; other types and unknown IDs
  /// are skipped.
  /// </summary>
  public void Read(TProtocol iprot)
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
              if (field.Type == TType.Struct) {
                {
                  Arena = new MsgArena();
                  Arena.Read(iprot);
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                {
                  Lord = new MsgLord();
                  Lord.Read(iprot);
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                {
                  Reward_league_id = iprot.ReadString();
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
  /// Writes only the fields that are both set and non-null, in ID order, and then the Stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgArenaIndexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Arena != null && __isset.arena) {
      field.Name = "arena";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Arena.Write(oprot);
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
    // A null `Reward_league_id` is left out even when its flag is set, for example after the
    // property was assigned null.
    if (Reward_league_id != null && __isset.reward_league_id) {
      field.Name = "reward_league_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Reward_league_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// The two nested structs print "&lt;null&gt;" when missing; the string is appended as is, so a
  /// null string appends nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgArenaIndexResponse(");
    __sb.Append("Arena: ");
    __sb.Append(Arena == null ? "<null>" : Arena.ToString());
    __sb.Append(",Lord: ");
    __sb.Append(Lord == null ? "<null>" : Lord.ToString());
    __sb.Append(",Reward_league_id: ");
    __sb.Append(Reward_league_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
