/*
 * Defines message classes for picking and protecting heroes and equipment, each implementing TBase
 * so it can be sent and received over Thrift and also filled from LitJson data. Each class keeps
 * private backing fields and an Isset struct of flags; the property setters, the Thrift reader and
 * the JSON reader all raise a field's flag whenever they store a value. Write emits only flagged
 * fields, and reference-typed fields must also be non-null. Nested messages and list elements are
 * built by calling their own Read or Write on the same protocol or JSON node, so nesting follows
 * the structure recursively. Readers never clear fields, so an absent field keeps whatever the
 * object already held.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using Thrift.Protocol;

/// <summary>
/// Request carrying a single string, type_pick, under Thrift field ID 1 and JSON key "1" or
/// "type_pick".
/// </summary>
[Serializable]
public class MsgHeroPickRequest : TBase
{
  /// <summary>
  /// Backing store for Type_pick, which stays null until a setter or a Read assigns it.
  /// </summary>
  private string _type_pick;

  /// <summary>
  /// Public flags recording which fields were assigned; Write consults them, so clearing a flag by
  /// hand stops that field from being sent.
  /// </summary>
  public Isset __isset;

  public MsgHeroPickRequest()
  {
  }

  public string Type_pick
  {
get {
  return _type_pick;
}
// Assigning through the property always marks the field present, even when the value is null;
// Write still skips a null string.
set {
  __isset.type_pick = true;
  _type_pick = value;
}
  }

  /// <summary>
  /// With use_schema true, fields are looked up by their numeric field ID as a string key,
  /// otherwise by snake_case name; the caller must pick the mode that matches how the JSON was
  /// produced.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
// Example: with use_schema false and input {"type_pick":"x"}, the key "type_pick" is found, the
// flag is set and _type_pick becomes "x"; a missing key leaves both untouched.
string _v_s_ = null; if (use_schema) {_v_s_ = "1";} else {_v_s_ = "type_pick";} if (_v_a_l_u_e[_v_s_] != null) { __isset.type_pick = true; _type_pick = (string)_v_a_l_u_e[_v_s_]; }  }

  /// <summary>
  /// Reads one struct from the protocol, dispatching on field ID; the caller must position the
  /// protocol at the start of this struct.
  /// </summary>
  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Loops over fields in whatever order they arrive until the Stop marker, so field order on the
    // wire does not matter.
    while (true)
    {
      Thrift.Protocol.TField field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) { 
        break;
      }
      // IDs match those used by Write; any ID not listed here is skipped, so newer senders with
      // extra fields can still be read.
      switch (field.ID)
      {
        case 1:
          // A known ID with an unexpected wire type is skipped, not converted, leaving the
          // property and its flag as they were.
          if (field.Type == Thrift.Protocol.TType.String) {
            Type_pick = iprot.ReadString();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Skip consumes the whole value of the unknown field, including any nested structure, so
        // the stream stays aligned for the next field header.
        default: 
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Each field header must be paired with ReadFieldEnd before the next ReadFieldBegin,
      // including for skipped fields.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the struct name, then each present field, then a Stop marker that the reader's loop
  /// relies on to terminate.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MsgHeroPickRequest");
    oprot.WriteStructBegin(struc);
    // A single TField instance is reused; Name, Type and ID are overwritten before each
    // WriteFieldBegin call.
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    // Both checks are needed: the flag says the value was assigned, and the null check avoids
    // writing a null string.
    if (Type_pick != null && __isset.type_pick) {
      field.Name = "type_pick";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_pick);
      oprot.WriteFieldEnd();
    }
    // Without this Stop marker, the reading loop would continue into whatever bytes follow the
    // struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a debug string such as "MsgHeroPickRequest(Type_pick: abc)"; it does not consult the
  /// Isset flags.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroPickRequest(");
    __sb.Append("Type_pick: ");
    // A null string appends nothing, giving "Type_pick: )" rather than a placeholder.
    __sb.Append(Type_pick);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// One flag per field, all false on construction because the struct is default-initialised.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool type_pick;
  }

}

/// <summary>
/// Response with eight optional fields: lord_simple (1), pick_results (2), equips (3), mileage (4),
/// scene (5), pick (6), picks (7) and event_picks (8), each read and written under that ID.
/// </summary>
[Serializable]
public class MsgHeroPickResponse : TBase
{
  private MsgLord _lord_simple;
  private List<MsgPickResult> _pick_results;
  private List<MsgEquip> _equips;
  /// <summary>
  /// Being a value type, mileage is 0 by default, so only its Isset flag separates an assigned 0
  /// from an unassigned one.
  /// </summary>
  private int _mileage;
  private MsgScene _scene;
  private MsgPick _pick;
  private List<MsgPick> _picks;
  private List<MsgPick> _event_picks;

  /// <summary>
  /// Flags for all eight fields; Write checks them before emitting anything.
  /// </summary>
  public Isset __isset;

  public MsgHeroPickResponse()
  {
  }

  public MsgLord Lord_simple
  {
get {
  return _lord_simple;
}
set {
  __isset.lord_simple = true;
  _lord_simple = value;
}
  }

  public List<MsgPickResult> Pick_results
  {
get {
  return _pick_results;
}
set {
  __isset.pick_results = true;
  _pick_results = value;
}
  }

  public List<MsgEquip> Equips
  {
get {
  return _equips;
}
set {
  __isset.equips = true;
  _equips = value;
}
  }

  public int Mileage
  {
get {
  return _mileage;
}
set {
  __isset.mileage = true;
  _mileage = value;
}
  }

  public MsgScene Scene
  {
get {
  return _scene;
}
set {
  __isset.scene = true;
  _scene = value;
}
  }

  public MsgPick Pick
  {
get {
  return _pick;
}
set {
  __isset.pick = true;
  _pick = value;
}
  }

  public List<MsgPick> Picks
  {
get {
  return _picks;
}
set {
  __isset.picks = true;
  _picks = value;
}
  }

  public List<MsgPick> Event_picks
  {
get {
  return _event_picks;
}
set {
  __isset.event_picks = true;
  _event_picks = value;
}
  }

  /// <summary>
  /// Fills fields from JSON in ID order, building a fresh nested object or list for each present
  /// key and passing use_schema down, so nested messages must use the same key mode.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
// Example with use_schema true and input {"4":120,"7":[{...},{...}]}: mileage becomes 120, picks
// becomes a new list of two MsgPick objects each filled by its own Read, and the other six fields
// keep their previous values and flags.
string _v_s_ = null; if (use_schema) {_v_s_ = "1";} else {_v_s_ = "lord_simple";} if (_v_a_l_u_e[_v_s_] != null) { __isset.lord_simple = true; _lord_simple = new MsgLord(); _lord_simple.Read(_v_a_l_u_e[_v_s_], use_schema); }  string _v_s_1 = null; if (use_schema) {_v_s_1 = "2";} else {_v_s_1 = "pick_results";} if (_v_a_l_u_e[_v_s_1] != null) { __isset.pick_results = true; _pick_results = new List<MsgPickResult>();   JsonData _v_e_l_e_m_e_n_t = _v_a_l_u_e[_v_s_1];   for (int _v_i = 0; _v_i < _v_e_l_e_m_e_n_t.Count; ++_v_i)   { MsgPickResult _v_e_l_e_m_e_n_t_2 = new MsgPickResult(); _v_e_l_e_m_e_n_t_2.Read(_v_e_l_e_m_e_n_t[_v_i], use_schema); _pick_results.Add(_v_e_l_e_m_e_n_t_2); }  }  string _v_s_2 = null; if (use_schema) {_v_s_2 = "3";} else {_v_s_2 = "equips";} if (_v_a_l_u_e[_v_s_2] != null) { __isset.equips = true; _equips = new List<MsgEquip>();   JsonData _v_e_l_e_m_e_n_t_3 = _v_a_l_u_e[_v_s_2];   for (int _v_i_1 = 0; _v_i_1 < _v_e_l_e_m_e_n_t_3.Count; ++_v_i_1)   { MsgEquip _v_e_l_e_m_e_n_t_4 = new MsgEquip(); _v_e_l_e_m_e_n_t_4.Read(_v_e_l_e_m_e_n_t_3[_v_i_1], use_schema); _equips.Add(_v_e_l_e_m_e_n_t_4); }  }  string _v_s_3 = null; if (use_schema) {_v_s_3 = "4";} else {_v_s_3 = "mileage";} if (_v_a_l_u_e[_v_s_3] != null) { __isset.mileage = true; _mileage = (int)_v_a_l_u_e[_v_s_3]; }  string _v_s_4 = null; if (use_schema) {_v_s_4 = "5";} else {_v_s_4 = "scene";} if (_v_a_l_u_e[_v_s_4] != null) { __isset.scene = true; _scene = new MsgScene(); _scene.Read(_v_a_l_u_e[_v_s_4], use_schema); }  string _v_s_5 = null; if (use_schema) {_v_s_5 = "6";} else {_v_s_5 = "pick";} if (_v_a_l_u_e[_v_s_5] != null) { __isset.pick = true; _pick = new MsgPick(); _pick.Read(_v_a_l_u_e[_v_s_5], use_schema); }  string _v_s_6 = null; if (use_schema) {_v_s_6 = "7";} else {_v_s_6 = "picks";} if (_v_a_l_u_e[_v_s_6] != null) { __isset.picks = true; _picks = new List<MsgPick>();   JsonData _v_e_l_e_m_e_n_t_5 = _v_a_l_u_e[_v_s_6];   for (int _v_i_2 = 0; _v_i_2 < _v_e_l_e_m_e_n_t_5.Count; ++_v_i_2)   { MsgPick _v_e_l_e_m_e_n_t_6 = new MsgPick(); _v_e_l_e_m_e_n_t_6.Read(_v_e_l_e_m_e_n_t_5[_v_i_2], use_schema); _picks.Add(_v_e_l_e_m_e_n_t_6); }  }  string _v_s_7 = null; if (use_schema) {_v_s_7 = "8";} else {_v_s_7 = "event_picks";} if (_v_a_l_u_e[_v_s_7] != null) { __isset.event_picks = true; _event_picks = new List<MsgPick>();   JsonData _v_e_l_e_m_e_n_t_7 = _v_a_l_u_e[_v_s_7];   for (int _v_i_3 = 0; _v_i_3 < _v_e_l_e_m_e_n_t_7.Count; ++_v_i_3)   { MsgPick _v_e_l_e_m_e_n_t_8 = new MsgPick(); _v_e_l_e_m_e_n_t_8.Read(_v_e_l_e_m_e_n_t_7[_v_i_3], use_schema); _event_picks.Add(_v_e_l_e_m_e_n_t_8); }  }  }

  /// <summary>
  /// Reads fields by ID, replacing a list or nested object whenever its field arrives, so a
  /// repeated field ID keeps only the last occurrence.
  /// </summary>
  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      Thrift.Protocol.TField field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.List) {
            {
              // A new list is assigned through the setter before reading, so elements from an
              // earlier value are discarded rather than appended to.
              Pick_results = new List<MsgPickResult>();
              // The list header supplies the element count; each element is read as a full
              // MsgPickResult struct in sequence, then ReadListEnd closes the list.
              Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                MsgPickResult _elem2;
                _elem2 = new MsgPickResult();
                _elem2.Read(iprot);
                Pick_results.Add(_elem2);
              }
              iprot.ReadListEnd();
            }
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == Thrift.Protocol.TType.List) {
            {
              Equips = new List<MsgEquip>();
              Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
              for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
              {
                MsgEquip _elem5;
                _elem5 = new MsgEquip();
                _elem5.Read(iprot);
                Equips.Add(_elem5);
              }
              iprot.ReadListEnd();
            }
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // Mileage is accepted only as a 32-bit integer; any other type is skipped and mileage
          // keeps its old value and flag.
          if (field.Type == Thrift.Protocol.TType.I32) {
            Mileage = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            Scene = new MsgScene();
            Scene.Read(iprot);
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            Pick = new MsgPick();
            Pick.Read(iprot);
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == Thrift.Protocol.TType.List) {
            {
              Picks = new List<MsgPick>();
              Thrift.Protocol.TList _list6 = iprot.ReadListBegin();
              for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
              {
                MsgPick _elem8;
                _elem8 = new MsgPick();
                _elem8.Read(iprot);
                Picks.Add(_elem8);
              }
              iprot.ReadListEnd();
            }
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == Thrift.Protocol.TType.List) {
            {
              Event_picks = new List<MsgPick>();
              Thrift.Protocol.TList _list9 = iprot.ReadListBegin();
              for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
              {
                MsgPick _elem11;
                _elem11 = new MsgPick();
                _elem11.Read(iprot);
                Event_picks.Add(_elem11);
              }
              iprot.ReadListEnd();
            }
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields in ascending ID order, each only when present; if no field is flagged, just an
  /// empty struct with a Stop marker is written.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MsgHeroPickResponse");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Pick_results != null && __isset.pick_results) {
      field.Name = "pick_results";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares Struct elements and the current Count, so the list must not
        // change while it is being written.
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Pick_results.Count));
        foreach (MsgPickResult _iter12 in Pick_results)
        {
          _iter12.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Equips != null && __isset.equips) {
      field.Name = "equips";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Equips.Count));
        foreach (MsgEquip _iter13 in Equips)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Only the flag is tested because an int cannot be null; an explicitly assigned 0 is written,
    // while an unassigned default 0 is not.
    if (__isset.mileage) {
      field.Name = "mileage";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mileage);
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Pick != null && __isset.pick) {
      field.Name = "pick";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Pick.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Picks != null && __isset.picks) {
      field.Name = "picks";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Picks.Count));
        foreach (MsgPick _iter14 in Picks)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Event_picks != null && __isset.event_picks) {
      field.Name = "event_picks";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Event_picks.Count));
        foreach (MsgPick _iter15 in Event_picks)
        {
          _iter15.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Produces a single-line summary of all eight fields, whether or not their flags are set.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroPickResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Pick_results: ");
    // Appending a List uses the list's own ToString, which shows its type name, not the elements
    // it holds.
    __sb.Append(Pick_results);
    __sb.Append(",Equips: ");
    __sb.Append(Equips);
    __sb.Append(",Mileage: ");
    __sb.Append(Mileage);
    __sb.Append(",Scene: ");
    // Scene and Pick are printed as "<null>" when missing, while the other reference fields simply
    // print nothing.
    __sb.Append(Scene== null ? "<null>" : Scene.ToString());
    __sb.Append(",Pick: ");
    __sb.Append(Pick== null ? "<null>" : Pick.ToString());
    __sb.Append(",Picks: ");
    __sb.Append(Picks);
    __sb.Append(",Event_picks: ");
    __sb.Append(Event_picks);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Eight flags, one for each field declared above.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool pick_results;
    public bool equips;
    public bool mileage;
    public bool scene;
    public bool pick;
    public bool picks;
    public bool event_picks;
  }

}

/// <summary>
/// Response with pick_results under ID 1 and lord_simple under ID 2, the reverse of their IDs in
/// MsgHeroPickResponse, so the two messages are not interchangeable on the wire or in schema-keyed
/// JSON.
/// </summary>
[Serializable]
public class MsgHeroPickpackResponse : TBase
{
  private List<MsgPickResult> _pick_results;
  private MsgLord _lord_simple;

  public Isset __isset;

  public MsgHeroPickpackResponse()
  {
  }

  public List<MsgPickResult> Pick_results
  {
get {
  return _pick_results;
}
set {
  __isset.pick_results = true;
  _pick_results = value;
}
  }

  public MsgLord Lord_simple
  {
get {
  return _lord_simple;
}
set {
  __isset.lord_simple = true;
  _lord_simple = value;
}
  }

  /// <summary>
  /// In schema mode "1" means pick_results and "2" means lord_simple here; each present key
  /// replaces the field with a newly built value.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
string _v_s_ = null; if (use_schema) {_v_s_ = "1";} else {_v_s_ = "pick_results";} if (_v_a_l_u_e[_v_s_] != null) { __isset.pick_results = true; _pick_results = new List<MsgPickResult>();   JsonData _v_e_l_e_m_e_n_t = _v_a_l_u_e[_v_s_];   for (int _v_i = 0; _v_i < _v_e_l_e_m_e_n_t.Count; ++_v_i)   { MsgPickResult _v_e_l_e_m_e_n_t_2 = new MsgPickResult(); _v_e_l_e_m_e_n_t_2.Read(_v_e_l_e_m_e_n_t[_v_i], use_schema); _pick_results.Add(_v_e_l_e_m_e_n_t_2); }  }  string _v_s_1 = null; if (use_schema) {_v_s_1 = "2";} else {_v_s_1 = "lord_simple";} if (_v_a_l_u_e[_v_s_1] != null) { __isset.lord_simple = true; _lord_simple = new MsgLord(); _lord_simple.Read(_v_a_l_u_e[_v_s_1], use_schema); }  }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      Thrift.Protocol.TField field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        // ID 1 must arrive as a List of structs; each element is parsed by MsgPickResult.Read.
        case 1:
          if (field.Type == Thrift.Protocol.TType.List) {
            {
              Pick_results = new List<MsgPickResult>();
              Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                MsgPickResult _elem2;
                _elem2 = new MsgPickResult();
                _elem2.Read(iprot);
                Pick_results.Add(_elem2);
              }
              iprot.ReadListEnd();
            }
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // ID 2 must arrive as a Struct; a fresh MsgLord is created and fills itself from the same
        // protocol.
        case 2:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Mirrors Read: pick_results goes out as ID 1 and lord_simple as ID 2, each only when flagged
  /// and non-null.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MsgHeroPickpackResponse");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (Pick_results != null && __isset.pick_results) {
      field.Name = "pick_results";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Pick_results.Count));
        foreach (MsgPickResult _iter3 in Pick_results)
        {
          _iter3.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroPickpackResponse(");
    __sb.Append("Pick_results: ");
    __sb.Append(Pick_results);
    __sb.Append(",Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(")");
    return __sb.ToString();
  }

  [Serializable]
  public struct Isset {
    public bool pick_results;
    public bool lord_simple;
  }

}

/// <summary>
/// Request naming a hero by string ID (field 1) and a protect flag (field 2).
/// </summary>
[Serializable]
public class MsgHeroProtectRequest : TBase
{
  private string _hero_id;
  private bool _is_protected;

  public Isset __isset;

  public MsgHeroProtectRequest()
  {
  }

  public string Hero_id
  {
get {
  return _hero_id;
}
set {
  __isset.hero_id = true;
  _hero_id = value;
}
  }

  public bool Is_protected
  {
get {
  return _is_protected;
}
set {
  __isset.is_protected = true;
  _is_protected = value;
}
  }

  /// <summary>
  /// The bool cast requires the JSON value to be a boolean; a present key sets is_protected and its
  /// flag together.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
string _v_s_ = null; if (use_schema) {_v_s_ = "1";} else {_v_s_ = "hero_id";} if (_v_a_l_u_e[_v_s_] != null) { __isset.hero_id = true; _hero_id = (string)_v_a_l_u_e[_v_s_]; }  string _v_s_1 = null; if (use_schema) {_v_s_1 = "2";} else {_v_s_1 = "is_protected";} if (_v_a_l_u_e[_v_s_1] != null) { __isset.is_protected = true; _is_protected = (bool)_v_a_l_u_e[_v_s_1]; }  }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      Thrift.Protocol.TField field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == Thrift.Protocol.TType.String) {
            Hero_id = iprot.ReadString();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Only a Bool wire type is accepted for ID 2; anything else is skipped.
          if (field.Type == Thrift.Protocol.TType.Bool) {
            Is_protected = iprot.ReadBool();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MsgHeroProtectRequest");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    // Because a bool is never null, an explicitly assigned false is still sent; a receiver can
    // tell "unprotect" apart from "not specified" through the flag.
    if (__isset.is_protected) {
      field.Name = "is_protected";
      field.Type = Thrift.Protocol.TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_protected);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroProtectRequest(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Is_protected: ");
    __sb.Append(Is_protected);
    __sb.Append(")");
    return __sb.ToString();
  }

  [Serializable]
  public struct Isset {
    public bool hero_id;
    public bool is_protected;
  }

}

/// <summary>
/// Response wrapping one MsgHero under field ID 1.
/// </summary>
[Serializable]
public class MsgHeroProtectResponse : TBase
{
  private MsgHero _hero;

  public Isset __isset;

  public MsgHeroProtectResponse()
  {
  }

  public MsgHero Hero
  {
get {
  return _hero;
}
set {
  __isset.hero = true;
  _hero = value;
}
  }

  /// <summary>
  /// Builds a new MsgHero from the nested JSON node only when the key is present, passing
  /// use_schema down.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
string _v_s_ = null; if (use_schema) {_v_s_ = "1";} else {_v_s_ = "hero";} if (_v_a_l_u_e[_v_s_] != null) { __isset.hero = true; _hero = new MsgHero(); _hero.Read(_v_a_l_u_e[_v_s_], use_schema); }  }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      Thrift.Protocol.TField field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            Hero = new MsgHero();
            Hero.Read(iprot);
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MsgHeroProtectResponse");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroProtectResponse(");
    __sb.Append("Hero: ");
    // Prints "<null>" when no hero is held, otherwise the nested hero's own ToString output.
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

  [Serializable]
  public struct Isset {
    public bool hero;
  }

}

/// <summary>
/// Request naming an equipment item by string ID (field 1) with a protect flag (field 2), laid out
/// the same way as MsgHeroProtectRequest.
/// </summary>
[Serializable]
public class MsgHeroProtectequipRequest : TBase
{
  private string _equip_id;
  private bool _is_protected;

  public Isset __isset;

  public MsgHeroProtectequipRequest()
  {
  }

  public string Equip_id
  {
get {
  return _equip_id;
}
set {
  __isset.equip_id = true;
  _equip_id = value;
}
  }

  public bool Is_protected
  {
get {
  return _is_protected;
}
set {
  __isset.is_protected = true;
  _is_protected = value;
}
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
// Example with use_schema false and input {"equip_id":"e1","is_protected":true}: both fields are
// stored and both flags are set; with only "equip_id" present, is_protected keeps its previous
// value and flag.
string _v_s_ = null; if (use_schema) {_v_s_ = "1";} else {_v_s_ = "equip_id";} if (_v_a_l_u_e[_v_s_] != null) { __isset.equip_id = true; _equip_id = (string)_v_a_l_u_e[_v_s_]; }  string _v_s_1 = null; if (use_schema) {_v_s_1 = "2";} else {_v_s_1 = "is_protected";} if (_v_a_l_u_e[_v_s_1] != null) { __isset.is_protected = true; _is_protected = (bool)_v_a_l_u_e[_v_s_1]; }  }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      Thrift.Protocol.TField field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == Thrift.Protocol.TType.String) {
            Equip_id = iprot.ReadString();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.Bool) {
            Is_protected = iprot.ReadBool();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MsgHeroProtectequipRequest");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (Equip_id != null && __isset.equip_id) {
      field.Name = "equip_id";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Equip_id);
      oprot.WriteFieldEnd();
    }
    // As in the hero request, an assigned false is written, because only the flag controls whether
    // this field is emitted.
    if (__isset.is_protected) {
      field.Name = "is_protected";
      field.Type = Thrift.Protocol.TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_protected);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroProtectequipRequest(");
    __sb.Append("Equip_id: ");
    __sb.Append(Equip_id);
    __sb.Append(",Is_protected: ");
    __sb.Append(Is_protected);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Two flags, one for equip_id and one for is_protected.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool equip_id;
    public bool is_protected;
  }

}
