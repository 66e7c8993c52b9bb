/*
 * Holds one battle result (winner and loser lords, their head heroes, two unit counts, a link
 * string and a streak count) and moves it to and from LitJson trees and a Thrift protocol stream.
 * Each property setter marks its field in __isset, and Write emits only marked fields. A reader of
 * the output can therefore tell a field never set from one set to 0 or empty. Both Read methods
 * mark every field they fill, so values read in are written back out.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgCtfBattle : TBase, ICloneable
{
  /// <summary>
  /// Reference fields start null and int fields start 0, so the getters alone cannot tell an unset
  /// field from a zero; __isset carries that difference.
  /// </summary>
  private MsgLord _win_lord;
  private MsgLord _lose_lord;
  private int _winner_unit_max;
  private int _winner_unit_count;
  private string _link_id;
  private MsgHeadHero _win_head_hero;
  private MsgHeadHero _lose_head_hero;
  private int _killing_spree;

  /// <summary>
  /// One flag per field, set by the property setters and by Read(JsonData). Nothing here clears a
  /// flag, so assigning null to a reference property still marks it, and Write then leaves that
  /// field out only through its own null check.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool win_lord;
    public bool lose_lord;
    public bool winner_unit_max;
    public bool winner_unit_count;
    public bool link_id;
    public bool win_head_hero;
    public bool lose_head_hero;
    public bool killing_spree;
  }

  public MsgCtfBattle() {
  }

  public MsgLord Win_lord
  {
    get
    {
      return _win_lord;
    }
    set
    {
      __isset.win_lord = true;
      this._win_lord = value;
    }
  }

  public MsgLord Lose_lord
  {
    get
    {
      return _lose_lord;
    }
    set
    {
      __isset.lose_lord = true;
      this._lose_lord = value;
    }
  }

  /// <summary>
  /// Setting 0 differs from never setting: with the flag on, Write emits field 3 with value 0.
  /// </summary>
  public int Winner_unit_max
  {
    get
    {
      return _winner_unit_max;
    }
    set
    {
      __isset.winner_unit_max = true;
      this._winner_unit_max = value;
    }
  }

  public int Winner_unit_count
  {
    get
    {
      return _winner_unit_count;
    }
    set
    {
      __isset.winner_unit_count = true;
      this._winner_unit_count = value;
    }
  }

  public string Link_id
  {
    get
    {
      return _link_id;
    }
    set
    {
      __isset.link_id = true;
      this._link_id = value;
    }
  }

  public MsgHeadHero Win_head_hero
  {
    get
    {
      return _win_head_hero;
    }
    set
    {
      __isset.win_head_hero = true;
      this._win_head_hero = value;
    }
  }

  public MsgHeadHero Lose_head_hero
  {
    get
    {
      return _lose_head_hero;
    }
    set
    {
      __isset.lose_head_hero = true;
      this._lose_head_hero = value;
    }
  }

  public int Killing_spree
  {
    get
    {
      return _killing_spree;
    }
    set
    {
      __isset.killing_spree = true;
      this._killing_spree = value;
    }
  }

  /// <summary>
  /// Fills fields from a LitJson object. With use_schema each field is looked up by its Thrift
  /// field number as a string ("1" to "8"), otherwise by its field name; for example {"3": 5} read
  /// with use_schema true sets Winner_unit_max to 5 and marks it. Entries that come back null leave
  /// the old value and flag alone. Nested structs get a fresh instance and the same use_schema
  /// choice.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema) {
    string _fname_win_lord = null;
    if (use_schema) {
      _fname_win_lord = "1";
    }
    else {
      _fname_win_lord = "win_lord";
    }
    // Casting to object makes this a plain reference test, whatever operators JsonData defines.
    if ((object)_v_a_l_u_e[_fname_win_lord] != null) {
      this.__isset.win_lord = true;
      this._win_lord = new MsgLord();
      this.Win_lord.Read(_v_a_l_u_e[_fname_win_lord], use_schema);
    }
    string _fname_lose_lord = null;
    if (use_schema) {
      _fname_lose_lord = "2";
    }
    else {
      _fname_lose_lord = "lose_lord";
    }
    if ((object)_v_a_l_u_e[_fname_lose_lord] != null) {
      this.__isset.lose_lord = true;
      this._lose_lord = new MsgLord();
      this.Lose_lord.Read(_v_a_l_u_e[_fname_lose_lord], use_schema);
    }
    string _fname_winner_unit_max = null;
    if (use_schema) {
      _fname_winner_unit_max = "3";
    }
    else {
      _fname_winner_unit_max = "winner_unit_max";
    }
    if ((object)_v_a_l_u_e[_fname_winner_unit_max] != null) {
      this.__isset.winner_unit_max = true;
      this._winner_unit_max = (int)_v_a_l_u_e[_fname_winner_unit_max];
    }
    string _fname_winner_unit_count = null;
    if (use_schema) {
      _fname_winner_unit_count = "4";
    }
    else {
      _fname_winner_unit_count = "winner_unit_count";
    }
    if ((object)_v_a_l_u_e[_fname_winner_unit_count] != null) {
      this.__isset.winner_unit_count = true;
      this._winner_unit_count = (int)_v_a_l_u_e[_fname_winner_unit_count];
    }
    string _fname_link_id = null;
    if (use_schema) {
      _fname_link_id = "5";
    }
    else {
      _fname_link_id = "link_id";
    }
    if ((object)_v_a_l_u_e[_fname_link_id] != null) {
      this.__isset.link_id = true;
      this._link_id = (string)_v_a_l_u_e[_fname_link_id];
    }
    string _fname_win_head_hero = null;
    if (use_schema) {
      _fname_win_head_hero = "6";
    }
    else {
      _fname_win_head_hero = "win_head_hero";
    }
    if ((object)_v_a_l_u_e[_fname_win_head_hero] != null) {
      this.__isset.win_head_hero = true;
      this._win_head_hero = new MsgHeadHero();
      this.Win_head_hero.Read(_v_a_l_u_e[_fname_win_head_hero], use_schema);
    }
    string _fname_lose_head_hero = null;
    if (use_schema) {
      _fname_lose_head_hero = "7";
    }
    else {
      _fname_lose_head_hero = "lose_head_hero";
    }
    if ((object)_v_a_l_u_e[_fname_lose_head_hero] != null) {
      this.__isset.lose_head_hero = true;
      this._lose_head_hero = new MsgHeadHero();
      this.Lose_head_hero.Read(_v_a_l_u_e[_fname_lose_head_hero], use_schema);
    }
    string _fname_killing_spree = null;
    if (use_schema) {
      _fname_killing_spree = "8";
    }
    else {
      _fname_killing_spree = "killing_spree";
    }
    if ((object)_v_a_l_u_e[_fname_killing_spree] != null) {
      this.__isset.killing_spree = true;
      this._killing_spree = (int)_v_a_l_u_e[_fname_killing_spree];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker. A field is taken only when both ID and wire type match (1,
  /// 2, 6, 7 as structs; 3, 4, 8 as i32; 5 as string); any mismatch or unknown ID is skipped so the
  /// stream stays positioned at the next field header. Assignments go through the setters, which
  /// mark __isset, and a repeated ID overwrites the earlier value.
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
            // The new instance is assigned before its Read runs, so the field is already marked if
            // that nested Read throws.
            Win_lord = new MsgLord();
            Win_lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lose_lord = new MsgLord();
            Lose_lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Winner_unit_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Winner_unit_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Link_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            Win_head_hero = new MsgHeadHero();
            Win_head_hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            Lose_head_hero = new MsgHeadHero();
            Lose_head_hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Killing_spree = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called after every field, whether read or skipped, so each ReadFieldBegin has its matching
      // end.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes marked fields in ascending ID order; reference fields must also be non-null, while int
  /// fields go out whenever marked. For example, with only Killing_spree set to 0 the output holds
  /// field 8 with value 0 and then the stop marker. One TField object is reused, with each block
  /// overwriting Name, Type and ID before WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgCtfBattle");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Win_lord != null && __isset.win_lord) {
      field.Name = "win_lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Win_lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lose_lord != null && __isset.lose_lord) {
      field.Name = "lose_lord";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lose_lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.winner_unit_max) {
      field.Name = "winner_unit_max";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Winner_unit_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.winner_unit_count) {
      field.Name = "winner_unit_count";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Winner_unit_count);
      oprot.WriteFieldEnd();
    }
    if (Link_id != null && __isset.link_id) {
      field.Name = "link_id";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Link_id);
      oprot.WriteFieldEnd();
    }
    if (Win_head_hero != null && __isset.win_head_hero) {
      field.Name = "win_head_hero";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Win_head_hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Lose_head_hero != null && __isset.lose_head_hero) {
      field.Name = "lose_head_hero";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      Lose_head_hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.killing_spree) {
      field.Name = "killing_spree";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Killing_spree);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the loop in Read(TProtocol).
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null nested structs print as &lt;null&gt;; a null Link_id appends nothing after its label. Int
  /// fields print their current value whether or not they are marked.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgCtfBattle(");
    __sb.Append("Win_lord: ");
    __sb.Append(Win_lord== null ? "<null>" : Win_lord.ToString());
    __sb.Append(",Lose_lord: ");
    __sb.Append(Lose_lord== null ? "<null>" : Lose_lord.ToString());
    __sb.Append(",Winner_unit_max: ");
    __sb.Append(Winner_unit_max);
    __sb.Append(",Winner_unit_count: ");
    __sb.Append(Winner_unit_count);
    __sb.Append(",Link_id: ");
    __sb.Append(Link_id);
    __sb.Append(",Win_head_hero: ");
    __sb.Append(Win_head_hero== null ? "<null>" : Win_head_hero.ToString());
    __sb.Append(",Lose_head_hero: ");
    __sb.Append(Lose_head_hero== null ? "<null>" : Lose_head_hero.ToString());
    __sb.Append(",Killing_spree: ");
    __sb.Append(Killing_spree);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone makes a shallow copy: ints and the __isset struct are copied by value, but the
  /// lords and head heroes stay shared with the original.
  /// </summary>
  public object Clone() {
    return this.MemberwiseClone();
  }

}
