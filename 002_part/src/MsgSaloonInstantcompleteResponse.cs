/*
 * Holds a response with five optional fields (a nested lord struct, three 32-bit integers and a
 * nested reward struct) and converts it to and from two encodings. One is a LitJson tree and the
 * other is a Thrift protocol stream, whose field IDs run from 1 to 5. Every property setter raises
 * the matching flag in __isset. Write emits a field only when its flag is up, and struct fields
 * must also be non-null. So an integer explicitly set to zero is still sent, while one never
 * assigned is left out.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgSaloonInstantcompleteResponse : TBase
{
  /// <summary>
  /// One flag per field, raised whenever the property is assigned. It is a public field, so callers
  /// can also clear flags directly to keep fields out of Write.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool reward_gold;
    public bool reward_food;
    public bool reward_bonus;
    public bool mileage;
  }

  private MsgLord _lord_simple;
  private int _reward_gold;
  private int _reward_food;
  private MsgRewardGain _reward_bonus;
  private int _mileage;

  public Isset __isset;

  public MsgSaloonInstantcompleteResponse() {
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

  public int Reward_gold {
    get {
      return _reward_gold;
    }
    set {
      __isset.reward_gold = true;
      this._reward_gold = value;
    }
  }

  public int Reward_food {
    get {
      return _reward_food;
    }
    set {
      __isset.reward_food = true;
      this._reward_food = value;
    }
  }

  public MsgRewardGain Reward_bonus {
    get {
      return _reward_bonus;
    }
    set {
      __isset.reward_bonus = true;
      this._reward_bonus = value;
    }
  }

  public int Mileage {
    get {
      return _mileage;
    }
    set {
      __isset.mileage = true;
      this._mileage = value;
    }
  }

  /// <summary>
  /// use_schema picks the key style: true uses the strings "1" to "5", matching the Thrift field
  /// IDs, and false uses the snake-case field names. For example, with use_schema true, gold comes
  /// from key "2". Nested structs are read recursively with the same use_schema value.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string key_name = null;
    if (use_schema)
      key_name = "1";
    else 
      key_name = "lord_simple";
    // When the entry is null, the field keeps its previous value and flag.
    if(_v_a_l_u_e[key_name] != null)
    {
      __isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read (_v_a_l_u_e[key_name], use_schema);
    }
    key_name = null;
    if (use_schema)
      key_name = "2";
    else 
      key_name = "reward_gold";
    if(_v_a_l_u_e[key_name] != null)
    {
      __isset.reward_gold = true;
      // Relies on JsonData's explicit conversion to int.
      Reward_gold = (int)_v_a_l_u_e[key_name];
    }
    key_name = null;
    if (use_schema)
      key_name = "3";
    else 
      key_name = "reward_food";
    if(_v_a_l_u_e[key_name] != null)
    {
      __isset.reward_food = true;
      Reward_food = (int)_v_a_l_u_e[key_name];
    }
    key_name = null;
    if (use_schema)
      key_name = "4";
    else 
      key_name = "reward_bonus";
    if(_v_a_l_u_e[key_name] != null)
    {
      __isset.reward_bonus = true;
      Reward_bonus = new MsgRewardGain();
      Reward_bonus.Read (_v_a_l_u_e[key_name], use_schema);
    }
    key_name = null;
    if (use_schema)
      key_name = "5";
    else 
      key_name = "mileage";
    if(_v_a_l_u_e[key_name] != null)
    {
      __isset.mileage = true;
      Mileage = (int)_v_a_l_u_e[key_name];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker and dispatches each one by ID. An unknown ID, or a known ID
  /// arriving with an unexpected wire type, is skipped so the stream stays aligned. If an ID
  /// repeats, the later value overwrites the earlier one. Fields absent from the stream keep their
  /// prior values.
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
            Lord_simple = new MsgLord();
            Lord_simple.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Reward_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Reward_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Reward_bonus = new MsgRewardGain();
            Reward_bonus.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Mileage = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      // Must run after every field, skipped ones included, to keep the protocol state consistent.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// A single TField instance is reused, and each block overwrites its name, type and ID before
  /// WriteFieldBegin. Fields go out in ascending ID order.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgSaloonInstantcompleteResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Assigning null through the setter still raises the flag, so the null check is what stops a
    // null struct from being written.
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Only the flag is checked here, so after Reward_gold = 0 the writer still emits field 2 with
    // the value 0.
    if (__isset.reward_gold) {
      field.Name = "reward_gold";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_food) {
      field.Name = "reward_food";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_food);
      oprot.WriteFieldEnd();
    }
    if (Reward_bonus != null && __isset.reward_bonus) {
      field.Name = "reward_bonus";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Reward_bonus.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.mileage) {
      field.Name = "mileage";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mileage);
      oprot.WriteFieldEnd();
    }
    // This Stop marker is what ends the loop in Read.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all five fields regardless of flags, so unset integers show as 0. A null Lord_simple
  /// goes through Append(object) and prints nothing, while a null Reward_bonus prints
  /// "&lt;null&gt;".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSaloonInstantcompleteResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Reward_gold: ");
    __sb.Append(Reward_gold);
    __sb.Append(",Reward_food: ");
    __sb.Append(Reward_food);
    __sb.Append(",Reward_bonus: ");
    __sb.Append(Reward_bonus== null ? "<null>" : Reward_bonus.ToString());
    __sb.Append(",Mileage: ");
    __sb.Append(Mileage);
    __sb.Append(")");
    return __sb.ToString();
  }

}
