/*
 * Holds message structs that each load themselves from a LitJson tree or a Thrift protocol stream
 * and write themselves back to a Thrift protocol. Every struct pairs private backing fields with
 * public properties whose setters raise a matching flag in a nested Isset struct, and those flags,
 * with a null check for reference fields, decide which fields Write emits. Protocol reading loops
 * over fields until a Stop marker, dispatches on the numeric field ID and skips any value whose ID
 * or wire type it does not expect. Nested structs and list elements are handled by calling their
 * own Read and Write, so decoding and encoding run depth-first through the members.
 */
using System;
using Thrift;
using System.Collections.Generic;
using System.Text;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
/// <summary>
/// Request carrying one string identifier (field 1) and a list of strings (field 2); both are
/// optional on the wire and tracked by __isset.
/// </summary>
[Serializable]
public class MsgHeroTrainRequest : TBase
{
/// <summary>
/// Field 1 on the wire, under the JSON key "1" in schema mode or "hero_id" otherwise.
/// </summary>
private string _hero_id;
/// <summary>
/// Field 2, a list of strings; the JSON key is "2" in schema mode or "ingredients" otherwise.
/// </summary>
private List<string> _ingredients;

  /// <summary>
  /// One flag per field, raised when the field is assigned through its property or found during a
  /// read; nothing in the shown code lowers a flag again.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool hero_id;
    public bool ingredients;
  }

  public MsgHeroTrainRequest() {
  }

  /// <summary>
  /// Assigning null still raises the flag, but Write also checks for null, so a null value is never
  /// sent.
  /// </summary>
  public string Hero_id {
    get {
      return _hero_id;
    }
    set {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public List<string> Ingredients {
    get {
      return _ingredients;
    }
    set {
      __isset.ingredients = true;
      this._ingredients = value;
    }
  }

  /// <summary>
  /// Public and writable, so callers can raise or clear a flag directly; clearing it keeps the
  /// value but stops Write from emitting it.
  /// </summary>
  public Isset __isset;
  /// <summary>
  /// Loads fields from a parsed JSON object. With use_schema true, fields are looked up by their
  /// numeric ID as a string, otherwise by their name; for example {"1":"h7","2":["a","b"]} in
  /// schema mode gives Hero_id "h7" and Ingredients ["a","b"], both flagged. Fields missing from
  /// the JSON keep whatever value the instance already had, because nothing is reset first.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _tmp0 = null;
    if (use_schema)
    {
      _tmp0 = "1";
    }
    else
    {
      _tmp0 = "hero_id";
    }
    // A null result is treated as absent: the field is neither assigned nor flagged.
    if(_v_a_l_u_e[_tmp0]!=null)
    {
      __isset.hero_id = true;
      _hero_id = (string)_v_a_l_u_e[_tmp0];
    }
    string _tmp1 = null;
    if (use_schema)
    {
      _tmp1 = "2";
    }
    else
    {
      _tmp1 = "ingredients";
    }
    if(_v_a_l_u_e[_tmp1]!=null)
    {
      __isset.ingredients = true;
      // A fresh list replaces any earlier one, so elements are never appended to a previous read.
      _ingredients = new List<string>();
      var _list2 = _v_a_l_u_e[_tmp1];
      for(int _i3 = 0; _i3 < _list2.Count; ++_i3)
      {
        string _item4;
        _item4 = (string)_list2[_i3];
        _ingredients.Add(_item4);
      }
    }
  }

  /// <summary>
  /// Decodes the struct from a Thrift protocol. Values go through the public properties, so each
  /// one read also raises its isset flag; fields absent from the stream keep their earlier values.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // Stop ends the struct; ReadStructEnd below must still run to keep the protocol's state
      // balanced.
      if (field.Type == TType.Stop) { 
        break;
      }
      // Dispatch is by numeric ID, not by name, so renaming a field does not affect decoding but
      // renumbering one does.
      switch (field.ID)
      {
        case 1:
          // A matching ID with an unexpected wire type is skipped rather than failing, leaving
          // that field unset.
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // The list is built through the property and then filled via its getter; the count
              // from ReadListBegin sets how many strings are consumed.
              Ingredients = new List<string>();
              TList _list5 = iprot.ReadListBegin();
              for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
              {
                string _elem7 = null;
                _elem7 = iprot.ReadString();
                Ingredients.Add(_elem7);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // Unknown IDs are skipped whole, so a sender with extra fields can still be decoded.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Encodes the struct, emitting fields in ascending ID order and only those both flagged and
  /// non-null, then a Stop marker. An empty but set list is still written with a count of 0.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroTrainRequest");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field, with name, type and ID overwritten before
    // each WriteFieldBegin.
    TField field = new TField();
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    if (Ingredients != null && __isset.ingredients) {
      field.Name = "ingredients";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and count up front, so the reader knows how
        // many strings follow; for two ingredients it is (String, 2).
        oprot.WriteListBegin(new TList(TType.String, Ingredients.Count));
        foreach (string _iter8 in Ingredients)
        {
          oprot.WriteString(_iter8);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the reader's field loop; without it Read would keep consuming
    // bytes.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line debug text; flags are not consulted, so unset fields print as their current
  /// values.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroTrainRequest(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Ingredients: ");
    // StringBuilder.Append(object) calls List<T>.ToString, which gives the list's type name, not
    // its elements.
    __sb.Append(Ingredients);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Response made of four optional nested structs (IDs 1 to 4), each decoded and encoded by its own
/// Read and Write.
/// </summary>
[Serializable]
public class MsgHeroTrainResponse : TBase
{
private MsgHero _hero;
private MsgTask _task;
private MsgLord _lord_simple;
private MsgTrain _train;

  [Serializable]
  public struct Isset {
    public bool hero;
    public bool task;
    public bool lord_simple;
    public bool train;
  }

  public MsgHeroTrainResponse() {
  }

  public MsgHero Hero {
    get {
      return _hero;
    }
    set {
      __isset.hero = true;
      this._hero = value;
    }
  }

  public MsgTask Task {
    get {
      return _task;
    }
    set {
      __isset.task = true;
      this._task = value;
    }
  }

  public MsgLord Lord_simple {
    get {
      return _lord_simple;
    }
    set {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public MsgTrain Train {
    get {
      return _train;
    }
    set {
      __isset.train = true;
      this._train = value;
    }
  }

  public Isset __isset;
  /// <summary>
  /// Same key scheme as the other structs; each nested struct present in the JSON is created fresh
  /// and handed the same use_schema value, so the whole tree uses one key style.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _tmp0 = null;
    if (use_schema)
    {
      _tmp0 = "1";
    }
    else
    {
      _tmp0 = "hero";
    }
    if(_v_a_l_u_e[_tmp0]!=null)
    {
      __isset.hero = true;
      // A new instance is created before reading, so values from an earlier nested object are not
      // carried over.
      _hero = new MsgHero();
      _hero.Read(_v_a_l_u_e[_tmp0], use_schema);
    }
    string _tmp1 = null;
    if (use_schema)
    {
      _tmp1 = "2";
    }
    else
    {
      _tmp1 = "task";
    }
    if(_v_a_l_u_e[_tmp1]!=null)
    {
      __isset.task = true;
      _task = new MsgTask();
      _task.Read(_v_a_l_u_e[_tmp1], use_schema);
    }
    string _tmp2 = null;
    if (use_schema)
    {
      _tmp2 = "3";
    }
    else
    {
      _tmp2 = "lord_simple";
    }
    if(_v_a_l_u_e[_tmp2]!=null)
    {
      __isset.lord_simple = true;
      _lord_simple = new MsgLord();
      _lord_simple.Read(_v_a_l_u_e[_tmp2], use_schema);
    }
    string _tmp3 = null;
    if (use_schema)
    {
      _tmp3 = "4";
    }
    else
    {
      _tmp3 = "train";
    }
    if(_v_a_l_u_e[_tmp3]!=null)
    {
      __isset.train = true;
      _train = new MsgTrain();
      _train.Read(_v_a_l_u_e[_tmp3], use_schema);
    }
  }

  /// <summary>
  /// Each struct-typed field is read by recursing into the member's Read on the same protocol,
  /// which consumes that member's fields and its own Stop marker.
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
            // The new instance is assigned through the property first, raising its flag before its
            // contents are read.
            Hero = new MsgHero();
            Hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Task = new MsgTask();
            Task.Read(iprot);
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
          if (field.Type == TType.Struct) {
            Train = new MsgTrain();
            Train.Read(iprot);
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
  /// Nested members are written inline between WriteFieldBegin and WriteFieldEnd; each writes its
  /// own struct framing and Stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroTrainResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Hero must be non-null here, which the condition above ensures.
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Task != null && __isset.task) {
      field.Name = "task";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Task.Write(oprot);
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
    if (Train != null && __isset.train) {
      field.Name = "train";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Train.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested members print with their own ToString, or "&lt;null&gt;" when absent.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroTrainResponse(");
    __sb.Append("Hero: ");
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(",Task: ");
    __sb.Append(Task== null ? "<null>" : Task.ToString());
    __sb.Append(",Lord_simple: ");
    // Appended without the null check used for the other members; StringBuilder appends nothing
    // for a null object, so an absent value leaves the text after the label empty.
    __sb.Append(Lord_simple);
    __sb.Append(",Train: ");
    __sb.Append(Train== null ? "<null>" : Train.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Request with a single optional string identifier as field 1.
/// </summary>
[Serializable]
public class MsgHeroTraininfoRequest : TBase
{
private string _hero_id;

  [Serializable]
  public struct Isset {
    public bool hero_id;
  }

  public MsgHeroTraininfoRequest() {
  }

  public string Hero_id {
    get {
      return _hero_id;
    }
    set {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public Isset __isset;
  /// <summary>
  /// Key is "1" in schema mode or "hero_id" otherwise; a null lookup leaves the field unset.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _tmp0 = null;
    if (use_schema)
    {
      _tmp0 = "1";
    }
    else
    {
      _tmp0 = "hero_id";
    }
    if(_v_a_l_u_e[_tmp0]!=null)
    {
      __isset.hero_id = true;
      _hero_id = (string)_v_a_l_u_e[_tmp0];
    }
  }

  /// <summary>
  /// Reads field 1 as a string; any other ID, or field 1 with another wire type, is skipped.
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
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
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
  /// Writes field 1 only when it is flagged and non-null, then always writes the Stop marker, so an
  /// empty request is just struct framing.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroTraininfoRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroTraininfoRequest(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Response with two lists of nested structs (IDs 1 and 2) and one 32-bit integer (ID 3).
/// </summary>
[Serializable]
public class MsgHeroTraininfoResponse : TBase
{
private List<MsgExpTable> _exp_table;
private List<MsgVictim> _victims;
/// <summary>
/// A value type, so it is 0 until set; only the isset flag tells an unset value from a real 0.
/// </summary>
private int _need_time;

  [Serializable]
  public struct Isset {
    public bool exp_table;
    public bool victims;
    public bool need_time;
  }

  public MsgHeroTraininfoResponse() {
  }

  public List<MsgExpTable> Exp_table {
    get {
      return _exp_table;
    }
    set {
      __isset.exp_table = true;
      this._exp_table = value;
    }
  }

  public List<MsgVictim> Victims {
    get {
      return _victims;
    }
    set {
      __isset.victims = true;
      this._victims = value;
    }
  }

  /// <summary>
  /// Setting 0 raises the flag, so a deliberate 0 is still written.
  /// </summary>
  public int Need_time {
    get {
      return _need_time;
    }
    set {
      __isset.need_time = true;
      this._need_time = value;
    }
  }

  public Isset __isset;
  /// <summary>
  /// Lists of structs are rebuilt element by element, each element reading its own JSON object with
  /// the same use_schema value.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _tmp0 = null;
    if (use_schema)
    {
      _tmp0 = "1";
    }
    else
    {
      _tmp0 = "exp_table";
    }
    if(_v_a_l_u_e[_tmp0]!=null)
    {
      __isset.exp_table = true;
      _exp_table = new List<MsgExpTable>();
      var _list1 = _v_a_l_u_e[_tmp0];
      // Iterates by index over the JSON array; an empty array yields an empty but flagged list.
      for(int _i2 = 0; _i2 < _list1.Count; ++_i2)
      {
        MsgExpTable _item3;
        _item3 = new MsgExpTable();
        _item3.Read(_list1[_i2], use_schema);
        _exp_table.Add(_item3);
      }
    }
    string _tmp4 = null;
    if (use_schema)
    {
      _tmp4 = "2";
    }
    else
    {
      _tmp4 = "victims";
    }
    if(_v_a_l_u_e[_tmp4]!=null)
    {
      __isset.victims = true;
      _victims = new List<MsgVictim>();
      var _list5 = _v_a_l_u_e[_tmp4];
      for(int _i6 = 0; _i6 < _list5.Count; ++_i6)
      {
        MsgVictim _item7;
        _item7 = new MsgVictim();
        _item7.Read(_list5[_i6], use_schema);
        _victims.Add(_item7);
      }
    }
    string _tmp8 = null;
    if (use_schema)
    {
      _tmp8 = "3";
    }
    else
    {
      _tmp8 = "need_time";
    }
    if(_v_a_l_u_e[_tmp8]!=null)
    {
      __isset.need_time = true;
      // Converted with LitJson's explicit int conversion; the value is flagged whenever the key is
      // present.
      _need_time = (int)_v_a_l_u_e[_tmp8];
    }
  }

  /// <summary>
  /// The two lists and the integer are read by ID; a list or integer arriving under the wrong wire
  /// type is skipped and left unset.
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
          if (field.Type == TType.List) {
            {
              Exp_table = new List<MsgExpTable>();
              TList _list9 = iprot.ReadListBegin();
              // Each element is a separate struct on the wire, so its own Read consumes its fields
              // and Stop marker before the next element starts.
              for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
              {
                MsgExpTable _elem11 = null;
                _elem11 = new MsgExpTable();
                _elem11.Read(iprot);
                Exp_table.Add(_elem11);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Victims = new List<MsgVictim>();
              TList _list12 = iprot.ReadListBegin();
              for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
              {
                MsgVictim _elem14 = null;
                _elem14 = new MsgVictim();
                _elem14.Read(iprot);
                Victims.Add(_elem14);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // Only a 32-bit integer is accepted; for example an I64 sent under ID 3 is skipped and
          // Need_time keeps its earlier value.
          if (field.Type == TType.I32) {
            Need_time = iprot.ReadI32();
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
  /// Writes the two lists when flagged and non-null and the integer whenever it is flagged, in ID
  /// order, then Stop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroTraininfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Exp_table != null && __isset.exp_table) {
      field.Name = "exp_table";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and the list's count, so the reader knows how many
        // nested structs follow.
        oprot.WriteListBegin(new TList(TType.Struct, Exp_table.Count));
        foreach (MsgExpTable _iter15 in Exp_table)
        {
          _iter15.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Victims != null && __isset.victims) {
      field.Name = "victims";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Victims.Count));
        foreach (MsgVictim _iter16 in Victims)
        {
          _iter16.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // There is no null test because the field is an int; the flag alone decides, so an unset field
    // is left out even though its value reads as 0.
    if (__isset.need_time) {
      field.Name = "need_time";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_time);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroTraininfoResponse(");
    __sb.Append("Exp_table: ");
    __sb.Append(Exp_table);
    __sb.Append(",Victims: ");
    __sb.Append(Victims);
    __sb.Append(",Need_time: ");
    // Prints the integer even when unflagged, so an unset value shows as 0.
    __sb.Append(Need_time);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Request with three optional string fields, IDs 1 to 3.
/// </summary>
[Serializable]
public class MsgHeroTraitRequest : TBase
{
private string _hero_id;
private string _trait_id;
private string _slot_id;

  [Serializable]
  public struct Isset {
    public bool hero_id;
    public bool trait_id;
    public bool slot_id;
  }

  public MsgHeroTraitRequest() {
  }

  public string Hero_id {
    get {
      return _hero_id;
    }
    set {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public string Trait_id {
    get {
      return _trait_id;
    }
    set {
      __isset.trait_id = true;
      this._trait_id = value;
    }
  }

  public string Slot_id {
    get {
      return _slot_id;
    }
    set {
      __isset.slot_id = true;
      this._slot_id = value;
    }
  }

  public Isset __isset;
  /// <summary>
  /// Each field is looked up by its ID string in schema mode or its name otherwise, independently,
  /// so any subset may be present.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _tmp0 = null;
    if (use_schema)
    {
      _tmp0 = "1";
    }
    else
    {
      _tmp0 = "hero_id";
    }
    if(_v_a_l_u_e[_tmp0]!=null)
    {
      __isset.hero_id = true;
      _hero_id = (string)_v_a_l_u_e[_tmp0];
    }
    string _tmp1 = null;
    if (use_schema)
    {
      _tmp1 = "2";
    }
    else
    {
      _tmp1 = "trait_id";
    }
    if(_v_a_l_u_e[_tmp1]!=null)
    {
      __isset.trait_id = true;
      _trait_id = (string)_v_a_l_u_e[_tmp1];
    }
    string _tmp2 = null;
    if (use_schema)
    {
      _tmp2 = "3";
    }
    else
    {
      _tmp2 = "slot_id";
    }
    if(_v_a_l_u_e[_tmp2]!=null)
    {
      __isset.slot_id = true;
      _slot_id = (string)_v_a_l_u_e[_tmp2];
    }
  }

  /// <summary>
  /// Each of the three string IDs is read through its property; other IDs and mismatched types are
  /// skipped.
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
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Trait_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Slot_id = iprot.ReadString();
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
  /// Each string is written only when both flagged and non-null, so any subset can be sent; an
  /// empty string counts as present.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroTraitRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    if (Trait_id != null && __isset.trait_id) {
      field.Name = "trait_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Trait_id);
      oprot.WriteFieldEnd();
    }
    if (Slot_id != null && __isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Slot_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroTraitRequest(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Trait_id: ");
    __sb.Append(Trait_id);
    __sb.Append(",Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Response with two optional nested structs, IDs 1 and 2.
/// </summary>
[Serializable]
public class MsgHeroTraitResponse : TBase
{
private MsgLord _lord;
private MsgHero _hero;

  [Serializable]
  public struct Isset {
    public bool lord;
    public bool hero;
  }

  public MsgHeroTraitResponse() {
  }

  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public MsgHero Hero {
    get {
      return _hero;
    }
    set {
      __isset.hero = true;
      this._hero = value;
    }
  }

  public Isset __isset;
  /// <summary>
  /// Each present member is created fresh and reads its own JSON subtree with the same key style.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _tmp0 = null;
    if (use_schema)
    {
      _tmp0 = "1";
    }
    else
    {
      _tmp0 = "lord";
    }
    if(_v_a_l_u_e[_tmp0]!=null)
    {
      __isset.lord = true;
      _lord = new MsgLord();
      _lord.Read(_v_a_l_u_e[_tmp0], use_schema);
    }
    string _tmp1 = null;
    if (use_schema)
    {
      _tmp1 = "2";
    }
    else
    {
      _tmp1 = "hero";
    }
    if(_v_a_l_u_e[_tmp1]!=null)
    {
      __isset.hero = true;
      _hero = new MsgHero();
      _hero.Read(_v_a_l_u_e[_tmp1], use_schema);
    }
  }

  /// <summary>
  /// Both IDs expect struct values and recurse into the member's Read; anything else is skipped.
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
            Hero = new MsgHero();
            Hero.Read(iprot);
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
  /// Writes each member framed as a struct field, only when flagged and non-null, then Stop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroTraitResponse");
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
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Both members print with their own ToString, or "&lt;null&gt;" when absent.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroTraitResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Hero: ");
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Request with two optional string fields, IDs 1 and 2.
/// </summary>
[Serializable]
public class MsgHeroTraitpointRequest : TBase
{
private string _hero_id;
private string _slot_id;

  [Serializable]
  public struct Isset {
    public bool hero_id;
    public bool slot_id;
  }

  public MsgHeroTraitpointRequest() {
  }

  public string Hero_id {
    get {
      return _hero_id;
    }
    set {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public string Slot_id {
    get {
      return _slot_id;
    }
    set {
      __isset.slot_id = true;
      this._slot_id = value;
    }
  }

  public Isset __isset;
  /// <summary>
  /// The JSON keys are "1" and "2" in schema mode or the field names otherwise; absent keys leave
  /// earlier values and flags untouched.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _tmp0 = null;
    if (use_schema)
    {
      _tmp0 = "1";
    }
    else
    {
      _tmp0 = "hero_id";
    }
    if(_v_a_l_u_e[_tmp0]!=null)
    {
      __isset.hero_id = true;
      _hero_id = (string)_v_a_l_u_e[_tmp0];
    }
    string _tmp1 = null;
    if (use_schema)
    {
      _tmp1 = "2";
    }
    else
    {
      _tmp1 = "slot_id";
    }
    if(_v_a_l_u_e[_tmp1]!=null)
    {
      __isset.slot_id = true;
      _slot_id = (string)_v_a_l_u_e[_tmp1];
    }
  }

  /// <summary>
  /// Reads both strings by ID through their properties, skipping unknown IDs and mismatched types.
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
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Slot_id = iprot.ReadString();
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
  /// Emits each string only when flagged and non-null, then the Stop marker the reader's loop
  /// relies on.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroTraitpointRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    if (Slot_id != null && __isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Slot_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints both fields as they stand, whether flagged or not; a null string appends nothing after
  /// its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroTraitpointRequest(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
