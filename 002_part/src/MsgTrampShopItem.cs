/*
 * Holds one shop slot entry as seven optional fields and converts it to and from JSON (through
 * LitJson) and Thrift protocols. Every property setter records its field in __isset, and Write
 * checks those flags, so only fields that were assigned go onto the wire, whether a caller or
 * either Read method assigned them. Both Read methods use one field numbering: JSON keys "1" to
 * "7" when use_schema is true (the field names otherwise) and Thrift field IDs 1 to 7. Write's
 * IDs, the schema keys and the Read switch must therefore change together.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgTrampShopItem : TBase
{
  /// <summary>
  /// Reference-typed fields start null and the bools start false; the matching __isset flag, not
  /// the value, tells whether a field was ever assigned.
  /// </summary>
  private MsgCost _cost;
  private MsgEquip _equip;
  private MsgHero _hero;
  private bool _is_locked;
  private bool _is_sold_out;
  private MsgReward _item;
  private string _slot_id;

  public MsgTrampShopItem() {
  }

  public MsgCost Cost
  {
    get
    {
      return _cost;
    }
    set
    {
      // Assigning null still marks the field set; Write then leaves it out because it also tests
      // for null.
      __isset.cost = true;
      this._cost = value;
    }
  }

  public MsgEquip Equip
  {
    get
    {
      return _equip;
    }
    set
    {
      __isset.equip = true;
      this._equip = value;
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

  public bool Is_locked
  {
    get
    {
      return _is_locked;
    }
    set
    {
      __isset.is_locked = true;
      this._is_locked = value;
    }
  }

  public bool Is_sold_out
  {
    get
    {
      return _is_sold_out;
    }
    set
    {
      __isset.is_sold_out = true;
      this._is_sold_out = value;
    }
  }

  public MsgReward Item
  {
    get
    {
      return _item;
    }
    set
    {
      __isset.item = true;
      this._item = value;
    }
  }

  public string Slot_id
  {
    get
    {
      return _slot_id;
    }
    set
    {
      __isset.slot_id = true;
      this._slot_id = value;
    }
  }

  /// <summary>
  /// Per-field presence flags, all false after construction; a caller may clear a flag directly to
  /// keep an assigned value out of Write without touching the value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool cost;
    public bool equip;
    public bool hero;
    public bool is_locked;
    public bool is_sold_out;
    public bool item;
    public bool slot_id;
  }

  /// <summary>
  /// Fills fields from a parsed JSON object; an entry that comes back null leaves that field and
  /// its flag untouched, so reading into a reused instance keeps earlier values for absent keys.
  /// Nested structs are created fresh and read with the same use_schema setting.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_cost = null;
    // With use_schema the keys are the field numbers as strings, matching the Thrift IDs;
    // is_locked, for example, is looked up as "4".
    if (use_schema) {
      key_cost = "1";
    }else {
      key_cost = "cost";
    }
    if (_value[key_cost] != null) {
      this.__isset.cost = true;
      Cost = new MsgCost();
      Cost.Read(_value[key_cost], use_schema);
    }
    string key_equip = null;
    if (use_schema) {
      key_equip = "2";
    }else {
      key_equip = "equip";
    }
    if (_value[key_equip] != null) {
      this.__isset.equip = true;
      Equip = new MsgEquip();
      Equip.Read(_value[key_equip], use_schema);
    }
    string key_hero = null;
    if (use_schema) {
      key_hero = "3";
    }else {
      key_hero = "hero";
    }
    if (_value[key_hero] != null) {
      this.__isset.hero = true;
      Hero = new MsgHero();
      Hero.Read(_value[key_hero], use_schema);
    }
    string key_is_locked = null;
    if (use_schema) {
      key_is_locked = "4";
    }else {
      key_is_locked = "is_locked";
    }
    if (_value[key_is_locked] != null) {
      this.__isset.is_locked = true;
      // LitJson's explicit bool cast expects the entry to hold a JSON boolean, not a number or
      // string.
      Is_locked = (bool)_value[key_is_locked];
    }
    string key_is_sold_out = null;
    if (use_schema) {
      key_is_sold_out = "5";
    }else {
      key_is_sold_out = "is_sold_out";
    }
    if (_value[key_is_sold_out] != null) {
      this.__isset.is_sold_out = true;
      Is_sold_out = (bool)_value[key_is_sold_out];
    }
    string key_item = null;
    if (use_schema) {
      key_item = "6";
    }else {
      key_item = "item";
    }
    if (_value[key_item] != null) {
      this.__isset.item = true;
      Item = new MsgReward();
      Item.Read(_value[key_item], use_schema);
    }
    string key_slot_id = null;
    if (use_schema) {
      key_slot_id = "7";
    }else {
      key_slot_id = "slot_id";
    }
    if (_value[key_slot_id] != null) {
      this.__isset.slot_id = true;
      Slot_id = (string)_value[key_slot_id];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker. A field is taken only when both its ID and wire type
  /// match; otherwise TProtocolUtil.Skip consumes it, which keeps the stream aligned past unknown
  /// fields. Assignments go through the setters, which set the __isset flags, and fields not
  /// present keep their prior values.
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
            // A new MsgCost is created for each occurrence, so a repeated field ID replaces the
            // earlier value rather than merging into it.
            Cost = new MsgCost();
            Cost.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Equip = new MsgEquip();
            Equip.Read(iprot);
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
          if (field.Type == TType.Bool) {
            Is_locked = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Bool) {
            Is_sold_out = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            Item = new MsgReward();
            Item.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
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
      // ReadFieldEnd must follow every field, consumed or skipped, before the next ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits fields in ID order. Reference fields need both a non-null value and a set flag, while
  /// the two bools need only the flag. So Is_locked assigned false is still written as field 4 with
  /// value false, whereas an Is_locked never assigned omits field 4.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTrampShopItem");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused; each block overwrites Name, Type and ID before
    // WriteFieldBegin.
    TField field = new TField();
    if (Cost != null && __isset.cost) {
      field.Name = "cost";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Cost.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Equip != null && __isset.equip) {
      field.Name = "equip";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Equip.Write(oprot);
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
    if (__isset.is_locked) {
      field.Name = "is_locked";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_locked);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_sold_out) {
      field.Name = "is_sold_out";
      field.Type = TType.Bool;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_sold_out);
      oprot.WriteFieldEnd();
    }
    if (Item != null && __isset.item) {
      field.Name = "item";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Item.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Slot_id != null && __isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Slot_id);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the field loop in Read(TProtocol); without it a reader would
    // keep consuming input as further fields.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null members append nothing after their label, and the bools print as True or False whether or
  /// not they were set.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTrampShopItem(");
    __sb.Append("Cost: ");
    __sb.Append(Cost);
    __sb.Append(",Equip: ");
    __sb.Append(Equip);
    __sb.Append(",Hero: ");
    __sb.Append(Hero);
    __sb.Append(",Is_locked: ");
    __sb.Append(Is_locked);
    __sb.Append(",Is_sold_out: ");
    __sb.Append(Is_sold_out);
    __sb.Append(",Item: ");
    __sb.Append(Item);
    __sb.Append(",Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
