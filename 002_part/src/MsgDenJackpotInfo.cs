/*
 * Holds five 32-bit counters and moves them in and out of Thrift protocol streams and LitJson
 * trees. Each property setter raises the matching flag in __isset, and Write sends only flagged
 * fields, so a value explicitly set to 0 is sent while a field never set is left out. The JSON
 * Read takes its keys either as the field numbers "1" to "5" or as the snake_case field names,
 * matching the numeric IDs used by the Thrift Read and Write. Neither Read clears earlier values,
 * so fields absent from the input keep what the object already held.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

[Serializable]
public class MsgDenJackpotInfo : TBase, ICloneable
{
  /// <summary>
  /// Backing values start at 0, so a real 0 and a field never set can be told apart only through
  /// the matching __isset flag.
  /// </summary>
  private int _accumulate_gold;
  private int _accumulate_food;
  private int _reward_energy_amount;
  private int _reward_rune_amount;
  private int _reward_morale_amount;

  // Isset
  [Serializable]
  public struct Isset {
    public bool accumulate_gold;
    public bool accumulate_food;
    public bool reward_energy_amount;
    public bool reward_rune_amount;
    public bool reward_morale_amount;
  }
  /// <summary>
  /// Public and mutable: clearing a flag here drops that field from the next Write while its value
  /// stays in the object.
  /// </summary>
  public Isset __isset;

  public MsgDenJackpotInfo() {
  }

  /// <summary>
  /// Assigning through this setter, not the backing field, is what marks the value as present for
  /// Write.
  /// </summary>
  public int Accumulate_gold
  {
    get
    {
      return _accumulate_gold;
    }
    set
    {
      __isset.accumulate_gold = true;
      this._accumulate_gold = value;
    }
  }

  public int Accumulate_food
  {
    get
    {
      return _accumulate_food;
    }
    set
    {
      __isset.accumulate_food = true;
      this._accumulate_food = value;
    }
  }

  public int Reward_energy_amount
  {
    get
    {
      return _reward_energy_amount;
    }
    set
    {
      __isset.reward_energy_amount = true;
      this._reward_energy_amount = value;
    }
  }

  public int Reward_rune_amount
  {
    get
    {
      return _reward_rune_amount;
    }
    set
    {
      __isset.reward_rune_amount = true;
      this._reward_rune_amount = value;
    }
  }

  public int Reward_morale_amount
  {
    get
    {
      return _reward_morale_amount;
    }
    set
    {
      __isset.reward_morale_amount = true;
      this._reward_morale_amount = value;
    }
  }

  /// <summary>
  /// use_schema picks the key style: true reads keys "1" to "5", false reads the field names, and
  /// no fallback to the other style is tried. When a lookup gives null, that property and its flag
  /// keep their previous state.
  /// </summary>
  public void Read (JsonData _val, bool use_schema)
  {
    string accumulate_gold_key = null;
    if (use_schema) { accumulate_gold_key = "1"; } else { accumulate_gold_key = "accumulate_gold"; }
    if (null != _val[accumulate_gold_key]) {
      __isset.accumulate_gold = true;
      // The entry is cast straight to int, so the JSON value needs to hold an integer.
      Accumulate_gold = (int)_val[accumulate_gold_key];
    }
    string accumulate_food_key = null;
    if (use_schema) { accumulate_food_key = "2"; } else { accumulate_food_key = "accumulate_food"; }
    if (null != _val[accumulate_food_key]) {
      __isset.accumulate_food = true;
      Accumulate_food = (int)_val[accumulate_food_key];
    }
    string reward_energy_amount_key = null;
    if (use_schema) { reward_energy_amount_key = "3"; } else { reward_energy_amount_key = "reward_energy_amount"; }
    if (null != _val[reward_energy_amount_key]) {
      __isset.reward_energy_amount = true;
      Reward_energy_amount = (int)_val[reward_energy_amount_key];
    }
    string reward_rune_amount_key = null;
    if (use_schema) { reward_rune_amount_key = "4"; } else { reward_rune_amount_key = "reward_rune_amount"; }
    if (null != _val[reward_rune_amount_key]) {
      __isset.reward_rune_amount = true;
      Reward_rune_amount = (int)_val[reward_rune_amount_key];
    }
    string reward_morale_amount_key = null;
    if (use_schema) { reward_morale_amount_key = "5"; } else { reward_morale_amount_key = "reward_morale_amount"; }
    if (null != _val[reward_morale_amount_key]) {
      __isset.reward_morale_amount = true;
      Reward_morale_amount = (int)_val[reward_morale_amount_key];
    }
  }

  /// <summary>
  /// Loops over fields until the Stop marker, and a value is taken only when both ID and wire type
  /// match. For example, field 3 arriving as I32 sets Reward_energy_amount, while field 3 arriving
  /// as a string, or field 9 of any type, is skipped whole so the stream stays aligned for the next
  /// field.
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
            Accumulate_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Accumulate_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Reward_energy_amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Reward_rune_amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Reward_morale_amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs for every field, read or skipped, so each ReadFieldBegin is paired with its end.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields in ID order 1 to 5, each only when its __isset flag is set, then the Stop marker
  /// that the reading loop waits for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgDenJackpotInfo");
    oprot.WriteStructBegin(struc);
    // One TField is reused: each block overwrites Name, Type and ID before WriteFieldBegin, so all
    // three assignments have to stay in every block.
    TField field = new TField();
    if (__isset.accumulate_gold) {
      field.Name = "accumulate_gold";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Accumulate_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.accumulate_food) {
      field.Name = "accumulate_food";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Accumulate_food);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_energy_amount) {
      field.Name = "reward_energy_amount";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_energy_amount);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_rune_amount) {
      field.Name = "reward_rune_amount";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_rune_amount);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_morale_amount) {
      field.Name = "reward_morale_amount";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_morale_amount);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all five values whatever the __isset flags say, so an unset field shows as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDenJackpotInfo(");
    __sb.Append("Accumulate_gold: ");
    __sb.Append(Accumulate_gold);
    __sb.Append(",Accumulate_food: ");
    __sb.Append(Accumulate_food);
    __sb.Append(",Reward_energy_amount: ");
    __sb.Append(Reward_energy_amount);
    __sb.Append(",Reward_rune_amount: ");
    __sb.Append(Reward_rune_amount);
    __sb.Append(",Reward_morale_amount: ");
    __sb.Append(Reward_morale_amount);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone copies the int fields and the __isset struct by value, so the copy's values
  /// and flags change independently of the original.
  /// </summary>
  public object Clone()
  {
    return MemberwiseClone();
  }
}
