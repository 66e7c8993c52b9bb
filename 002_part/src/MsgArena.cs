/*
 * Holds an arena status as four optional fields: three 32-bit integers (attack_count,
 * attack_count_max, can_fight_in) and a nested MsgArenaOpponent. Setters mark each field in
 * __isset. The JSON reader, keyed by field ID or by name according to use_schema, and the Thrift
 * reader both fill fields through those setters, and Write emits only marked fields in ID order.
 * The opponent is handed to MsgArenaOpponent for every read and write.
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
public class MsgArena : TBase
{
  /// <summary>
  /// Getters return these raw values, 0 or null when never set, without consulting __isset.
  /// </summary>
  private int _attack_count;
  private int _attack_count_max;
  private int _can_fight_in;
  private MsgArenaOpponent _opponent;

  public MsgArena() {
  }

  public int Attack_count
  {
    get
    {
      return _attack_count;
    }
    set
    {
      __isset.attack_count = true;
      this._attack_count = value;
    }
  }

  public int Attack_count_max
  {
    get
    {
      return _attack_count_max;
    }
    set
    {
      __isset.attack_count_max = true;
      this._attack_count_max = value;
    }
  }

  public int Can_fight_in
  {
    get
    {
      return _can_fight_in;
    }
    set
    {
      __isset.can_fight_in = true;
      this._can_fight_in = value;
    }
  }

  public MsgArenaOpponent Opponent
  {
    get
    {
      return _opponent;
    }
    set
    {
      __isset.opponent = true;
      this._opponent = value;
    }
  }

  /// <summary>
  /// Flags become true on any set, including 0; a fresh MsgArena writes an empty struct.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool attack_count;
    public bool attack_count_max;
    public bool can_fight_in;
    public bool opponent;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // Example: with use_schema true the count is looked up under "1", with it false under
    // "attack_count"; the other three keys follow the same rule with "2" to "4".
    string key_attack_count = null;
    if (use_schema) {
      key_attack_count = "1";
    }else {
      key_attack_count = "attack_count";
    }
    if (_value[key_attack_count] != null) {
      this.__isset.attack_count = true;
      Attack_count = (int)_value[key_attack_count];
    }
    string key_attack_count_max = null;
    if (use_schema) {
      key_attack_count_max = "2";
    }else {
      key_attack_count_max = "attack_count_max";
    }
    if (_value[key_attack_count_max] != null) {
      this.__isset.attack_count_max = true;
      Attack_count_max = (int)_value[key_attack_count_max];
    }
    string key_can_fight_in = null;
    if (use_schema) {
      key_can_fight_in = "3";
    }else {
      key_can_fight_in = "can_fight_in";
    }
    if (_value[key_can_fight_in] != null) {
      this.__isset.can_fight_in = true;
      Can_fight_in = (int)_value[key_can_fight_in];
    }
    string key_opponent = null;
    if (use_schema) {
      key_opponent = "4";
    }else {
      key_opponent = "opponent";
    }
    if (_value[key_opponent] != null) {
      this.__isset.opponent = true;
      // Any previous opponent is replaced by a new object filled from the nested JSON with the
      // same use_schema.
      Opponent = new MsgArenaOpponent();
      Opponent.Read(_value[key_opponent], use_schema);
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
          // A field 1 arriving with a non-I32 type is skipped, leaving Attack_count and its flag
          // as they were.
          if (field.Type == TType.I32) {
            Attack_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Attack_count_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Can_fight_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // The opponent is read only when field 4 is a Struct; the nested reader consumes up to
          // its own stop marker before this loop resumes.
          if (field.Type == TType.Struct) {
            Opponent = new MsgArenaOpponent();
            Opponent.Read(iprot);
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
    TStruct struc = new TStruct("MsgArena");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Integer fields go out whenever flagged, even with value 0.
    if (__isset.attack_count) {
      field.Name = "attack_count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attack_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.attack_count_max) {
      field.Name = "attack_count_max";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attack_count_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.can_fight_in) {
      field.Name = "can_fight_in";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Can_fight_in);
      oprot.WriteFieldEnd();
    }
    // The opponent needs both its flag and a non-null reference; setting Opponent = null marks the
    // flag but omits field 4.
    if (Opponent != null && __isset.opponent) {
      field.Name = "opponent";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Opponent.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists all four values regardless of flags; a null opponent leaves nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgArena(");
    __sb.Append("Attack_count: ");
    __sb.Append(Attack_count);
    __sb.Append(",Attack_count_max: ");
    __sb.Append(Attack_count_max);
    __sb.Append(",Can_fight_in: ");
    __sb.Append(Can_fight_in);
    __sb.Append(",Opponent: ");
    __sb.Append(Opponent);
    __sb.Append(")");
    return __sb.ToString();
  }

}
