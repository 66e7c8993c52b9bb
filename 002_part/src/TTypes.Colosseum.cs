/*
 * Defines the message types for colosseum requests and responses: battle completion, buffs,
 * choosing an option, and entering. Each type can be filled from LitJson data or from a Thrift
 * protocol stream, and can be written back to a Thrift stream. Every field has a public property
 * whose setter also raises a matching flag in the nested Isset struct. Both Read methods set those
 * flags for each field they find. Write then emits only fields whose flag is set and whose value
 * is non-null, or, for the int field, only whose flag is set. This lets a reader tell a field that
 * was never sent apart from one holding a default value.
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
/// Result of a finished colosseum battle. It carries the lord, the battle report and its id, the
/// hero list, the scene, the colosseum state, the clear reward and the ids of the heroes that
/// fought. These are Thrift field IDs 1 to 8, in that order.
/// </summary>
[Serializable]
public class MsgColosseumBattledoneResponse : TBase
{
  /// <summary>
  /// Backing fields. Assigning them directly, as the JSON reader does, bypasses the properties, so
  /// that reader sets the matching Isset flag itself.
  /// </summary>
  private MsgLord _lord_simple;
  private string _report_id;
  private MsgBattleReport _report;
  private List<MsgHero> _heroes;
  private MsgScene _scene;
  private MsgColosseum _colosseum;
  private MsgReward _clear_reward;
  private List<string> _fight_hero_ids;


  /// <summary>
  /// One flag per field, all false on construction. Nothing in these classes clears a flag, so once
  /// a field is set it stays marked as present.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool report_id;
    public bool report;
    public bool heroes;
    public bool scene;
    public bool colosseum;
    public bool clear_reward;
    public bool fight_hero_ids;
  }

  /// <summary>
  /// Starts with every reference field null and every flag false.
  /// </summary>
  public MsgColosseumBattledoneResponse() {
  }


  public MsgLord Lord_simple
  {
    get
    {
      return _lord_simple;
    }
    set
    {
      // The flag is raised even when value is null. Write still skips a null field because it
      // checks both the flag and the value.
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

  public MsgColosseum Colosseum
  {
    get
    {
      return _colosseum;
    }
    set
    {
      __isset.colosseum = true;
      this._colosseum = value;
    }
  }

  public MsgReward Clear_reward
  {
    get
    {
      return _clear_reward;
    }
    set
    {
      __isset.clear_reward = true;
      this._clear_reward = value;
    }
  }

  public List<string> Fight_hero_ids
  {
    get
    {
      return _fight_hero_ids;
    }
    set
    {
      __isset.fight_hero_ids = true;
      this._fight_hero_ids = value;
    }
  }

  /// <summary>
  /// Public, so callers can read or change presence flags directly. Write trusts these flags
  /// together with the null checks.
  /// </summary>
  public Isset __isset;

  /// <summary>
  /// Fills fields from parsed JSON. When use_schema is true, keys are the Thrift field IDs written
  /// as strings ("1" to "8"); otherwise they are the field names. Nested structs receive the same
  /// use_schema value, so the whole object tree must use one key style. Fields whose value is
  /// absent or null keep their current value and flag. For example, with use_schema true,
  /// {"2":"r1"} sets only Report_id to "r1" and raises report_id.
  /// </summary>
  public void Read (LitJson.JsonData _value, bool use_schema) {
    {
      string tmpKey498 = null;
      if (use_schema) {
        tmpKey498 = "1";
      } else {
        tmpKey498 = "lord_simple";
      }
      // Only a non-null value is read; a JSON null leaves the field and its flag unchanged.
      if (_value[tmpKey498] != null) {
        __isset.lord_simple = true;
        this._lord_simple = new MsgLord();
        // A fresh MsgLord is created each time, so any previous Lord_simple object is replaced
        // rather than merged into.
        this._lord_simple.Read(_value[tmpKey498], use_schema);
      }
    }
    {
      string tmpKey499 = null;
      if (use_schema) {
        tmpKey499 = "2";
      } else {
        tmpKey499 = "report_id";
      }
      if (_value[tmpKey499] != null) {
        __isset.report_id = true;
        this._report_id = (string)_value[tmpKey499];
      }
    }
    {
      string tmpKey500 = null;
      if (use_schema) {
        tmpKey500 = "3";
      } else {
        tmpKey500 = "report";
      }
      if (_value[tmpKey500] != null) {
        __isset.report = true;
        this._report = new MsgBattleReport();
        this._report.Read(_value[tmpKey500], use_schema);
      }
    }
    {
      string tmpKey501 = null;
      if (use_schema) {
        tmpKey501 = "4";
      } else {
        tmpKey501 = "heroes";
      }
      if (_value[tmpKey501] != null) {
        __isset.heroes = true;
        // The list is rebuilt from scratch, so earlier heroes are discarded. An empty JSON array
        // yields an empty list with the flag still set.
        this._heroes = new List<MsgHero>();
        JsonData _tmpKey504 = _value[tmpKey501];
        for (int _counter505 = 0; _counter505 < _tmpKey504.Count; ++_counter505)
        {
           MsgHero _elem502;
          _elem502 = new MsgHero();
          _elem502.Read(_tmpKey504[_counter505], use_schema);
          this._heroes.Add(_elem502);
        }
      }
    }
    {
      string tmpKey506 = null;
      if (use_schema) {
        tmpKey506 = "5";
      } else {
        tmpKey506 = "scene";
      }
      if (_value[tmpKey506] != null) {
        __isset.scene = true;
        this._scene = new MsgScene();
        this._scene.Read(_value[tmpKey506], use_schema);
      }
    }
    {
      string tmpKey507 = null;
      if (use_schema) {
        tmpKey507 = "6";
      } else {
        tmpKey507 = "colosseum";
      }
      if (_value[tmpKey507] != null) {
        __isset.colosseum = true;
        this._colosseum = new MsgColosseum();
        this._colosseum.Read(_value[tmpKey507], use_schema);
      }
    }
    {
      string tmpKey508 = null;
      if (use_schema) {
        tmpKey508 = "7";
      } else {
        tmpKey508 = "clear_reward";
      }
      if (_value[tmpKey508] != null) {
        __isset.clear_reward = true;
        this._clear_reward = new MsgReward();
        this._clear_reward.Read(_value[tmpKey508], use_schema);
      }
    }
    {
      string tmpKey511 = null;
      if (use_schema) {
        tmpKey511 = "8";
      } else {
        tmpKey511 = "fight_hero_ids";
      }
      if (_value[tmpKey511] != null) {
        __isset.fight_hero_ids = true;
        this._fight_hero_ids = new List<string>();
        JsonData _tmpKey514 = _value[tmpKey511];
        for (int _counter515 = 0; _counter515 < _tmpKey514.Count; ++_counter515)
        {
           string _elem512;
          // Each array element is cast to string in order, keeping the JSON order in the list.
          _elem512 = (string)_tmpKey514[_counter515];
          this._fight_hero_ids.Add(_elem512);
        }
      }
    }
  }

  /// <summary>
  /// Reads fields from a Thrift stream until the Stop marker. Fields may arrive in any order. A
  /// known ID carrying the expected type is stored through its property, which raises the flag. Any
  /// other field is skipped, so the stream stays aligned on the next field header.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // Stop is the marker that Write emits after the last field; no field data follows it for
      // this struct.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            // A field ID that matches but carries the wrong wire type is consumed and dropped
            // instead of being decoded, which leaves the current value as it was.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Report_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Report = new MsgBattleReport();
            Report.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              // The element count comes from the list header. The loop reads exactly that many
              // heroes, and a count of zero produces an empty list.
              TList _list516 = iprot.ReadListBegin();
              for( int _i517 = 0; _i517 < _list516.Count; ++_i517)
              {
                MsgHero _elem518;
                _elem518 = new MsgHero();
                _elem518 = new MsgHero();
                _elem518.Read(iprot);
                Heroes.Add(_elem518);
              }
              // Closes the list on the protocol before control returns to the field loop.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            Colosseum = new MsgColosseum();
            Colosseum.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            Clear_reward = new MsgReward();
            Clear_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              Fight_hero_ids = new List<string>();
              TList _list519 = iprot.ReadListBegin();
              for( int _i520 = 0; _i520 < _list519.Count; ++_i520)
              {
                string _elem521;
                _elem521 = null;
                _elem521 = iprot.ReadString();
                Fight_hero_ids.Add(_elem521);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown field IDs, for example those a newer sender adds, are skipped whole so reading
        // can continue.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called once for every field header read, including skipped ones, to keep field begin and
      // end calls paired on the protocol.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the struct as a sequence of field headers and values, in ID order from 1 to 8. A field
  /// is written only when its flag is set and its value is not null. The Stop marker at the end is
  /// what the Read loop looks for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgColosseumBattledoneResponse");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused; each block overwrites its Name, Type and ID before
    // WriteFieldBegin.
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
        // The list header records the element type and count that Read relies on, so Heroes must
        // not change between this call and the loop.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter522 in Heroes)
        {
          _iter522.Write(oprot);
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
    if (Colosseum != null && __isset.colosseum) {
      field.Name = "colosseum";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Colosseum.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Clear_reward != null && __isset.clear_reward) {
      field.Name = "clear_reward";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      Clear_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Fight_hero_ids != null && __isset.fight_hero_ids) {
      field.Name = "fight_hero_ids";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Fight_hero_ids.Count));
        foreach (string _iter523 in Fight_hero_ids)
        {
          oprot.WriteString(_iter523);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Terminates the field sequence; without it, Read would keep reading into whatever follows.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a debug string of the form MsgColosseumBattledoneResponse(Lord_simple: ..., ...).
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumBattledoneResponse(");
    __sb.Append("Lord_simple: ");
    // StringBuilder.Append(object) appends nothing for null, so a missing lord shows as an empty
    // value rather than <null>.
    __sb.Append(Lord_simple);
    __sb.Append(",Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Report: ");
    __sb.Append(Report== null ? "<null>" : Report.ToString());
    __sb.Append(",Heroes: ");
    // Appending a List calls List.ToString, which gives the type name rather than the hero
    // entries.
    __sb.Append(Heroes);
    __sb.Append(",Scene: ");
    __sb.Append(Scene== null ? "<null>" : Scene.ToString());
    __sb.Append(",Colosseum: ");
    __sb.Append(Colosseum== null ? "<null>" : Colosseum.ToString());
    __sb.Append(",Clear_reward: ");
    __sb.Append(Clear_reward== null ? "<null>" : Clear_reward.ToString());
    __sb.Append(",Fight_hero_ids: ");
    __sb.Append(Fight_hero_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// A buff entry made of a string id and an int factor, which are Thrift fields 1 and 2. It can be
/// cloned.
/// </summary>
[Serializable]
public class MsgColosseumBuff : TBase, System.ICloneable
{
  private string _id;
  /// <summary>
  /// Value type, so it has no null state; only __isset.factor tells whether it was provided.
  /// </summary>
  private int _factor;


  [Serializable]
  public struct Isset {
    public bool id;
    public bool factor;
  }

  public MsgColosseumBuff() {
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

  public int Factor
  {
    get
    {
      return _factor;
    }
    set
    {
      __isset.factor = true;
      this._factor = value;
    }
  }

  public Isset __isset;

  public void Read (LitJson.JsonData _value, bool use_schema) {
    {
      string tmpKey524 = null;
      if (use_schema) {
        tmpKey524 = "1";
      } else {
        tmpKey524 = "id";
      }
      if (_value[tmpKey524] != null) {
        __isset.id = true;
        this._id = (string)_value[tmpKey524];
      }
    }
    {
      string tmpKey525 = null;
      if (use_schema) {
        tmpKey525 = "2";
      } else {
        tmpKey525 = "factor";
      }
      if (_value[tmpKey525] != null) {
        __isset.factor = true;
        // Cast from the JSON value to int; the flag is raised before the cast.
        this._factor = (int)_value[tmpKey525];
      }
    }
  }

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
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Factor = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgColosseumBuff");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    // Unlike the string field, this one is gated only by its flag. Setting Factor = 0 therefore
    // writes field 2 with value 0. A fresh instance whose Factor was never assigned writes no
    // field 2, even though its value is also 0.
    if (__isset.factor) {
      field.Name = "factor";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Factor);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumBuff(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Factor: ");
    __sb.Append(Factor);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone copies the int and the Isset struct by value and shares the string reference;
  /// strings are immutable, so the copies behave independently.
  /// </summary>
  public object Clone() {
    return MemberwiseClone();
  }

}

/// <summary>
/// Request carrying the chosen option id (field 1) and a list of hero id strings (field 2).
/// </summary>
[Serializable]
public class MsgColosseumChoiceRequest : TBase
{
  private string _option_id;
  private List<string> _hero_ids;


  [Serializable]
  public struct Isset {
    public bool option_id;
    public bool hero_ids;
  }

  public MsgColosseumChoiceRequest() {
  }


  public string Option_id
  {
    get
    {
      return _option_id;
    }
    set
    {
      __isset.option_id = true;
      this._option_id = value;
    }
  }

  public List<string> Hero_ids
  {
    get
    {
      return _hero_ids;
    }
    set
    {
      __isset.hero_ids = true;
      this._hero_ids = value;
    }
  }

  public Isset __isset;

  /// <summary>
  /// Same key rule as the other JSON readers: "1" and "2" with use_schema, otherwise option_id and
  /// hero_ids. Each field is taken only when its value is non-null, and the hero list is rebuilt
  /// each time.
  /// </summary>
  public void Read (LitJson.JsonData _value, bool use_schema) {
    {
      string tmpKey526 = null;
      if (use_schema) {
        tmpKey526 = "1";
      } else {
        tmpKey526 = "option_id";
      }
      if (_value[tmpKey526] != null) {
        __isset.option_id = true;
        this._option_id = (string)_value[tmpKey526];
      }
    }
    {
      string tmpKey527 = null;
      if (use_schema) {
        tmpKey527 = "2";
      } else {
        tmpKey527 = "hero_ids";
      }
      if (_value[tmpKey527] != null) {
        __isset.hero_ids = true;
        this._hero_ids = new List<string>();
        JsonData _tmpKey530 = _value[tmpKey527];
        for (int _counter531 = 0; _counter531 < _tmpKey530.Count; ++_counter531)
        {
           string _elem528;
          _elem528 = (string)_tmpKey530[_counter531];
          this._hero_ids.Add(_elem528);
        }
      }
    }
  }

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
          if (field.Type == TType.String) {
            Option_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // The list is read only when the wire type is List; any other type for ID 2 is skipped
          // and Hero_ids keeps its value.
          if (field.Type == TType.List) {
            {
              Hero_ids = new List<string>();
              TList _list532 = iprot.ReadListBegin();
              for( int _i533 = 0; _i533 < _list532.Count; ++_i533)
              {
                string _elem534;
                _elem534 = null;
                _elem534 = iprot.ReadString();
                Hero_ids.Add(_elem534);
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
    TStruct struc = new TStruct("MsgColosseumChoiceRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Option_id != null && __isset.option_id) {
      field.Name = "option_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Option_id);
      oprot.WriteFieldEnd();
    }
    // Writes a String-typed list header with Hero_ids.Count and then each id in list order.
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter535 in Hero_ids)
        {
          oprot.WriteString(_iter535);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumChoiceRequest(");
    __sb.Append("Option_id: ");
    __sb.Append(Option_id);
    __sb.Append(",Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response carrying only the colosseum state, as field 1.
/// </summary>
[Serializable]
public class MsgColosseumChoiceResponse : TBase
{
  private MsgColosseum _colosseum;


  [Serializable]
  public struct Isset {
    public bool colosseum;
  }

  public MsgColosseumChoiceResponse() {
  }


  public MsgColosseum Colosseum
  {
    get
    {
      return _colosseum;
    }
    set
    {
      __isset.colosseum = true;
      this._colosseum = value;
    }
  }

  public Isset __isset;

  /// <summary>
  /// With use_schema the key is "1", otherwise colosseum. A non-null value replaces any existing
  /// Colosseum with a freshly read one.
  /// </summary>
  public void Read (LitJson.JsonData _value, bool use_schema) {
    {
      string tmpKey536 = null;
      if (use_schema) {
        tmpKey536 = "1";
      } else {
        tmpKey536 = "colosseum";
      }
      if (_value[tmpKey536] != null) {
        __isset.colosseum = true;
        this._colosseum = new MsgColosseum();
        this._colosseum.Read(_value[tmpKey536], use_schema);
      }
    }
  }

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
            Colosseum = new MsgColosseum();
            Colosseum.Read(iprot);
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
    TStruct struc = new TStruct("MsgColosseumChoiceResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Colosseum != null && __isset.colosseum) {
      field.Name = "colosseum";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Colosseum.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumChoiceResponse(");
    __sb.Append("Colosseum: ");
    __sb.Append(Colosseum== null ? "<null>" : Colosseum.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Request carrying the list of hero ids, as its only field with ID 1.
/// </summary>
[Serializable]
public class MsgColosseumEnterRequest : TBase
{
  private List<string> _hero_ids;


  [Serializable]
  public struct Isset {
    public bool hero_ids;
  }

  public MsgColosseumEnterRequest() {
  }


  public List<string> Hero_ids
  {
    get
    {
      return _hero_ids;
    }
    set
    {
      __isset.hero_ids = true;
      this._hero_ids = value;
    }
  }

  public Isset __isset;

  /// <summary>
  /// The key is "1" or hero_ids depending on use_schema. A non-null array replaces Hero_ids with
  /// its elements cast to string.
  /// </summary>
  public void Read (LitJson.JsonData _value, bool use_schema) {
    {
      string tmpKey537 = null;
      if (use_schema) {
        tmpKey537 = "1";
      } else {
        tmpKey537 = "hero_ids";
      }
      if (_value[tmpKey537] != null) {
        __isset.hero_ids = true;
        this._hero_ids = new List<string>();
        JsonData _tmpKey540 = _value[tmpKey537];
        for (int _counter541 = 0; _counter541 < _tmpKey540.Count; ++_counter541)
        {
           string _elem538;
          _elem538 = (string)_tmpKey540[_counter541];
          this._hero_ids.Add(_elem538);
        }
      }
    }
  }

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
          if (field.Type == TType.List) {
            {
              Hero_ids = new List<string>();
              TList _list542 = iprot.ReadListBegin();
              for( int _i543 = 0; _i543 < _list542.Count; ++_i543)
              {
                string _elem544;
                _elem544 = null;
                _elem544 = iprot.ReadString();
                Hero_ids.Add(_elem544);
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
    TStruct struc = new TStruct("MsgColosseumEnterRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter545 in Hero_ids)
        {
          oprot.WriteString(_iter545);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumEnterRequest(");
    __sb.Append("Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response to entering the colosseum. It carries the lord (field 1), the colosseum state (field 2)
/// and the hero list (field 3).
/// </summary>
[Serializable]
public class MsgColosseumEnterResponse : TBase
{
  private MsgLord _lord;
  private MsgColosseum _colosseum;
  private List<MsgHero> _heroes;


  [Serializable]
  public struct Isset {
    public bool lord;
    public bool colosseum;
    public bool heroes;
  }

  public MsgColosseumEnterResponse() {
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

  public MsgColosseum Colosseum
  {
    get
    {
      return _colosseum;
    }
    set
    {
      __isset.colosseum = true;
      this._colosseum = value;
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

  public Isset __isset;

  /// <summary>
  /// Reads lord, colosseum and heroes in that order, using keys "1" to "3" when use_schema is true
  /// and the field names otherwise. The nested reads receive the same flag.
  /// </summary>
  public void Read (LitJson.JsonData _value, bool use_schema) {
    {
      string tmpKey546 = null;
      if (use_schema) {
        tmpKey546 = "1";
      } else {
        tmpKey546 = "lord";
      }
      if (_value[tmpKey546] != null) {
        __isset.lord = true;
        this._lord = new MsgLord();
        this._lord.Read(_value[tmpKey546], use_schema);
      }
    }
    {
      string tmpKey547 = null;
      if (use_schema) {
        tmpKey547 = "2";
      } else {
        tmpKey547 = "colosseum";
      }
      if (_value[tmpKey547] != null) {
        __isset.colosseum = true;
        this._colosseum = new MsgColosseum();
        this._colosseum.Read(_value[tmpKey547], use_schema);
      }
    }
    {
      string tmpKey548 = null;
      if (use_schema) {
        tmpKey548 = "3";
      } else {
        tmpKey548 = "heroes";
      }
      if (_value[tmpKey548] != null) {
        __isset.heroes = true;
        this._heroes = new List<MsgHero>();
        JsonData _tmpKey551 = _value[tmpKey548];
        for (int _counter552 = 0; _counter552 < _tmpKey551.Count; ++_counter552)
        {
           MsgHero _elem549;
          _elem549 = new MsgHero();
          _elem549.Read(_tmpKey551[_counter552], use_schema);
          this._heroes.Add(_elem549);
        }
      }
    }
  }

  /// <summary>
  /// Same field loop as the other Thrift readers, with IDs 1 to 3. A mismatched type or an unknown
  /// ID is skipped, and a repeated ID overwrites the earlier value.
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
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Colosseum = new MsgColosseum();
            Colosseum.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              TList _list553 = iprot.ReadListBegin();
              for( int _i554 = 0; _i554 < _list553.Count; ++_i554)
              {
                MsgHero _elem555;
                _elem555 = new MsgHero();
                _elem555 = new MsgHero();
                _elem555.Read(iprot);
                Heroes.Add(_elem555);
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
  /// Emits lord, colosseum and heroes in ID order; each needs both its flag and a non-null value.
  /// The heroes list is written as a Struct-typed list header followed by each hero's own Write.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgColosseumEnterResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Colosseum != null && __isset.colosseum) {
      field.Name = "colosseum";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Colosseum.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter556 in Heroes)
        {
          _iter556.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lord and Colosseum print &lt;null&gt; when missing, while Heroes is appended through
  /// List.ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumEnterResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Colosseum: ");
    __sb.Append(Colosseum== null ? "<null>" : Colosseum.ToString());
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(")");
    return __sb.ToString();
  }

}
