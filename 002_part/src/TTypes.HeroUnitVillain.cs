/*
 * Defines serializable message classes for hero unit upgrades and villain grades and promotion,
 * each readable from LitJson data or a Thrift protocol stream and writable back to a protocol.
 * Every class keeps private backing fields and a public Isset struct whose flags the property
 * setters raise, so Isset records which fields were actually assigned. The JSON Read takes numeric
 * keys ("1", "2", …) when use_schema is true and field names otherwise, and it passes the same
 * flag down to nested messages. The protocol Read loops over field headers until a Stop marker and
 * dispatches on field ID, skipping unknown IDs or unexpected wire types. Write emits only flagged
 * fields, and reference-typed ones only when non-null, then ends with the Stop marker that the
 * protocol Read waits for.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Response message with eight fields (IDs 1–8): three bools plus a success bool, and nested unit,
/// hero, lord and scene messages that each serialize themselves.
/// </summary>
[Serializable]
public class MsgHeroUnitupgradeResponse : TBase
{
  private bool _is_success;
  private MsgUnit _unit;
  private MsgHero _hero;
  private MsgLord _lord;
  private bool _is_atk_max;
  private bool _is_hp_max;
  private bool _is_trait_max;
  private MsgScene _scene;

  /// <summary>
  /// Each flag mirrors one field and becomes true once that field is assigned through a setter or a
  /// Read; Write checks these flags, so an unassigned field is left off the wire instead of being
  /// sent as false or null.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool is_success;
    public bool unit;
    public bool hero;
    public bool lord;
    public bool is_atk_max;
    public bool is_hp_max;
    public bool is_trait_max;
    public bool scene;
  }

  /// <summary>
  /// This is a public mutable struct field, so callers can set or clear flags in place to control
  /// what Write emits without touching the values.
  /// </summary>
  public Isset __isset;

  public MsgHeroUnitupgradeResponse() {
  }

  /// <summary>
  /// The setter raises the flag even for false, so assigning Is_success = false still makes Write
  /// send field 1 with value false.
  /// </summary>
  public bool Is_success
  {
    get {
      return _is_success;
    }
    set {
      __isset.is_success = true;
      this._is_success = value;
    }
  }

  public MsgUnit Unit
  {
    get {
      return _unit;
    }
    set {
      __isset.unit = true;
      this._unit = value;
    }
  }

  public MsgHero Hero
  {
    get {
      return _hero;
    }
    set {
      __isset.hero = true;
      this._hero = value;
    }
  }

  public MsgLord Lord
  {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public bool Is_atk_max
  {
    get {
      return _is_atk_max;
    }
    set {
      __isset.is_atk_max = true;
      this._is_atk_max = value;
    }
  }

  public bool Is_hp_max
  {
    get {
      return _is_hp_max;
    }
    set {
      __isset.is_hp_max = true;
      this._is_hp_max = value;
    }
  }

  public bool Is_trait_max
  {
    get {
      return _is_trait_max;
    }
    set {
      __isset.is_trait_max = true;
      this._is_trait_max = value;
    }
  }

  public MsgScene Scene
  {
    get {
      return _scene;
    }
    set {
      __isset.scene = true;
      this._scene = value;
    }
  }

  /// <summary>
  /// Each field is looked up by its numeric ID string or its name, depending on use_schema. When
  /// the lookup yields null, the field and its flag keep whatever they held before. For example,
  /// with use_schema true and data {"1":true,"2":{...}}, only is_success and unit are set. The
  /// backing fields are assigned directly here, which is why each branch raises its flag by hand.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
  string _Is_success = null;
  if(use_schema)
  {
    _Is_success = "1";
  }
  else
  {
    _Is_success = "is_success";
  }
  if (_v_a_l_u_e[_Is_success] != null)
  {
    __isset.is_success = true;
    // This cast expects the JSON value to hold a boolean.
    _is_success = (Boolean) _v_a_l_u_e[_Is_success];
  }
  string _Unit = null;
  if(use_schema)
  {
    _Unit = "2";
  }
  else
  {
    _Unit = "unit";
  }
  if (_v_a_l_u_e[_Unit] != null)
  {
    __isset.unit = true;
    // A fresh nested instance is created each time, replacing any earlier one, and the same
    // use_schema is handed down so nested keys follow the same scheme.
    _unit = new MsgUnit();
    _unit.Read(_v_a_l_u_e[_Unit], use_schema);
  }
  string _Hero = null;
  if(use_schema)
  {
    _Hero = "3";
  }
  else
  {
    _Hero = "hero";
  }
  if (_v_a_l_u_e[_Hero] != null)
  {
    __isset.hero = true;
    _hero = new MsgHero();
    _hero.Read(_v_a_l_u_e[_Hero], use_schema);
  }
  string _Lord = null;
  if(use_schema)
  {
    _Lord = "4";
  }
  else
  {
    _Lord = "lord";
  }
  if (_v_a_l_u_e[_Lord] != null)
  {
    __isset.lord = true;
    _lord = new MsgLord();
    _lord.Read(_v_a_l_u_e[_Lord], use_schema);
  }
  string _Is_atk_max = null;
  if(use_schema)
  {
    _Is_atk_max = "5";
  }
  else
  {
    _Is_atk_max = "is_atk_max";
  }
  if (_v_a_l_u_e[_Is_atk_max] != null)
  {
    __isset.is_atk_max = true;
    _is_atk_max = (Boolean) _v_a_l_u_e[_Is_atk_max];
  }
  string _Is_hp_max = null;
  if(use_schema)
  {
    _Is_hp_max = "6";
  }
  else
  {
    _Is_hp_max = "is_hp_max";
  }
  if (_v_a_l_u_e[_Is_hp_max] != null)
  {
    __isset.is_hp_max = true;
    _is_hp_max = (Boolean) _v_a_l_u_e[_Is_hp_max];
  }
  string _Is_trait_max = null;
  if(use_schema)
  {
    _Is_trait_max = "7";
  }
  else
  {
    _Is_trait_max = "is_trait_max";
  }
  if (_v_a_l_u_e[_Is_trait_max] != null)
  {
    __isset.is_trait_max = true;
    _is_trait_max = (Boolean) _v_a_l_u_e[_Is_trait_max];
  }
  string _Scene = null;
  if(use_schema)
  {
    _Scene = "8";
  }
  else
  {
    _Scene = "scene";
  }
  if (_v_a_l_u_e[_Scene] != null)
  {
    __isset.scene = true;
    _scene = new MsgScene();
    _scene.Read(_v_a_l_u_e[_Scene], use_schema);
  }
  }


  /// <summary>
  /// Fields may arrive in any order. A known ID whose wire type does not match is skipped just like
  /// an unknown ID, so its bytes are consumed and the stream stays aligned for the next header.
  /// Values go through the property setters, which raise the Isset flags.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // Each iteration consumes one field header, and ReadFieldEnd at the bottom closes it whether
      // the field was read or skipped.
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Bool) {
            Is_success = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            // A new MsgUnit is allocated before its own Read runs, so a repeated field 2 replaces
            // the earlier unit instead of merging into it.
            Unit = new MsgUnit();
            Unit.Read(iprot);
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
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Bool) {
            Is_atk_max = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Bool) {
            Is_hp_max = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Bool) {
            Is_trait_max = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Any ID outside 1–8 is discarded by type, leaving the known fields unaffected.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// One TField instance is reused, and its name, type and ID are overwritten before each
  /// WriteFieldBegin. Fields are written in ascending ID order. The closing WriteFieldStop is what
  /// ends the loop in the protocol Read.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroUnitupgradeResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.is_success) {
      field.Name = "is_success";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_success);
      oprot.WriteFieldEnd();
    }
    // Setting Unit to null raises the flag, but the null check still keeps the field out, so
    // Unit.Write is never called on null.
    if (Unit != null && __isset.unit) {
      field.Name = "unit";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Unit.Write(oprot);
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
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Plain bools have no null state, so the flag alone decides whether field 5 is written.
    if (__isset.is_atk_max) {
      field.Name = "is_atk_max";
      field.Type = TType.Bool;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_atk_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_hp_max) {
      field.Name = "is_hp_max";
      field.Type = TType.Bool;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_hp_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_trait_max) {
      field.Name = "is_trait_max";
      field.Type = TType.Bool;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_trait_max);
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Every field is printed whether or not its flag is set, so an unassigned bool shows as False
  /// and looks the same as a received false.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroUnitupgradeResponse(");
    __sb.Append("Is_success: ");
    __sb.Append(Is_success);
    __sb.Append(",Unit: ");
    __sb.Append(Unit== null ? "<null>" : Unit.ToString());
    __sb.Append(",Hero: ");
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Is_atk_max: ");
    __sb.Append(Is_atk_max);
    __sb.Append(",Is_hp_max: ");
    __sb.Append(Is_hp_max);
    __sb.Append(",Is_trait_max: ");
    __sb.Append(Is_trait_max);
    __sb.Append(",Scene: ");
    __sb.Append(Scene== null ? "<null>" : Scene.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Request carrying one optional string, hero_id, as field 1.
/// </summary>
[Serializable]
public class MsgHeroUnitupgradeinfoRequest : TBase
{
  private string _hero_id;

  [Serializable]
  public struct Isset {
    public bool hero_id;
  }

  public Isset __isset;

  public MsgHeroUnitupgradeinfoRequest() {
  }

  public string Hero_id
  {
    get {
      return _hero_id;
    }
    set {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  /// <summary>
  /// The key is "1" with use_schema and "hero_id" otherwise. If the lookup yields null, nothing
  /// changes and the flag stays as it was.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
  string _Hero_id = null;
  if(use_schema)
  {
    _Hero_id = "1";
  }
  else
  {
    _Hero_id = "hero_id";
  }
  if (_v_a_l_u_e[_Hero_id] != null)
  {
    __isset.hero_id = true;
    // This cast expects the JSON value to hold a string.
    _hero_id = (String) _v_a_l_u_e[_Hero_id];
  }
  }


  /// <summary>
  /// Only ID 1 with string type is accepted; any other field is skipped until the Stop header ends
  /// the loop.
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroUnitupgradeinfoRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The field is written only when it was assigned and is non-null, so an empty string is still
    // sent while null is not.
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
    StringBuilder __sb = new StringBuilder("MsgHeroUnitupgradeinfoRequest(");
    __sb.Append("Hero_id: ");
    // A null Hero_id appends nothing, so the result reads "Hero_id: )".
    __sb.Append(Hero_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response holding a nested hero unit (ID 1) and two MsgItem fields, item_info (ID 2) and
/// book_info (ID 3). The two MsgItem fields share a type and are told apart only by key or ID.
/// </summary>
[Serializable]
public class MsgHeroUnitupgradeinfoResponse : TBase
{
  private MsgHeroUnit _hero_unit;
  private MsgItem _item_info;
  private MsgItem _book_info;

  [Serializable]
  public struct Isset {
    public bool hero_unit;
    public bool item_info;
    public bool book_info;
  }

  public Isset __isset;

  public MsgHeroUnitupgradeinfoResponse() {
  }

  public MsgHeroUnit Hero_unit
  {
    get {
      return _hero_unit;
    }
    set {
      __isset.hero_unit = true;
      this._hero_unit = value;
    }
  }

  public MsgItem Item_info
  {
    get {
      return _item_info;
    }
    set {
      __isset.item_info = true;
      this._item_info = value;
    }
  }

  public MsgItem Book_info
  {
    get {
      return _book_info;
    }
    set {
      __isset.book_info = true;
      this._book_info = value;
    }
  }

  /// <summary>
  /// The three nested messages are each rebuilt from their own sub-object with the same use_schema,
  /// and any key that yields null leaves its field and flag unchanged.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
  string _Hero_unit = null;
  if(use_schema)
  {
    _Hero_unit = "1";
  }
  else
  {
    _Hero_unit = "hero_unit";
  }
  if (_v_a_l_u_e[_Hero_unit] != null)
  {
    __isset.hero_unit = true;
    _hero_unit = new MsgHeroUnit();
    _hero_unit.Read(_v_a_l_u_e[_Hero_unit], use_schema);
  }
  string _Item_info = null;
  if(use_schema)
  {
    _Item_info = "2";
  }
  else
  {
    _Item_info = "item_info";
  }
  if (_v_a_l_u_e[_Item_info] != null)
  {
    __isset.item_info = true;
    _item_info = new MsgItem();
    _item_info.Read(_v_a_l_u_e[_Item_info], use_schema);
  }
  string _Book_info = null;
  if(use_schema)
  {
    _Book_info = "3";
  }
  else
  {
    _Book_info = "book_info";
  }
  if (_v_a_l_u_e[_Book_info] != null)
  {
    __isset.book_info = true;
    _book_info = new MsgItem();
    _book_info.Read(_v_a_l_u_e[_Book_info], use_schema);
  }
  }


  /// <summary>
  /// A struct header under ID 2 or 3 always produces a new MsgItem, so the ID alone decides whether
  /// it lands in Item_info or Book_info.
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
            Hero_unit = new MsgHeroUnit();
            Hero_unit.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Item_info = new MsgItem();
            Item_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Book_info = new MsgItem();
            Book_info.Read(iprot);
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
  /// The three struct fields are written in ID order, each only when flagged and non-null, and each
  /// delegates its body to its own Write.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroUnitupgradeinfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_unit != null && __isset.hero_unit) {
      field.Name = "hero_unit";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Hero_unit.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Item_info != null && __isset.item_info) {
      field.Name = "item_info";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Item_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Book_info != null && __isset.book_info) {
      field.Name = "book_info";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Book_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroUnitupgradeinfoResponse(");
    __sb.Append("Hero_unit: ");
    __sb.Append(Hero_unit== null ? "<null>" : Hero_unit.ToString());
    __sb.Append(",Item_info: ");
    __sb.Append(Item_info== null ? "<null>" : Item_info.ToString());
    __sb.Append(",Book_info: ");
    __sb.Append(Book_info== null ? "<null>" : Book_info.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Grade and promotion data made of five ints, two strings and a list of MsgCost under IDs 1–8, and
/// it can be shallow-copied through ICloneable.
/// </summary>
[Serializable]
public class MsgHeroVillain : TBase, ICloneable
{
  private int _grade;
  private string _card_grade;
  private int _fame_max;
  private int _acquired_sp;
  private int _additional_stat;
  /// <summary>
  /// The list is null until it is assigned or read, and an empty list is a different state from
  /// null: Write sends an empty list but skips a null one.
  /// </summary>
  private List<MsgCost> _promote_costs;
  private string _title;
  private int _need_villains_lv;

  [Serializable]
  public struct Isset {
    public bool grade;
    public bool card_grade;
    public bool fame_max;
    public bool acquired_sp;
    public bool additional_stat;
    public bool promote_costs;
    public bool title;
    public bool need_villains_lv;
  }

  /// <summary>
  /// As in the other classes, the flags decide which fields Write emits. Clone copies this struct
  /// by value, so the flags on a clone can change without affecting the original.
  /// </summary>
  public Isset __isset;

  public MsgHeroVillain() {
  }

  public int Grade
  {
    get {
      return _grade;
    }
    set {
      __isset.grade = true;
      this._grade = value;
    }
  }

  public string Card_grade
  {
    get {
      return _card_grade;
    }
    set {
      __isset.card_grade = true;
      this._card_grade = value;
    }
  }

  public int Fame_max
  {
    get {
      return _fame_max;
    }
    set {
      __isset.fame_max = true;
      this._fame_max = value;
    }
  }

  public int Acquired_sp
  {
    get {
      return _acquired_sp;
    }
    set {
      __isset.acquired_sp = true;
      this._acquired_sp = value;
    }
  }

  public int Additional_stat
  {
    get {
      return _additional_stat;
    }
    set {
      __isset.additional_stat = true;
      this._additional_stat = value;
    }
  }

  public List<MsgCost> Promote_costs
  {
    get {
      return _promote_costs;
    }
    set {
      __isset.promote_costs = true;
      this._promote_costs = value;
    }
  }

  public string Title
  {
    get {
      return _title;
    }
    set {
      __isset.title = true;
      this._title = value;
    }
  }

  public int Need_villains_lv
  {
    get {
      return _need_villains_lv;
    }
    set {
      __isset.need_villains_lv = true;
      this._need_villains_lv = value;
    }
  }

  /// <summary>
  /// Int fields are taken with (int) casts and string fields with (String) casts, so each JSON
  /// value must hold the matching kind. Fields whose lookup yields null keep their previous values.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
  string _Grade = null;
  if(use_schema)
  {
    _Grade = "1";
  }
  else
  {
    _Grade = "grade";
  }
  if (_v_a_l_u_e[_Grade] != null)
  {
    __isset.grade = true;
    _grade = (int) _v_a_l_u_e[_Grade];
  }
  string _Card_grade = null;
  if(use_schema)
  {
    _Card_grade = "2";
  }
  else
  {
    _Card_grade = "card_grade";
  }
  if (_v_a_l_u_e[_Card_grade] != null)
  {
    __isset.card_grade = true;
    _card_grade = (String) _v_a_l_u_e[_Card_grade];
  }
  string _Fame_max = null;
  if(use_schema)
  {
    _Fame_max = "3";
  }
  else
  {
    _Fame_max = "fame_max";
  }
  if (_v_a_l_u_e[_Fame_max] != null)
  {
    __isset.fame_max = true;
    _fame_max = (int) _v_a_l_u_e[_Fame_max];
  }
  string _Acquired_sp = null;
  if(use_schema)
  {
    _Acquired_sp = "4";
  }
  else
  {
    _Acquired_sp = "acquired_sp";
  }
  if (_v_a_l_u_e[_Acquired_sp] != null)
  {
    __isset.acquired_sp = true;
    _acquired_sp = (int) _v_a_l_u_e[_Acquired_sp];
  }
  string _Additional_stat = null;
  if(use_schema)
  {
    _Additional_stat = "5";
  }
  else
  {
    _Additional_stat = "additional_stat";
  }
  if (_v_a_l_u_e[_Additional_stat] != null)
  {
    __isset.additional_stat = true;
    _additional_stat = (int) _v_a_l_u_e[_Additional_stat];
  }
  string _Promote_costs = null;
  if(use_schema)
  {
    _Promote_costs = "6";
  }
  else
  {
    _Promote_costs = "promote_costs";
  }
  // A new list is built on every read. Each array element becomes a fresh MsgCost read with the
  // same use_schema, so [{...},{...}] gives two entries and [] gives an empty list with its flag
  // set.
  if (_v_a_l_u_e[_Promote_costs] != null)
  {
    __isset.promote_costs = true;
    _promote_costs = new List<MsgCost>();
    LitJson.JsonData __list = _v_a_l_u_e[_Promote_costs];
    // __list.Count is the number of array elements, and the elements are read in index order,
    // which keeps their order from the JSON.
    for (int _i = 0; _i < __list.Count; ++_i)
    {
      MsgCost __elem = new MsgCost();
      __elem.Read(__list[_i], use_schema);
      _promote_costs.Add(__elem);
    }
  }
  string _Title = null;
  if(use_schema)
  {
    _Title = "7";
  }
  else
  {
    _Title = "title";
  }
  if (_v_a_l_u_e[_Title] != null)
  {
    __isset.title = true;
    _title = (String) _v_a_l_u_e[_Title];
  }
  string _Need_villains_lv = null;
  if(use_schema)
  {
    _Need_villains_lv = "8";
  }
  else
  {
    _Need_villains_lv = "need_villains_lv";
  }
  if (_v_a_l_u_e[_Need_villains_lv] != null)
  {
    __isset.need_villains_lv = true;
    _need_villains_lv = (int) _v_a_l_u_e[_Need_villains_lv];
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
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Grade = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Card_grade = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Fame_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Acquired_sp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Additional_stat = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          // The list header supplies the element count. Exactly that many MsgCost structs are then
          // read in order before ReadListEnd, and each goes into a list newly assigned through the
          // setter.
          if (field.Type == TType.List) {
            {
              // Assigning through the setter raises the promote_costs flag before any element is
              // read, so even a zero-length list counts as set.
              Promote_costs = new List<MsgCost>();
              TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                MsgCost _elem2;
                _elem2 = new MsgCost();
                _elem2.Read(iprot);
                Promote_costs.Add(_elem2);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Need_villains_lv = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgHeroVillain");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.grade) {
      field.Name = "grade";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Grade);
      oprot.WriteFieldEnd();
    }
    // Strings follow the same rule as nested messages: an assigned null is not written, but an
    // empty string is.
    if (Card_grade != null && __isset.card_grade) {
      field.Name = "card_grade";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_grade);
      oprot.WriteFieldEnd();
    }
    if (__isset.fame_max) {
      field.Name = "fame_max";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Fame_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.acquired_sp) {
      field.Name = "acquired_sp";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Acquired_sp);
      oprot.WriteFieldEnd();
    }
    if (__isset.additional_stat) {
      field.Name = "additional_stat";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Additional_stat);
      oprot.WriteFieldEnd();
    }
    // The list is written as a header (element type Struct, current Count) followed by each
    // element's own Write. For example, three costs produce a header with count 3 and three struct
    // bodies.
    if (Promote_costs != null && __isset.promote_costs) {
      field.Name = "promote_costs";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // The count is taken from the list at this moment, and the loop must write exactly that
        // many elements for a reader to stay aligned.
        oprot.WriteListBegin(new TList(TType.Struct, Promote_costs.Count));
        foreach (MsgCost _iter3 in Promote_costs)
        {
          _iter3.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Title != null && __isset.title) {
      field.Name = "title";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Title);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_villains_lv) {
      field.Name = "need_villains_lv";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_villains_lv);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroVillain(");
    __sb.Append("Grade: ");
    __sb.Append(Grade);
    __sb.Append(",Card_grade: ");
    __sb.Append(Card_grade);
    __sb.Append(",Fame_max: ");
    __sb.Append(Fame_max);
    __sb.Append(",Acquired_sp: ");
    __sb.Append(Acquired_sp);
    __sb.Append(",Additional_stat: ");
    __sb.Append(Additional_stat);
    __sb.Append(",Promote_costs: ");
    // StringBuilder.Append on a List calls the list's ToString, which yields its type name rather
    // than its elements.
    __sb.Append(Promote_costs);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(",Need_villains_lv: ");
    __sb.Append(Need_villains_lv);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone makes a shallow copy: ints and the Isset struct are copied, but the clone and
  /// the original share the same Promote_costs list and strings. Adding a MsgCost to the clone's
  /// list therefore also shows up in the original.
  /// </summary>
  public object Clone() {
    return this.MemberwiseClone();
  }

}

/// <summary>
/// Request with the same shape as MsgHeroUnitupgradeinfoRequest, one optional string hero_id as
/// field 1. The two differ only in the struct name that Write passes to WriteStructBegin.
/// </summary>
[Serializable]
public class MsgHeroVillainpromoteRequest : TBase
{
  private string _hero_id;

  [Serializable]
  public struct Isset {
    public bool hero_id;
  }

  public Isset __isset;

  public MsgHeroVillainpromoteRequest() {
  }

  public string Hero_id
  {
    get {
      return _hero_id;
    }
    set {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  /// <summary>
  /// Reads hero_id from key "1" or "hero_id"; a null lookup leaves both the value and the flag as
  /// they were.
  /// </summary>
  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
  string _Hero_id = null;
  if(use_schema)
  {
    _Hero_id = "1";
  }
  else
  {
    _Hero_id = "hero_id";
  }
  if (_v_a_l_u_e[_Hero_id] != null)
  {
    __isset.hero_id = true;
    _hero_id = (String) _v_a_l_u_e[_Hero_id];
  }
  }


  /// <summary>
  /// Field 1 must arrive with string type to be taken, and everything else is skipped until the
  /// Stop header.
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
  /// The struct name given here is the only thing on the write path that differs from the other
  /// single-string request.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroVillainpromoteRequest");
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
    StringBuilder __sb = new StringBuilder("MsgHeroVillainpromoteRequest(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
