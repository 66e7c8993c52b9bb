/*
 * Defines six message types for equipment operations that carry hero, equipment, lord and id data,
 * and convert to and from JSON and a Thrift protocol. Each type keeps private backing fields
 * behind properties whose setters also raise a matching flag in its `__isset` struct. Those flags,
 * together with null checks, decide which fields `Write` emits. JSON reading looks up each member
 * either by its field number as a string or by its field name, depending on `use_schema`, and
 * nested structs and list elements delegate to their own `Read` with the same flag. Thrift reading
 * loops over incoming fields until the stop marker, matches each one by ID and expected type, and
 * skips whatever does not match.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

/// <summary>
/// Carries a hero, a list of equipment and a lord, with field IDs 1, 2 and 3. `Write` emits them in
/// that order, and both readers accept any of them as absent.
/// </summary>
[Serializable]
public class MsgHeroDisarmequipResponse : TBase
{
  private MsgHero _hero;
  private List<MsgEquip> _equips;
  private MsgLord _lord;

  public MsgHeroDisarmequipResponse()
  {
  }

  /// <summary>
  /// Assigning through this setter, even assigning null, marks the field as set; `Write` still
  /// skips it while the value is null.
  /// </summary>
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

  public List<MsgEquip> Equips
  {
    get
    {
      return _equips;
    }
    set
    {
      __isset.equips = true;
      this._equips = value;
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
  /// Per-field presence flags, raised by the property setters and by both readers. They are never
  /// cleared here, so once a field is set it stays marked until the struct is replaced.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero;
    public bool equips;
    public bool lord;
  }



  /// <summary>
  /// Fills fields from a JSON object. With `use_schema` the keys are the field numbers ("1", "2",
  /// "3"); otherwise they are the field names. Only entries that are non-null are read, and fields
  /// that are not found keep whatever value they already had.
  /// </summary>
  public void Read(JsonData _v_a_l_u_e, bool use_schema)
  {
      // The same pattern repeats for every field: pick the numeric or named key, then read the
      // value only when the entry is non-null.
      string _s_c_h_e_m_e__0_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__0_ = "1";
      } else {
        _s_c_h_e_m_e__0_ = "hero";
      }
      if (_v_a_l_u_e[_s_c_h_e_m_e__0_] != null)    {
        __isset.hero = true;
        this.Hero = new MsgHero();
        this.Hero.Read(_v_a_l_u_e[_s_c_h_e_m_e__0_], use_schema);
      }
      string _s_c_h_e_m_e__4_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__4_ = "2";
      } else {
        _s_c_h_e_m_e__4_ = "equips";
      }
      // A fresh list replaces any earlier one, and each array element becomes a new `MsgEquip`
      // read with the same `use_schema` mode. An empty array yields an empty list that is still
      // marked as set.
      if (_v_a_l_u_e[_s_c_h_e_m_e__4_] != null)    {
        __isset.equips = true;
        this.Equips = new List<MsgEquip>();
        JsonData _s_c_h_e_m_e__9_ = _v_a_l_u_e[_s_c_h_e_m_e__4_];
        for (int _i_10 = 0; _i_10 < _s_c_h_e_m_e__9_.Count; _i_10++)
        {
          MsgEquip _s_c_h_e_m_e__5_;
          _s_c_h_e_m_e__5_ = new MsgEquip();
          _s_c_h_e_m_e__5_.Read(_s_c_h_e_m_e__9_[_i_10], use_schema);
        this.Equips.Add(_s_c_h_e_m_e__5_);
        }
      }
      string _s_c_h_e_m_e__12_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__12_ = "3";
      } else {
        _s_c_h_e_m_e__12_ = "lord";
      }
      if (_v_a_l_u_e[_s_c_h_e_m_e__12_] != null)    {
        __isset.lord = true;
        this.Lord = new MsgLord();
        this.Lord.Read(_v_a_l_u_e[_s_c_h_e_m_e__12_], use_schema);
      }
  }

  /// <summary>
  /// Reads Thrift fields until the stop marker. Fields are matched by numeric ID, not name, so
  /// their order on the wire does not matter. If an ID repeats, the later value replaces the
  /// earlier one.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // The stop marker ends the struct. Without this break the loop would read past it.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // The value is read only when the wire type matches the expected type. Otherwise
          // `TProtocolUtil.Skip` consumes the value, so the stream stays aligned for the next
          // field.
          if (field.Type == TType.Struct) {
            Hero = new MsgHero();
            Hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // The list header gives the element count. Exactly that many `MsgEquip` structs are
          // read, and `ReadListEnd` closes the list before `ReadFieldEnd`.
          if (field.Type == TType.List) {
            {
              Equips = new List<MsgEquip>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgEquip _elem18;
                _elem18 = new MsgEquip();
                _elem18 = new MsgEquip();
                _elem18.Read(iprot);
                Equips.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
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
        // Unknown field IDs are consumed and ignored, which lets this reader accept messages that
        // carry extra fields.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Each field, whether read or skipped, is closed before the next `ReadFieldBegin`, as the
      // protocol's begin/end pairing requires.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the set, non-null fields in ascending ID order, then a stop marker. An object with
  /// nothing set produces just the struct begin, the stop marker and the struct end.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroDisarmequipResponse");
    oprot.WriteStructBegin(struc);
    // One `TField` instance is reused; its name, type and ID are overwritten before each
    // `WriteFieldBegin`.
    TField field = new TField();
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Equips != null && __isset.equips) {
      field.Name = "equips";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
        // The list header declares the element type and count before the elements. An empty but
        // set list is written with a count of 0.
        oprot.WriteListBegin(new TList(TType.Struct, Equips.Count));
        foreach (MsgEquip _iter19 in Equips)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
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
    // The stop marker is what lets `Read(TProtocol)` leave its loop, so it must come before
    // `WriteStructEnd`.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroDisarmequipResponse(");
    __sb.Append("Hero: ");
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(",Equips: ");
    // The list is appended through `StringBuilder.Append(object)`, which uses the list's own
    // `ToString` rather than listing each element.
    __sb.Append(Equips);
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Names a target equipment id and a list of ingredient equipment ids, with field IDs 1 and 2. Both
/// are strings on the wire.
/// </summary>
[Serializable]
public class MsgHeroEnchantequipRequest : TBase
{
  private string _equip_id;
  private List<string> _ingredient_equip_ids;

  public MsgHeroEnchantequipRequest()
  {
  }

  public string Equip_id
  {
    get
    {
      return _equip_id;
    }
    set
    {
      __isset.equip_id = true;
      this._equip_id = value;
    }
  }

  public List<string> Ingredient_equip_ids
  {
    get
    {
      return _ingredient_equip_ids;
    }
    set
    {
      __isset.ingredient_equip_ids = true;
      this._ingredient_equip_ids = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool equip_id;
    public bool ingredient_equip_ids;
  }



  /// <summary>
  /// Same keying rule as the other JSON readers: "1"/"2" with `use_schema`, else
  /// "equip_id"/"ingredient_equip_ids".
  /// </summary>
  public void Read(JsonData _v_a_l_u_e, bool use_schema)
  {
      string _s_c_h_e_m_e__0_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__0_ = "1";
      } else {
        _s_c_h_e_m_e__0_ = "equip_id";
      }
      if (_v_a_l_u_e[_s_c_h_e_m_e__0_] != null)    {
        __isset.equip_id = true;
        // This conversion relies on `JsonData` holding a string value at this key.
        this.Equip_id = (string)_v_a_l_u_e[_s_c_h_e_m_e__0_];
      }
      string _s_c_h_e_m_e__2_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__2_ = "2";
      } else {
        _s_c_h_e_m_e__2_ = "ingredient_equip_ids";
      }
      if (_v_a_l_u_e[_s_c_h_e_m_e__2_] != null)    {
        __isset.ingredient_equip_ids = true;
        this.Ingredient_equip_ids = new List<string>();
        JsonData _s_c_h_e_m_e__4_ = _v_a_l_u_e[_s_c_h_e_m_e__2_];
        for (int _i_5 = 0; _i_5 < _s_c_h_e_m_e__4_.Count; _i_5++)
        {
          string _s_c_h_e_m_e__3_;
          // Each array element is converted to a string in order, so the list keeps the array's
          // order and any duplicates.
          _s_c_h_e_m_e__3_ = (string)_s_c_h_e_m_e__4_[_i_5];
        this.Ingredient_equip_ids.Add(_s_c_h_e_m_e__3_);
        }
      }
  }

  /// <summary>
  /// Thrift reader for the two string fields. An ingredient list whose wire type is not List is
  /// skipped whole, leaving `Ingredient_equip_ids` unchanged.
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
            Equip_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Reads exactly the declared count of strings, then closes the list. For example, a
          // header with count 2 yields a two-element list.
          if (field.Type == TType.List) {
            {
              Ingredient_equip_ids = new List<string>();
              TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                string _elem2;
                _elem2 = null;
                _elem2 = iprot.ReadString();
                Ingredient_equip_ids.Add(_elem2);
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
  /// Writes `equip_id` and then the ingredient list, each only when set and non-null. Elements are
  /// written in list order as strings.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroEnchantequipRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Equip_id != null && __isset.equip_id) {
      field.Name = "equip_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Equip_id);
      oprot.WriteFieldEnd();
    }
    // A list set to null is left out entirely, while a set empty list is written with a count of
    // 0.
    if (Ingredient_equip_ids != null && __isset.ingredient_equip_ids) {
      field.Name = "ingredient_equip_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.String, Ingredient_equip_ids.Count));
        foreach (string _iter3 in Ingredient_equip_ids)
        {
          oprot.WriteString(_iter3);
        }
        oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null `Equip_id` appends nothing after its label, because `StringBuilder.Append` with a null
  /// string adds no text.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroEnchantequipRequest(");
    __sb.Append("Equip_id: ");
    __sb.Append(Equip_id);
    __sb.Append(",Ingredient_equip_ids: ");
    __sb.Append(Ingredient_equip_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Result message with five fields: a success flag (ID 1), the target equipment (2), a hero (3), an
/// equipment list (4) and a lord (5).
/// </summary>
[Serializable]
public class MsgHeroEnchantequipResponse : TBase
{
  private bool _is_succeed;
  private MsgEquip _target_equip;
  private MsgHero _hero;
  private List<MsgEquip> _equips;
  private MsgLord _lord_simple;

  public MsgHeroEnchantequipResponse()
  {
  }

  public bool Is_succeed
  {
    get
    {
      return _is_succeed;
    }
    set
    {
      __isset.is_succeed = true;
      this._is_succeed = value;
    }
  }

  public MsgEquip Target_equip
  {
    get
    {
      return _target_equip;
    }
    set
    {
      __isset.target_equip = true;
      this._target_equip = value;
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

  public List<MsgEquip> Equips
  {
    get
    {
      return _equips;
    }
    set
    {
      __isset.equips = true;
      this._equips = value;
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


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool is_succeed;
    public bool target_equip;
    public bool hero;
    public bool equips;
    public bool lord_simple;
  }



  /// <summary>
  /// JSON keys run from "1" to "5" with `use_schema`, or from "is_succeed" to "lord_simple" without
  /// it. Nested structs and list elements are read with the same mode.
  /// </summary>
  public void Read(JsonData _v_a_l_u_e, bool use_schema)
  {
      string _s_c_h_e_m_e__0_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__0_ = "1";
      } else {
        _s_c_h_e_m_e__0_ = "is_succeed";
      }
      if (_v_a_l_u_e[_s_c_h_e_m_e__0_] != null)    {
        __isset.is_succeed = true;
        // A JSON value present at this key is converted to bool and marks `is_succeed` as set, so
        // `Write` will emit it even when the value is false.
        this.Is_succeed = (bool)_v_a_l_u_e[_s_c_h_e_m_e__0_];
      }
      string _s_c_h_e_m_e__2_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__2_ = "2";
      } else {
        _s_c_h_e_m_e__2_ = "target_equip";
      }
      if (_v_a_l_u_e[_s_c_h_e_m_e__2_] != null)    {
        __isset.target_equip = true;
        this.Target_equip = new MsgEquip();
        this.Target_equip.Read(_v_a_l_u_e[_s_c_h_e_m_e__2_], use_schema);
      }
      string _s_c_h_e_m_e__6_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__6_ = "3";
      } else {
        _s_c_h_e_m_e__6_ = "hero";
      }
      if (_v_a_l_u_e[_s_c_h_e_m_e__6_] != null)    {
        __isset.hero = true;
        this.Hero = new MsgHero();
        this.Hero.Read(_v_a_l_u_e[_s_c_h_e_m_e__6_], use_schema);
      }
      string _s_c_h_e_m_e__10_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__10_ = "4";
      } else {
        _s_c_h_e_m_e__10_ = "equips";
      }
      if (_v_a_l_u_e[_s_c_h_e_m_e__10_] != null)    {
        __isset.equips = true;
        this.Equips = new List<MsgEquip>();
        JsonData _s_c_h_e_m_e__15_ = _v_a_l_u_e[_s_c_h_e_m_e__10_];
        for (int _i_16 = 0; _i_16 < _s_c_h_e_m_e__15_.Count; _i_16++)
        {
          MsgEquip _s_c_h_e_m_e__11_;
          _s_c_h_e_m_e__11_ = new MsgEquip();
          _s_c_h_e_m_e__11_.Read(_s_c_h_e_m_e__15_[_i_16], use_schema);
        this.Equips.Add(_s_c_h_e_m_e__11_);
        }
      }
      string _s_c_h_e_m_e__19_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__19_ = "5";
      } else {
        _s_c_h_e_m_e__19_ = "lord_simple";
      }
      if (_v_a_l_u_e[_s_c_h_e_m_e__19_] != null)    {
        __isset.lord_simple = true;
        this.Lord_simple = new MsgLord();
        this.Lord_simple.Read(_v_a_l_u_e[_s_c_h_e_m_e__19_], use_schema);
      }
  }

  /// <summary>
  /// Field IDs 1 through 5 are each matched against their expected type (Bool, Struct, Struct,
  /// List, Struct). A mismatch or an unknown ID is skipped without changing the object.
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
          // A bool arriving under ID 1 sets both the value and its flag. A missing field leaves
          // `Is_succeed` at its prior value, which is false on a new object.
          if (field.Type == TType.Bool) {
            Is_succeed = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Target_equip = new MsgEquip();
            Target_equip.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Hero = new MsgHero();
            Hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Equips = new List<MsgEquip>();
              TList _list20 = iprot.ReadListBegin();
              for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
              {
                MsgEquip _elem22;
                _elem22 = new MsgEquip();
                _elem22 = new MsgEquip();
                _elem22.Read(iprot);
                Equips.Add(_elem22);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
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
  /// Fields are written in ID order from 1 to 5, with a stop marker after them.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroEnchantequipResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A bool has no null state, so presence depends only on the flag. A new object never assigned
    // `Is_succeed` omits the field, while assigning false writes it with the value false.
    if (__isset.is_succeed) {
      field.Name = "is_succeed";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_succeed);
      oprot.WriteFieldEnd();
    }
    if (Target_equip != null && __isset.target_equip) {
      field.Name = "target_equip";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Target_equip.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Equips != null && __isset.equips) {
      field.Name = "equips";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.Struct, Equips.Count));
        foreach (MsgEquip _iter23 in Equips)
        {
          _iter23.Write(oprot);
        }
        oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all five fields. `Is_succeed` appears as True or False even when it was never set.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroEnchantequipResponse(");
    __sb.Append("Is_succeed: ");
    __sb.Append(Is_succeed);
    __sb.Append(",Target_equip: ");
    __sb.Append(Target_equip== null ? "<null>" : Target_equip.ToString());
    __sb.Append(",Hero: ");
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(",Equips: ");
    __sb.Append(Equips);
    __sb.Append(",Lord_simple: ");
    // Unlike the other struct fields here, this one has no `<null>` substitution, so a null
    // `Lord_simple` prints nothing after its label.
    __sb.Append(Lord_simple);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Request with a single string field, `type_equip`, under field ID 1.
/// </summary>
[Serializable]
public class MsgHeroEquipdataRequest : TBase
{
  private string _type_equip;

  public MsgHeroEquipdataRequest()
  {
  }

  public string Type_equip
  {
    get
    {
      return _type_equip;
    }
    set
    {
      __isset.type_equip = true;
      this._type_equip = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_equip;
  }



  /// <summary>
  /// Looks up key "1" or "type_equip" according to `use_schema`, and converts the value to a string
  /// only when the entry is non-null.
  /// </summary>
  public void Read(JsonData _v_a_l_u_e, bool use_schema)
  {
      string _s_c_h_e_m_e__0_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__0_ = "1";
      } else {
        _s_c_h_e_m_e__0_ = "type_equip";
      }
      if (_v_a_l_u_e[_s_c_h_e_m_e__0_] != null)    {
        __isset.type_equip = true;
        this.Type_equip = (string)_v_a_l_u_e[_s_c_h_e_m_e__0_];
      }
  }

  /// <summary>
  /// Accepts ID 1 only when its wire type is String; every other field is skipped.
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
            Type_equip = iprot.ReadString();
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
  /// Emits `type_equip` only when it is set and non-null, so an unset or null value writes an empty
  /// struct with just the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroEquipdataRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Type_equip != null && __isset.type_equip) {
      field.Name = "type_equip";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_equip);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroEquipdataRequest(");
    __sb.Append("Type_equip: ");
    __sb.Append(Type_equip);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response holding one nested `MsgEquipData` struct under field ID 1.
/// </summary>
[Serializable]
public class MsgHeroEquipdataResponse : TBase
{
  private MsgEquipData _equip_data;

  public MsgHeroEquipdataResponse()
  {
  }

  public MsgEquipData Equip_data
  {
    get
    {
      return _equip_data;
    }
    set
    {
      __isset.equip_data = true;
      this._equip_data = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool equip_data;
  }



  /// <summary>
  /// A non-null entry creates a new `MsgEquipData` and hands it the same JSON node and `use_schema`
  /// mode, replacing any previous value.
  /// </summary>
  public void Read(JsonData _v_a_l_u_e, bool use_schema)
  {
      string _s_c_h_e_m_e__0_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__0_ = "1";
      } else {
        _s_c_h_e_m_e__0_ = "equip_data";
      }
      if (_v_a_l_u_e[_s_c_h_e_m_e__0_] != null)    {
        __isset.equip_data = true;
        this.Equip_data = new MsgEquipData();
        this.Equip_data.Read(_v_a_l_u_e[_s_c_h_e_m_e__0_], use_schema);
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
            Equip_data = new MsgEquipData();
            Equip_data.Read(iprot);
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
  /// Writes the nested struct through its own `Write` between the field begin and end markers, and
  /// only when it is set and non-null.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroEquipdataResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Equip_data != null && __isset.equip_data) {
      field.Name = "equip_data";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Equip_data.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroEquipdataResponse(");
    __sb.Append("Equip_data: ");
    __sb.Append(Equip_data== null ? "<null>" : Equip_data.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Request with a single bool field, `reset_new`, under ID 1. Its presence is tracked only by the
/// flag, because a bool cannot be null.
/// </summary>
[Serializable]
public class MsgHeroEquiplistRequest : TBase
{
  private bool _reset_new;

  public MsgHeroEquiplistRequest()
  {
  }

  public bool Reset_new
  {
    get
    {
      return _reset_new;
    }
    set
    {
      __isset.reset_new = true;
      this._reset_new = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool reset_new;
  }



  /// <summary>
  /// Reads key "1" or "reset_new" according to `use_schema`, converting a non-null entry to bool
  /// and marking the field as set.
  /// </summary>
  public void Read(JsonData _v_a_l_u_e, bool use_schema)
  {
      string _s_c_h_e_m_e__0_ = null;
      if (use_schema) {
        _s_c_h_e_m_e__0_ = "1";
      } else {
        _s_c_h_e_m_e__0_ = "reset_new";
      }
      if (_v_a_l_u_e[_s_c_h_e_m_e__0_] != null)    {
        __isset.reset_new = true;
        // Assigning through the property raises the flag as well, so a false value read from JSON
        // is still written later.
        this.Reset_new = (bool)_v_a_l_u_e[_s_c_h_e_m_e__0_];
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
          if (field.Type == TType.Bool) {
            Reset_new = iprot.ReadBool();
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
  /// For example, a new request never given `Reset_new` writes only the stop marker, while one set
  /// to true writes field 1 as true and then the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroEquiplistRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.reset_new) {
      field.Name = "reset_new";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Reset_new);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// The printed value is false both when the field was unset and when it was explicitly set to
  /// false; only `__isset.reset_new` tells the two apart.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroEquiplistRequest(");
    __sb.Append("Reset_new: ");
    __sb.Append(Reset_new);
    __sb.Append(")");
    return __sb.ToString();
  }

}
