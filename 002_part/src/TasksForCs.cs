/*
 * Defines three message types that each move their fields over two encodings: LitJson `JsonData`
 * trees and the Thrift `TProtocol` stream. Each class keeps private fields behind properties whose
 * setters raise a matching flag in a nested `Isset` struct. The JSON reader raises those flags
 * directly. The Thrift reader assigns through the properties, so the flags are raised the same
 * way. `Write` emits only flagged fields (and, for reference types, only non-null ones), in
 * ascending field-id order, and ends with a stop marker that the Thrift reader loops until. The
 * JSON schema keys "1", "2", … are the same numbers as the Thrift field ids, so the two encodings
 * line up field for field.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

/// <summary>
/// Result message with eleven fields: two nested structs, two strings, five ints and two lists,
/// carried under ids 1 to 11.
/// </summary>
[Serializable]
public class MsgTaskPioneerResponse : TBase
{
  /// <summary>
  /// Holds a nested struct that `MsgPickResult.Read` or `Write` fills and emits; it stays null
  /// until read or assigned.
  /// </summary>
  private MsgPickResult _pick_result;
  private string _type_pioneer_result;
  /// <summary>
  /// The int fields default to 0, so 0 alone cannot tell "unset" from "sent as zero"; only the
  /// matching `__isset` flag can.
  /// </summary>
  private int _before;
  private int _after;
  private int _fame;
  private int _add_dp;
  private int _dp;
  private string _message;
  private MsgHero _hero;
  /// <summary>
  /// The list stays null until a reader builds it or a caller assigns one; every read replaces it
  /// with a fresh list and does not append to the old one.
  /// </summary>
  private List<string> _skill_ids;
  private List<MsgDevan> _discoveries;

  public MsgTaskPioneerResponse()
  {
  }

  /// <summary>
  /// The setter raises the flag even when assigned null; `Write` still skips the field because it
  /// also checks for non-null.
  /// </summary>
  public MsgPickResult Pick_result
  {
    get
    {
      return _pick_result;
    }
    set
    {
      __isset.pick_result = true;
      this._pick_result = value;
    }
  }

  public string Type_pioneer_result
  {
    get
    {
      return _type_pioneer_result;
    }
    set
    {
      __isset.type_pioneer_result = true;
      this._type_pioneer_result = value;
    }
  }

  public int Before
  {
    get
    {
      return _before;
    }
    set
    {
      __isset.before = true;
      this._before = value;
    }
  }

  public int After
  {
    get
    {
      return _after;
    }
    set
    {
      __isset.after = true;
      this._after = value;
    }
  }

  public int Fame
  {
    get
    {
      return _fame;
    }
    set
    {
      __isset.fame = true;
      this._fame = value;
    }
  }

  public int Add_dp
  {
    get
    {
      return _add_dp;
    }
    set
    {
      __isset.add_dp = true;
      this._add_dp = value;
    }
  }

  public int Dp
  {
    get
    {
      return _dp;
    }
    set
    {
      __isset.dp = true;
      this._dp = value;
    }
  }

  public string Message
  {
    get
    {
      return _message;
    }
    set
    {
      __isset.message = true;
      this._message = value;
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

  public List<string> Skill_ids
  {
    get
    {
      return _skill_ids;
    }
    set
    {
      __isset.skill_ids = true;
      this._skill_ids = value;
    }
  }

  public List<MsgDevan> Discoveries
  {
    get
    {
      return _discoveries;
    }
    set
    {
      __isset.discoveries = true;
      this._discoveries = value;
    }
  }


  /// <summary>
  /// Has one flag per field. As a value type it starts all false on a new message, so nothing is
  /// written until a property is set or a read finds the field.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool pick_result;
    public bool type_pioneer_result;
    public bool before;
    public bool after;
    public bool fame;
    public bool add_dp;
    public bool dp;
    public bool message;
    public bool hero;
    public bool skill_ids;
    public bool discoveries;
  }

  /// <summary>
  /// This is a public field, so callers can clear a flag directly to keep an already-set value out
  /// of `Write`.
  /// </summary>
  public Isset __isset;

  /// <summary>
  /// For each field, the JSON key is its id as a string when `use_schema` is true, or its name when
  /// false. For example, with use_schema true and input {"3":5}, `_before` becomes 5 and
  /// `__isset.before` is raised. A null lookup counts as absent, and absent fields keep their
  /// earlier values and flags, so reading into a used instance merges rather than resets.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) { // reader
    string field;
    if(use_schema)
      field = "1";
    else
      field = "pick_result";
    // The id-to-key mapping here must stay aligned with the Thrift ids in `Read(TProtocol)` and
    // `Write`, or the two encodings will disagree.
    if(_value[field] != null)
    {
      __isset.pick_result = true;
      // A new instance is created on each read and replaces any earlier one; nested fields use the
      // same `use_schema` mode as the parent.
      _pick_result = new MsgPickResult();
      _pick_result.Read(_value[field], use_schema);
    }
    if(use_schema)
      field = "2";
    else
      field = "type_pioneer_result";
    if(_value[field] != null)
    {
      __isset.type_pioneer_result = true;
      _type_pioneer_result = (string)_value[field];
    }
    if(use_schema)
      field = "3";
    else
      field = "before";
    if(_value[field] != null)
    {
      __isset.before = true;
      // The explicit `JsonData` cast expects a JSON integer under this key.
      _before = (int)_value[field];
    }
    if(use_schema)
      field = "4";
    else
      field = "after";
    if(_value[field] != null)
    {
      __isset.after = true;
      _after = (int)_value[field];
    }
    if(use_schema)
      field = "5";
    else
      field = "fame";
    if(_value[field] != null)
    {
      __isset.fame = true;
      _fame = (int)_value[field];
    }
    if(use_schema)
      field = "6";
    else
      field = "add_dp";
    if(_value[field] != null)
    {
      __isset.add_dp = true;
      _add_dp = (int)_value[field];
    }
    if(use_schema)
      field = "7";
    else
      field = "dp";
    if(_value[field] != null)
    {
      __isset.dp = true;
      _dp = (int)_value[field];
    }
    if(use_schema)
      field = "8";
    else
      field = "message";
    if(_value[field] != null)
    {
      __isset.message = true;
      _message = (string)_value[field];
    }
    if(use_schema)
      field = "9";
    else
      field = "hero";
    if(_value[field] != null)
    {
      __isset.hero = true;
      _hero = new MsgHero();
      _hero.Read(_value[field], use_schema);
    }
    if(use_schema)
      field = "10";
    else
      field = "skill_ids";
    if(_value[field] != null)
    {
      __isset.skill_ids = true;
      // Elements are appended in array order. An empty JSON array still raises the flag and leaves
      // an empty list, which `Write` will emit as a zero-length list.
      _skill_ids = new List<string>();
      JsonData _list9 = _value[field];
      for(int _i10 = 0; _i10 < _list9.Count; ++_i10)
      {
        string _elem11;
        _elem11 = (string)_list9[_i10];
        _skill_ids.Add(_elem11);
      }
    }
    if(use_schema)
      field = "11";
    else
      field = "discoveries";
    if(_value[field] != null)
    {
      __isset.discoveries = true;
      // Each array element gets its own `MsgDevan`, which reads its own keys in the same
      // `use_schema` mode.
      _discoveries = new List<MsgDevan>();
      JsonData _list12 = _value[field];
      for(int _i13 = 0; _i13 < _list12.Count; ++_i13)
      {
        MsgDevan _elem14;
        _elem14 = new MsgDevan();
        _elem14.Read(_list12[_i13], use_schema);
        _discoveries.Add(_elem14);
      }
    }
  }

  /// <summary>
  /// Reads field headers until a Stop marker and dispatches on the field id. An id whose wire type
  /// does not match the expected type is skipped, as is any unknown id, so the stream stays aligned
  /// and decoding continues. Values are assigned through the properties, so every field read also
  /// raises its flag.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Stop ends the struct. The loop breaks before `ReadFieldEnd`, and `ReadStructEnd` then
      // closes the struct.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            // The new object is assigned before it is filled, so the property holds it while its
            // own fields are read from the stream.
            Pick_result = new MsgPickResult();
            Pick_result.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Type_pioneer_result = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Before = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            After = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Fame = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Add_dp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Dp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Message = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Struct) {
            Hero = new MsgHero();
            Hero.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.List) {
            Skill_ids = new List<string>();
            // The list header gives the element count, and the loop reads exactly that many
            // strings before `ReadListEnd` closes the list.
            TList _list1 = iprot.ReadListBegin();
            for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
            {
              string _elem3;
              _elem3 = null;
              _elem3 = iprot.ReadString();
              Skill_ids.Add(_elem3);
            }
            iprot.ReadListEnd();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.List) {
            Discoveries = new List<MsgDevan>();
            // Each list element is a complete struct, read in full by `MsgDevan.Read` before the
            // next one starts.
            TList _list4 = iprot.ReadListBegin();
            for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
            {
              MsgDevan _elem6;
              _elem6 = new MsgDevan();
              _elem6 = new MsgDevan();
              _elem6.Read (iprot);
              Discoveries.Add(_elem6);
            }
            iprot.ReadListEnd();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        // Skipping by wire type consumes the whole unknown value, including nested structs or
        // lists, so the next `ReadFieldBegin` lands on a header.
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      // `ReadFieldEnd` runs after every handled or skipped field to keep the protocol's begin/end
      // calls balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// One `TField` is reused, with its `Name`, `Type` and `ID` overwritten before each
  /// `WriteFieldBegin`. Fields are written in ascending id order, 1 through 11.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTaskPioneerResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Reference-typed fields need both a non-null value and a raised flag; a cleared flag
    // suppresses even a non-null value.
    if (Pick_result != null && __isset.pick_result) {
      field.Name = "pick_result";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Pick_result.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Type_pioneer_result != null && __isset.type_pioneer_result) {
      field.Name = "type_pioneer_result";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_pioneer_result);
      oprot.WriteFieldEnd();
    }
    // Int fields are gated by their flag alone, so a flagged 0 is written as 0 while an unflagged
    // value is omitted.
    if (__isset.before) {
      field.Name = "before";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Before);
      oprot.WriteFieldEnd();
    }
    if (__isset.after) {
      field.Name = "after";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(After);
      oprot.WriteFieldEnd();
    }
    if (__isset.fame) {
      field.Name = "fame";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Fame);
      oprot.WriteFieldEnd();
    }
    if (__isset.add_dp) {
      field.Name = "add_dp";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Add_dp);
      oprot.WriteFieldEnd();
    }
    if (__isset.dp) {
      field.Name = "dp";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Dp);
      oprot.WriteFieldEnd();
    }
    if (Message != null && __isset.message) {
      field.Name = "message";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Message);
      oprot.WriteFieldEnd();
    }
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Skill_ids != null && __isset.skill_ids) {
      field.Name = "skill_ids";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        // The list header records element type and count ahead of the elements, which is what the
        // reader's `ReadListBegin` consumes.
        oprot.WriteListBegin(new TList(TType.String, Skill_ids.Count));
        foreach (string _iter15 in Skill_ids)
        {
          oprot.WriteString(_iter15);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Discoveries != null && __isset.discoveries) {
      field.Name = "discoveries";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        // Elements are written as nested structs through `MsgDevan.Write`, one after another with
        // no separators beyond what the protocol adds.
        oprot.WriteListBegin(new TList(TType.Struct, Discoveries.Count));
        foreach (MsgDevan _iter16 in Discoveries)
        {
          _iter16.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker is what the reader's Stop check waits for; without it, a reader would go on
    // decoding past this struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whatever its flag. The two lists go through `StringBuilder.Append(object)`,
  /// so they show the `List` type name rather than their elements, and null strings or lists print
  /// as nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTaskPioneerResponse(");
    __sb.Append("Pick_result: ");
    __sb.Append(Pick_result== null ? "<null>" : Pick_result.ToString());
    __sb.Append(",Type_pioneer_result: ");
    __sb.Append(Type_pioneer_result);
    __sb.Append(",Before: ");
    __sb.Append(Before);
    __sb.Append(",After: ");
    __sb.Append(After);
    __sb.Append(",Fame: ");
    __sb.Append(Fame);
    __sb.Append(",Add_dp: ");
    __sb.Append(Add_dp);
    __sb.Append(",Dp: ");
    __sb.Append(Dp);
    __sb.Append(",Message: ");
    __sb.Append(Message);
    __sb.Append(",Hero: ");
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(",Skill_ids: ");
    __sb.Append(Skill_ids);
    __sb.Append(",Discoveries: ");
    __sb.Append(Discoveries);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Two-field request message: a string under id 1 and a bool under id 2.
/// </summary>
[Serializable]
public class MsgTaskResearchRequest : TBase
{
  private string _task_id;
  /// <summary>
  /// Defaults to false. Only the flag tells an explicit false apart from a value that was never
  /// set, and `Write` relies on that flag.
  /// </summary>
  private bool _is_quick;

  public MsgTaskResearchRequest()
  {
  }

  public string Task_id
  {
    get
    {
      return _task_id;
    }
    set
    {
      __isset.task_id = true;
      this._task_id = value;
    }
  }

  public bool Is_quick
  {
    get
    {
      return _is_quick;
    }
    set
    {
      __isset.is_quick = true;
      this._is_quick = value;
    }
  }


  [Serializable]
  public struct Isset {
    public bool task_id;
    public bool is_quick;
  }

  public Isset __isset;

  /// <summary>
  /// Uses the same key choice as the other JSON readers, "1"/"2" or the field names. The bool cast
  /// expects a JSON boolean.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) { // reader
    string field;
    if(use_schema)
      field = "1";
    else
      field = "task_id";
    if(_value[field] != null)
    {
      __isset.task_id = true;
      _task_id = (string)_value[field];
    }
    if(use_schema)
      field = "2";
    else
      field = "is_quick";
    if(_value[field] != null)
    {
      __isset.is_quick = true;
      _is_quick = (bool)_value[field];
    }
  }

  /// <summary>
  /// The loop has the same shape as the other Thrift readers: headers until Stop, with type-checked
  /// ids 1 and 2 and everything else skipped.
  /// </summary>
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
          if (field.Type == TType.String) {
            Task_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Is_quick = iprot.ReadBool();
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
    TStruct struc = new TStruct("MsgTaskResearchRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Task_id != null && __isset.task_id) {
      field.Name = "task_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Task_id);
      oprot.WriteFieldEnd();
    }
    // Written on the flag alone, so an explicitly set false is sent while an unset one is left
    // out.
    if (__isset.is_quick) {
      field.Name = "is_quick";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_quick);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Both values are printed even when unset, so an unset `Is_quick` reads as False.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTaskResearchRequest(");
    __sb.Append("Task_id: ");
    __sb.Append(Task_id);
    __sb.Append(",Is_quick: ");
    __sb.Append(Is_quick);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Response message with four nested structs. `research` and `old_research` share the type
/// `MsgResearch` but are separate fields with separate ids and flags.
/// </summary>
[Serializable]
public class MsgTaskResearchResponse : TBase
{
  private MsgResearch _research;
  private MsgHero _hero;
  private MsgLord _lord_simple;
  private MsgResearch _old_research;

  public MsgTaskResearchResponse()
  {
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

  public MsgResearch Old_research
  {
    get
    {
      return _old_research;
    }
    set
    {
      __isset.old_research = true;
      this._old_research = value;
    }
  }


  [Serializable]
  public struct Isset {
    public bool research;
    public bool hero;
    public bool lord_simple;
    public bool old_research;
  }

  public Isset __isset;

  /// <summary>
  /// Each present key gets a fresh nested object that reads itself in the same `use_schema` mode.
  /// Absent keys keep their earlier objects and flags.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) { // reader
    string field;
    if(use_schema)
      field = "1";
    else
      field = "research";
    if(_value[field] != null)
    {
      __isset.research = true;
      _research = new MsgResearch();
      _research.Read(_value[field], use_schema);
    }
    if(use_schema)
      field = "2";
    else
      field = "hero";
    if(_value[field] != null)
    {
      __isset.hero = true;
      _hero = new MsgHero();
      _hero.Read(_value[field], use_schema);
    }
    if(use_schema)
      field = "3";
    else
      field = "lord_simple";
    if(_value[field] != null)
    {
      __isset.lord_simple = true;
      _lord_simple = new MsgLord();
      _lord_simple.Read(_value[field], use_schema);
    }
    if(use_schema)
      field = "4";
    else
      field = "old_research";
    if(_value[field] != null)
    {
      // The old research is read into its own instance, so it never shares an object with
      // `_research` even when both keys hold equal data.
      __isset.old_research = true;
      _old_research = new MsgResearch();
      _old_research.Read(_value[field], use_schema);
    }
  }

  /// <summary>
  /// Each of the four ids expects a Struct wire type; a mismatch or unknown id is skipped whole,
  /// and every field read raises its flag through the property.
  /// </summary>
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
          if (field.Type == TType.Struct) {
            Research = new MsgResearch();
            Research.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Hero = new MsgHero();
            Hero.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Old_research = new MsgResearch();
            Old_research.Read (iprot);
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

  /// <summary>
  /// Every field is a nested struct, written only when both flagged and non-null, in id order 1 to
  /// 4, followed by the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTaskResearchResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Research != null && __isset.research) {
      field.Name = "research";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Research.Write(oprot);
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
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Old_research != null && __isset.old_research) {
      field.Name = "old_research";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Old_research.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTaskResearchResponse(");
    __sb.Append("Research: ");
    __sb.Append(Research== null ? "<null>" : Research.ToString());
    __sb.Append(",Hero: ");
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(",Lord_simple: ");
    // `Lord_simple` is appended as an object without the null check the other fields use, so a
    // null prints as nothing instead of "<null>".
    __sb.Append(Lord_simple);
    __sb.Append(",Old_research: ");
    __sb.Append(Old_research== null ? "<null>" : Old_research.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
