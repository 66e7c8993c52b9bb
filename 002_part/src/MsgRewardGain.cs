/*
 * Carries one gained reward: two integers, three strings and four nested message objects,
 * converted between LitJson data, Thrift protocols and a readable string. Nested objects are
 * created fresh and filled by their own Read methods, which receive the same use_schema choice or
 * the same protocol. On output they are written through their own Write inside a struct-typed
 * field. Property setters raise per-field __isset flags that Write checks, and with use_schema the
 * JSON keys are the field IDs as text, "1" to "9". Reading never clears prior values, so fields
 * absent from the input survive on a reused instance.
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
public class MsgRewardGain : TBase
{
  /// <summary>
  /// Backing fields in alphabetical order matching IDs 1 to 9; write them only through the
  /// properties so the __isset flags follow.
  /// </summary>
  private int _amount;
  private MsgEquip _equip;
  private MsgGem _gem;
  private MsgItem _item;
  private string _name;
  private MsgPickResult _pick_result;
  private string _reward_id;
  private string _type_reward;
  private int _value;

  public MsgRewardGain() {
  }

  public int Amount
  {
    get
    {
      return _amount;
    }
    set
    {
      __isset.amount = true;
      this._amount = value;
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
      // Stores the reference it is given. A raised flag alone does not make Write send the field:
      // a null Equip is still skipped.
      __isset.equip = true;
      this._equip = value;
    }
  }

  public MsgGem Gem
  {
    get
    {
      return _gem;
    }
    set
    {
      __isset.gem = true;
      this._gem = value;
    }
  }

  public MsgItem Item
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

  public string Name
  {
    get
    {
      return _name;
    }
    set
    {
      __isset.name = true;
      this._name = value;
    }
  }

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

  public string Reward_id
  {
    get
    {
      return _reward_id;
    }
    set
    {
      __isset.reward_id = true;
      this._reward_id = value;
    }
  }

  public string Type_reward
  {
    get
    {
      return _type_reward;
    }
    set
    {
      __isset.type_reward = true;
      this._type_reward = value;
    }
  }

  public int Value
  {
    get
    {
      return _value;
    }
    set
    {
      __isset.value = true;
      this._value = value;
    }
  }

  /// <summary>
  /// One flag per field. Setters and the JSON reader raise them, and nothing in this class lowers
  /// them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool amount;
    public bool equip;
    public bool gem;
    public bool item;
    public bool name;
    public bool pick_result;
    public bool reward_id;
    public bool type_reward;
    public bool value;
  }

  /// <summary>
  /// For each key chosen by use_schema, such as "4" or "item" for Item, a non-null entry is
  /// converted. Scalars are cast. Nested objects become a new instance that reads the sub-object
  /// with the same use_schema, so one key style must hold through the whole tree.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_amount = null;
    if (use_schema) {
      key_amount = "1";
    }else {
      key_amount = "amount";
    }
    if (_value[key_amount] != null) {
      this.__isset.amount = true;
      Amount = (int)_value[key_amount];
    }
    string key_equip = null;
    if (use_schema) {
      key_equip = "2";
    }else {
      key_equip = "equip";
    }
    if (_value[key_equip] != null) {
      this.__isset.equip = true;
      // A fresh MsgEquip replaces any earlier one; it is not merged into the old object.
      Equip = new MsgEquip();
      Equip.Read(_value[key_equip], use_schema);
    }
    string key_gem = null;
    if (use_schema) {
      key_gem = "3";
    }else {
      key_gem = "gem";
    }
    if (_value[key_gem] != null) {
      this.__isset.gem = true;
      Gem = new MsgGem();
      Gem.Read(_value[key_gem], use_schema);
    }
    string key_item = null;
    if (use_schema) {
      key_item = "4";
    }else {
      key_item = "item";
    }
    if (_value[key_item] != null) {
      this.__isset.item = true;
      Item = new MsgItem();
      Item.Read(_value[key_item], use_schema);
    }
    string key_name = null;
    if (use_schema) {
      key_name = "5";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_pick_result = null;
    if (use_schema) {
      key_pick_result = "6";
    }else {
      key_pick_result = "pick_result";
    }
    if (_value[key_pick_result] != null) {
      this.__isset.pick_result = true;
      Pick_result = new MsgPickResult();
      Pick_result.Read(_value[key_pick_result], use_schema);
    }
    string key_reward_id = null;
    if (use_schema) {
      key_reward_id = "7";
    }else {
      key_reward_id = "reward_id";
    }
    if (_value[key_reward_id] != null) {
      this.__isset.reward_id = true;
      Reward_id = (string)_value[key_reward_id];
    }
    string key_type_reward = null;
    if (use_schema) {
      key_type_reward = "8";
    }else {
      key_type_reward = "type_reward";
    }
    if (_value[key_type_reward] != null) {
      this.__isset.type_reward = true;
      Type_reward = (string)_value[key_type_reward];
    }
    string key_value = null;
    if (use_schema) {
      key_value = "9";
    }else {
      key_value = "value";
    }
    if (_value[key_value] != null) {
      this.__isset.value = true;
      Value = (int)_value[key_value];
    }
  }

  /// <summary>
  /// Loops over field headers until the stop marker. Wire order does not matter because each ID is
  /// matched in the switch.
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
          if (field.Type == TType.I32) {
            Amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Only a struct-typed field 2 goes to MsgEquip.Read, which continues on the same
          // protocol. Any other type is skipped whole, so later fields stay aligned.
          if (field.Type == TType.Struct) {
            Equip = new MsgEquip();
            Equip.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Gem = new MsgGem();
            Gem.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Item = new MsgItem();
            Item.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            Pick_result = new MsgPickResult();
            Pick_result.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Reward_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Type_reward = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Value = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped, so extra fields from a sender do not break parsing.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits set fields in ID order, then the stop marker. Amount and Value need only their flags, so
  /// an explicit 0 is sent. Name, the two ids and the nested objects must also be non-null.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgRewardGain");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.amount) {
      field.Name = "amount";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
    }
    if (Equip != null && __isset.equip) {
      field.Name = "equip";
      field.Type = TType.Struct;
      field.ID = 2;
      // The nested object's Write output sits between this field's begin and end markers.
      oprot.WriteFieldBegin(field);
      Equip.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Gem != null && __isset.gem) {
      field.Name = "gem";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Gem.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Item != null && __isset.item) {
      field.Name = "item";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Item.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Pick_result != null && __isset.pick_result) {
      field.Name = "pick_result";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Pick_result.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Reward_id != null && __isset.reward_id) {
      field.Name = "reward_id";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Reward_id);
      oprot.WriteFieldEnd();
    }
    if (Type_reward != null && __isset.type_reward) {
      field.Name = "type_reward";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_reward);
      oprot.WriteFieldEnd();
    }
    if (__isset.value) {
      field.Name = "value";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Value);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whatever its flag. Nested objects appear through their own ToString, and
  /// null references or strings add nothing after the label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgRewardGain(");
    __sb.Append("Amount: ");
    __sb.Append(Amount);
    __sb.Append(",Equip: ");
    __sb.Append(Equip);
    __sb.Append(",Gem: ");
    __sb.Append(Gem);
    __sb.Append(",Item: ");
    __sb.Append(Item);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Pick_result: ");
    __sb.Append(Pick_result);
    __sb.Append(",Reward_id: ");
    __sb.Append(Reward_id);
    __sb.Append(",Type_reward: ");
    __sb.Append(Type_reward);
    __sb.Append(",Value: ");
    __sb.Append(Value);
    __sb.Append(")");
    return __sb.ToString();
  }

}
