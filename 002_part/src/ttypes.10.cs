/*
 * Data classes that carry hero-related requests and responses and convert each one to and from
 * Thrift binary protocol streams and LitJson JSON trees. Each class keeps private fields, an Isset
 * struct of presence flags and public properties whose setters raise those flags. The two Read
 * overloads fill an instance from JSON or from a TProtocol, and Write sends it back to a
 * TProtocol. Write emits only the fields whose flags are set, so a field exists on the wire only
 * after it was assigned by code or by a Read. Nested structs and lists delegate to their own
 * element types' Read and Write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text;
using Thrift;
using Thrift.Collections;
using LitJson;
using Thrift.Protocol;
using Thrift.Transport;
/// <summary>
/// Response with three optional nested structs, Thrift field IDs 1 to 3, each read and written
/// through that type's own Read and Write.
/// </summary>
[Serializable]
public class MsgHeroTraitpointResponse : TBase
  {
    private MsgHero _hero;
    private MsgTrait _level_up_trait;
    private MsgLord _lord;

    /// <summary>
    /// Presence flags, one per field, all false on a new instance. Write consults them, so a field
    /// left unassigned is never sent, even if it has a default value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool hero;
      public bool level_up_trait;
      public bool lord;
    }

    public MsgHeroTraitpointResponse() {
    }

    /// <summary>
    /// Any assignment raises the flag, including null. Write still skips a null struct because it
    /// tests for non-null as well as the flag.
    /// </summary>
    public MsgHero Hero {
      get {
        return _hero;
      }
      set {
        __isset.hero = true;
        this._hero = value;
      }
    }

    public MsgTrait Level_up_trait {
      get {
        return _level_up_trait;
      }
      set {
        __isset.level_up_trait = true;
        this._level_up_trait = value;
      }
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

    /// <summary>
    /// Fills the fields from a LitJson object. Keys that are absent are skipped, and the matching
    /// fields and flags keep whatever values they held before the call.
    /// </summary>
    public void Read (JsonData _value, bool use_schema)
    {
      string key_name;
      // With use_schema the keys are the Thrift field IDs as strings, so "1" here lines up with
      // case 1 in the binary Read and ID 1 in Write. Without it the snake_case field names are
      // used. For example, {"1": {...}} fills Hero only when use_schema is true.
      if (use_schema)
      {
        key_name = "1";
      } else {
        key_name = "hero";
      }
      // A field is read only when the lookup yields a non-null value, and then a fresh nested
      // object is built rather than merging into an existing one.
      if (_value[key_name] != null) {
        __isset.hero = true;
        Hero = new MsgHero();
        Hero.Read(_value[key_name], use_schema);
      }
      if (use_schema)
      {
        key_name = "2";
      } else {
        key_name = "level_up_trait";
      }
      if (_value[key_name] != null) {
        __isset.level_up_trait = true;
        Level_up_trait = new MsgTrait();
        Level_up_trait.Read(_value[key_name], use_schema);
      }
      if (use_schema)
      {
        key_name = "3";
      } else {
        key_name = "lord";
      }
      if (_value[key_name] != null) {
        __isset.lord = true;
        Lord = new MsgLord();
        Lord.Read(_value[key_name], use_schema);
      }
    }

    /// <summary>
    /// Reads fields until the Stop marker, in whatever order they arrive. It does not clear the
    /// instance first, so fields missing from the stream keep their earlier values on a reused
    /// object.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      {
        TField field;
        iprot.ReadStructBegin();
        // The stream carries no field count. The loop ends only on a Stop field, which every Write
        // here emits last.
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop) { 
            break;
          }
          // Dispatch is by numeric field ID, not name. Each case also checks the wire type, so an
          // ID carrying an unexpected type is consumed and ignored instead of misreading the
          // stream.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Struct) {
                Hero = new MsgHero();
                Hero.Read(iprot);
              } else { 
                // Skip consumes the whole value of the given type, keeping the stream aligned for
                // the next field header.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                Level_up_trait = new MsgTrait();
                Level_up_trait.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Lord = new MsgLord();
                Lord.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs are skipped. This lets a reader accept messages that carry fields it
            // does not declare.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Each field header must be closed before the next ReadFieldBegin, so that protocols
          // which track nesting stay in step.
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }
    }

    /// <summary>
    /// Writes the set, non-null fields in ascending ID order and then the Stop marker that the Read
    /// loop depends on.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgHeroTraitpointResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field header. Its name, type and ID are all overwritten
      // before each WriteFieldBegin.
      TField field = new TField();
      // Both checks must pass. A flag set by assigning null still writes nothing, and a non-null
      // value that was never flagged is never written.
      if (Hero != null && __isset.hero) {
        field.Name = "hero";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Hero.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Level_up_trait != null && __isset.level_up_trait) {
        field.Name = "level_up_trait";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Level_up_trait.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Lord != null && __isset.lord) {
        field.Name = "lord";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Lord.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Without this marker, Read on the other side would keep reading field headers past the end
      // of the struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Null nested structs print as "&lt;null&gt;". Set ones use their own ToString, so output
    /// nests for deeper structures.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgHeroTraitpointResponse(");
      __sb.Append("Hero: ");
      __sb.Append(Hero != null ? Hero.ToString() : "<null>");
      __sb.Append(",Level_up_trait: ");
      __sb.Append(Level_up_trait != null ? Level_up_trait.ToString() : "<null>");
      __sb.Append(",Lord: ");
      __sb.Append(Lord != null ? Lord.ToString() : "<null>");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

/// <summary>
/// Pairs one unit with a list of units. Field 1 is a struct and field 2 is a list of structs. Clone
/// gives a shallow copy.
/// </summary>
[Serializable]
public class MsgHeroUnit : TBase, ICloneable
  {
    private MsgUnit _unit;
    private List<MsgUnit> _next_units;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool unit;
      public bool next_units;
    }

    public MsgHeroUnit() {
    }

    public MsgUnit Unit {
      get {
        return _unit;
      }
      set {
        __isset.unit = true;
        this._unit = value;
      }
    }

    /// <summary>
    /// Assigning the list raises the flag, but later Add or Remove calls on the same list do not
    /// touch the flags. Write reads the list contents at the time it runs.
    /// </summary>
    public List<MsgUnit> Next_units {
      get {
        return _next_units;
      }
      set {
        __isset.next_units = true;
        this._next_units = value;
      }
    }

    public void Read (JsonData _value, bool use_schema)
    {
      string key_name;
      if (use_schema)
      {
        key_name = "1";
      } else {
        key_name = "unit";
      }
      if (_value[key_name] != null) {
        __isset.unit = true;
        Unit = new MsgUnit();
        Unit.Read(_value[key_name], use_schema);
      }
      if (use_schema)
      {
        key_name = "2";
      } else {
        key_name = "next_units";
      }
      // A present key always replaces Next_units with a new list, so an empty JSON array yields an
      // empty, flagged list rather than null.
      if (_value[key_name] != null) {
        __isset.next_units = true;
        Next_units = new List<MsgUnit>();
        JsonData __list2 = _value[key_name];
        // Elements are indexed positionally up to Count, and each element is read with the same
        // use_schema choice as the parent. For example, [{}, {}] yields two MsgUnit objects.
        for (int _list2_index = 0; _list2_index < __list2.Count; _list2_index++)
        {
          MsgUnit _list2_element;
          _list2_element = new MsgUnit();
          _list2_element.Read(__list2[_list2_index], use_schema);
          Next_units.Add(_list2_element);
        }
      }
    }

    public void Read (TProtocol iprot)
    {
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
                Unit = new MsgUnit();
                Unit.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              // Field 2 is accepted only as a list. Any other wire type is skipped as a whole.
              if (field.Type == TType.List) {
                Next_units = new List<MsgUnit>();
                {
                  // The list header supplies the element count that bounds the loop. A count of
                  // zero leaves an empty list that still counts as set.
                  TList _list2 = iprot.ReadListBegin();
                  for( int _list2_index = 0; _list2_index < _list2.Count; ++_list2_index)
                  {
                    MsgUnit _list2_element;
                    _list2_element = new MsgUnit();
                    _list2_element = new MsgUnit();
                    _list2_element.Read(iprot);
                    Next_units.Add(_list2_element);
                  }
                  // The list is closed after exactly Count elements. The Struct element type
                  // announced by Write is not checked here.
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgHeroUnit");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Unit != null && __isset.unit) {
        field.Name = "unit";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Unit.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // An empty list is still written, as a list header with count zero, as long as it is
      // non-null and flagged.
      if (Next_units != null && __isset.next_units) {
        field.Name = "next_units";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the current count, so the list must not change
          // while it is being written.
          oprot.WriteListBegin(new TList(TType.Struct, Next_units.Count));
          foreach (MsgUnit _iter3 in Next_units)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgHeroUnit(");
      __sb.Append("Unit: ");
      __sb.Append(Unit != null ? Unit.ToString() : "<null>");
      __sb.Append(",Next_units: ");
      // Here the list object itself is appended, without expanding its elements the way the nested
      // struct fields are expanded.
      __sb.Append(Next_units);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// MemberwiseClone copies the fields and the Isset struct, but the clone shares the same Unit
    /// object and the same Next_units list with the original.
    /// </summary>
    public object Clone() {
      return MemberwiseClone();
    }

  }

/// <summary>
/// Request with a string field 1 and a bool field 2. A bool field is written whenever its flag is
/// set, whatever its value.
/// </summary>
[Serializable]
public class MsgHeroUnitreset2Request : TBase
  {
    private string _hero_id;
    private bool _is_first;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool hero_id;
      public bool is_first;
    }

    public MsgHeroUnitreset2Request() {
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

    /// <summary>
    /// The bool defaults to false, and only the flag tells an explicit false apart from an
    /// unassigned one.
    /// </summary>
    public bool Is_first {
      get {
        return _is_first;
      }
      set {
        __isset.is_first = true;
        this._is_first = value;
      }
    }

    public void Read (JsonData _value, bool use_schema)
    {
      string key_name;
      if (use_schema)
      {
        key_name = "1";
      } else {
        key_name = "hero_id";
      }
      if (_value[key_name] != null) {
        __isset.hero_id = true;
        // The explicit LitJson conversion needs the JSON value to hold a string. It is stored as
        // is, with no trimming or validation.
        Hero_id = (string)_value[key_name];
      }
      if (use_schema)
      {
        key_name = "2";
      } else {
        key_name = "is_first";
      }
      if (_value[key_name] != null) {
        __isset.is_first = true;
        // The same conversion applies with a JSON boolean. A key that is present but holds another
        // JSON type is not coerced here.
        Is_first = (bool)_value[key_name];
      }
    }

    public void Read (TProtocol iprot)
    {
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
              // The wire type must be Bool for the value to be taken. Otherwise the field is
              // skipped and Is_first and its flag stay unchanged.
              if (field.Type == TType.Bool) {
                Is_first = iprot.ReadBool();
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgHeroUnitreset2Request");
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
      // Value types have no null check, so a flagged false is written as an explicit false field,
      // while an unflagged field is omitted entirely.
      if (__isset.is_first) {
        field.Name = "is_first";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_first);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgHeroUnitreset2Request(");
      __sb.Append("Hero_id: ");
      // A null string appends nothing, so a missing Hero_id prints as an empty value rather than
      // "<null>". The bool prints as True or False.
      __sb.Append(Hero_id);
      __sb.Append(",Is_first: ");
      __sb.Append(Is_first);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

/// <summary>
/// Response with three nested structs, unit, hero and lord, under IDs 1 to 3. Each is handled by
/// its own type's Read and Write.
/// </summary>
[Serializable]
public class MsgHeroUnitreset2Response : TBase
  {
    private MsgUnit _unit;
    private MsgHero _hero;
    private MsgLord _lord;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool unit;
      public bool hero;
      public bool lord;
    }

    public MsgHeroUnitreset2Response() {
    }

    public MsgUnit Unit {
      get {
        return _unit;
      }
      set {
        __isset.unit = true;
        this._unit = value;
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

    public MsgLord Lord {
      get {
        return _lord;
      }
      set {
        __isset.lord = true;
        this._lord = value;
      }
    }

    /// <summary>
    /// The JSON keys "1", "2" and "3", or their names, map to unit, hero and lord in that order,
    /// matching the binary IDs used below.
    /// </summary>
    public void Read (JsonData _value, bool use_schema)
    {
      string key_name;
      if (use_schema)
      {
        key_name = "1";
      } else {
        key_name = "unit";
      }
      if (_value[key_name] != null) {
        __isset.unit = true;
        Unit = new MsgUnit();
        Unit.Read(_value[key_name], use_schema);
      }
      if (use_schema)
      {
        key_name = "2";
      } else {
        key_name = "hero";
      }
      if (_value[key_name] != null) {
        __isset.hero = true;
        Hero = new MsgHero();
        Hero.Read(_value[key_name], use_schema);
      }
      if (use_schema)
      {
        key_name = "3";
      } else {
        key_name = "lord";
      }
      if (_value[key_name] != null) {
        __isset.lord = true;
        Lord = new MsgLord();
        Lord.Read(_value[key_name], use_schema);
      }
    }

    /// <summary>
    /// The field order follows the IDs in the stream, not the JSON order. A repeated ID replaces
    /// the earlier value with a newly read object.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
                Unit = new MsgUnit();
                Unit.Read(iprot);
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
            case 3:
              if (field.Type == TType.Struct) {
                Lord = new MsgLord();
                Lord.Read(iprot);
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
    }

    /// <summary>
    /// Fields go out as unit, hero, lord. Any one of them can be absent without affecting the
    /// others.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgHeroUnitreset2Response");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Unit != null && __isset.unit) {
        field.Name = "unit";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Unit.Write(oprot);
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
      if (Lord != null && __isset.lord) {
        field.Name = "lord";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Lord.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgHeroUnitreset2Response(");
      __sb.Append("Unit: ");
      __sb.Append(Unit != null ? Unit.ToString() : "<null>");
      __sb.Append(",Hero: ");
      __sb.Append(Hero != null ? Hero.ToString() : "<null>");
      __sb.Append(",Lord: ");
      __sb.Append(Lord != null ? Lord.ToString() : "<null>");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

/// <summary>
/// Request with one string field, ID 1. An instance whose Hero_id was never set, or was set to
/// null, writes only the Stop marker.
/// </summary>
[Serializable]
public class MsgHeroUnitresetRequest : TBase
  {
    private string _hero_id;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool hero_id;
    }

    public MsgHeroUnitresetRequest() {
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

    public void Read (JsonData _value, bool use_schema)
    {
      string key_name;
      if (use_schema)
      {
        key_name = "1";
      } else {
        key_name = "hero_id";
      }
      // On a reused instance, a JSON object without the key leaves the previous Hero_id in place.
      if (_value[key_name] != null) {
        __isset.hero_id = true;
        Hero_id = (string)_value[key_name];
      }
    }

    public void Read (TProtocol iprot)
    {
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgHeroUnitresetRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // For example, setting Hero_id to "h" gives one String field with ID 1 followed by Stop.
      // Leaving it unset gives an empty struct.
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
      StringBuilder __sb = new StringBuilder("MsgHeroUnitresetRequest(");
      __sb.Append("Hero_id: ");
      __sb.Append(Hero_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

/// <summary>
/// Has the same field layout, IDs and wire types as the reset2 response, so either class can decode
/// the other's bytes field for field.
/// </summary>
[Serializable]
public class MsgHeroUnitresetResponse : TBase
  {
    private MsgUnit _unit;
    private MsgHero _hero;
    private MsgLord _lord;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool unit;
      public bool hero;
      public bool lord;
    }

    public MsgHeroUnitresetResponse() {
    }

    public MsgUnit Unit {
      get {
        return _unit;
      }
      set {
        __isset.unit = true;
        this._unit = value;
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

    public MsgLord Lord {
      get {
        return _lord;
      }
      set {
        __isset.lord = true;
        this._lord = value;
      }
    }

    public void Read (JsonData _value, bool use_schema)
    {
      string key_name;
      if (use_schema)
      {
        key_name = "1";
      } else {
        key_name = "unit";
      }
      if (_value[key_name] != null) {
        __isset.unit = true;
        Unit = new MsgUnit();
        Unit.Read(_value[key_name], use_schema);
      }
      if (use_schema)
      {
        key_name = "2";
      } else {
        key_name = "hero";
      }
      if (_value[key_name] != null) {
        __isset.hero = true;
        Hero = new MsgHero();
        Hero.Read(_value[key_name], use_schema);
      }
      if (use_schema)
      {
        key_name = "3";
      } else {
        key_name = "lord";
      }
      if (_value[key_name] != null) {
        __isset.lord = true;
        Lord = new MsgLord();
        Lord.Read(_value[key_name], use_schema);
      }
    }

    /// <summary>
    /// A nested struct sent under a known ID but with the wrong wire type is dropped silently,
    /// leaving that property and its flag untouched.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
                Unit = new MsgUnit();
                Unit.Read(iprot);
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
            case 3:
              if (field.Type == TType.Struct) {
                Lord = new MsgLord();
                Lord.Read(iprot);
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
    }

    /// <summary>
    /// The struct name passed to WriteStructBegin is only the label of this class. The fields
    /// themselves are identified by ID.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgHeroUnitresetResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Unit != null && __isset.unit) {
        field.Name = "unit";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Unit.Write(oprot);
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
      if (Lord != null && __isset.lord) {
        field.Name = "lord";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Lord.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgHeroUnitresetResponse(");
      __sb.Append("Unit: ");
      __sb.Append(Unit != null ? Unit.ToString() : "<null>");
      __sb.Append(",Hero: ");
      __sb.Append(Hero != null ? Hero.ToString() : "<null>");
      __sb.Append(",Lord: ");
      __sb.Append(Lord != null ? Lord.ToString() : "<null>");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

/// <summary>
/// Request with two strings and a bool, IDs 1 to 3. The strings are omitted when null or unset, and
/// the bool is omitted when unset.
/// </summary>
[Serializable]
public class MsgHeroUnitupgradeRequest : TBase
  {
    private string _hero_id;
    private string _unit_id;
    private bool _use_book;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool hero_id;
      public bool unit_id;
      public bool use_book;
    }

    public MsgHeroUnitupgradeRequest() {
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

    public string Unit_id {
      get {
        return _unit_id;
      }
      set {
        __isset.unit_id = true;
        this._unit_id = value;
      }
    }

    public bool Use_book {
      get {
        return _use_book;
      }
      set {
        __isset.use_book = true;
        this._use_book = value;
      }
    }

    public void Read (JsonData _value, bool use_schema)
    {
      string key_name;
      if (use_schema)
      {
        key_name = "1";
      } else {
        key_name = "hero_id";
      }
      if (_value[key_name] != null) {
        __isset.hero_id = true;
        Hero_id = (string)_value[key_name];
      }
      if (use_schema)
      {
        key_name = "2";
      } else {
        key_name = "unit_id";
      }
      if (_value[key_name] != null) {
        __isset.unit_id = true;
        Unit_id = (string)_value[key_name];
      }
      if (use_schema)
      {
        key_name = "3";
      } else {
        key_name = "use_book";
      }
      // Under use_schema the bool is looked up under "3", so a JSON object keyed by names would
      // give no value for it in that mode.
      if (_value[key_name] != null) {
        __isset.use_book = true;
        Use_book = (bool)_value[key_name];
      }
    }

    public void Read (TProtocol iprot)
    {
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
                Unit_id = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              // As with the other fields, a mismatched wire type here means the value is skipped,
              // not converted.
              if (field.Type == TType.Bool) {
                Use_book = iprot.ReadBool();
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgHeroUnitupgradeRequest");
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
      // The two string fields are checked one by one. Either can be sent without the other.
      if (Unit_id != null && __isset.unit_id) {
        field.Name = "unit_id";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Unit_id);
        oprot.WriteFieldEnd();
      }
      // For example, Hero_id "h" and Use_book false, with Unit_id never set, write field 1 and
      // field 3 carrying false, then Stop.
      if (__isset.use_book) {
        field.Name = "use_book";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Use_book);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// All three values print in declaration order. Unset strings show as empty and an unset bool
    /// shows as False.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgHeroUnitupgradeRequest(");
      __sb.Append("Hero_id: ");
      __sb.Append(Hero_id);
      __sb.Append(",Unit_id: ");
      __sb.Append(Unit_id);
      __sb.Append(",Use_book: ");
      __sb.Append(Use_book);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
