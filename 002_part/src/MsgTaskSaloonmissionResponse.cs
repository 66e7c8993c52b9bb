/*
 * Holds the six fields of a Thrift message (a lord struct, a hero struct, gold and food integers,
 * a reward struct and a fail flag) and moves them in and out of JSON and Thrift protocols. Each
 * property setter raises a matching flag in __isset, and both Read methods fill fields through
 * those flags or the setters. Write then emits only the flagged fields, so a value counts as
 * present only once it has been assigned or read. ToString renders every field, whether it is
 * flagged or not.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


#pragma warning disable 0168
#pragma warning disable 0219

#region File member separator

[System.Serializable] public class MsgTaskSaloonmissionResponse : TBase
{
  private MsgLord _lord_simple;
  private MsgHero _hero;
  private int _reward_gold;
  private int _reward_food;
  private MsgRewardGain _reward_bonus;
  private bool _is_fail;

  /// <summary>
  /// The flags are set by the setters and by both Read methods, and nothing here clears them.
  /// Assigning 0 to Reward_gold still flags it, so the 0 is written. Assigning null to a struct
  /// property also flags it, but Write skips it because of its null check.
  /// </summary>
  public Isset __isset;
  [System.Serializable] public struct Isset {
    public bool lord_simple;
    public bool hero;
    public bool reward_gold;
    public bool reward_food;
    public bool reward_bonus;
    public bool is_fail;
  }

  public MsgTaskSaloonmissionResponse() {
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

  public MsgHero Hero {
    get {
      return _hero;
    }
    set {
      __isset.hero = true;
      this._hero = value;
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

  public bool Is_fail {
    get {
      return _is_fail;
    }
    set {
      __isset.is_fail = true;
      this._is_fail = value;
    }
  }


  /// <summary>
  /// use_schema picks the JSON keys: the field IDs "1" to "6" when true, or the field names when
  /// false. A key whose lookup yields null leaves both the field and its flag as they were, so
  /// reading into a reused object keeps its earlier values. Nested structs are rebuilt fresh and
  /// read recursively with the same use_schema.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string tmp0 = null;
    if (use_schema) {
      tmp0 = "1";
    } else {
      tmp0 = "lord_simple";
    }
    if (_v_a_l_u_e [tmp0] != null) {
      __isset.lord_simple = true;
      this._lord_simple = new MsgLord ();
      this._lord_simple.Read (_v_a_l_u_e [tmp0], use_schema);
    }

    string tmp1 = null;
    if (use_schema) {
      tmp1 = "2";
    } else {
      tmp1 = "hero";
    }
    if (_v_a_l_u_e [tmp1] != null) {
      __isset.hero = true;
      this._hero = new MsgHero ();
      this._hero.Read (_v_a_l_u_e [tmp1], use_schema);
    }

    string tmp2 = null;
    if (use_schema) {
      tmp2 = "3";
    } else {
      tmp2 = "reward_gold";
    }
    if (_v_a_l_u_e [tmp2] != null) {
      __isset.reward_gold = true;
      // The int and bool casts rely on LitJson's explicit conversions from JsonData.
      this._reward_gold = (int) _v_a_l_u_e [tmp2];
    }

    string tmp3 = null;
    if (use_schema) {
      tmp3 = "4";
    } else {
      tmp3 = "reward_food";
    }
    if (_v_a_l_u_e [tmp3] != null) {
      __isset.reward_food = true;
      this._reward_food = (int) _v_a_l_u_e [tmp3];
    }

    string tmp4 = null;
    if (use_schema) {
      tmp4 = "5";
    } else {
      tmp4 = "reward_bonus";
    }
    if (_v_a_l_u_e [tmp4] != null) {
      __isset.reward_bonus = true;
      this._reward_bonus = new MsgRewardGain ();
      this._reward_bonus.Read (_v_a_l_u_e [tmp4], use_schema);
    }

    string tmp5 = null;
    if (use_schema) {
      tmp5 = "6";
    } else {
      tmp5 = "is_fail";
    }
    if (_v_a_l_u_e [tmp5] != null) {
      __isset.is_fail = true;
      this._is_fail = (bool) _v_a_l_u_e [tmp5];
    }
  }

  /// <summary>
  /// Reads field headers until the Stop marker and dispatches on field ID. A known ID with the
  /// wrong wire type is skipped, as is any unknown ID, so the stream stays aligned and the old
  /// value is kept. For example, ID 3 arriving as a string leaves Reward_gold unchanged. Assigning
  /// through the properties also sets the __isset flags.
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
            // A new instance is created before reading, so an earlier Lord_simple is replaced
            // rather than merged.
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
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
          if (field.Type == TType.I32) {
            Reward_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Reward_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Reward_bonus = new MsgRewardGain();
            Reward_bonus.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Bool) {
            Is_fail = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd must follow every field, including skipped ones, to keep the protocol's field
      // state in step.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// One TField object is reused for every field, with its name, type and ID overwritten before
  /// each WriteFieldBegin. Struct fields need both a non-null value and a set flag, while the int
  /// and bool fields need only the flag.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTaskSaloonmissionResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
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
    if (__isset.reward_gold) {
      field.Name = "reward_gold";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_food) {
      field.Name = "reward_food";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_food);
      oprot.WriteFieldEnd();
    }
    if (Reward_bonus != null && __isset.reward_bonus) {
      field.Name = "reward_bonus";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Reward_bonus.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_fail) {
      field.Name = "is_fail";
      field.Type = TType.Bool;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_fail);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the loop in Read(TProtocol), so it must come after the last
    // field.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lord_simple goes through StringBuilder.Append(object), which appends nothing for null. A null
  /// lord therefore shows as empty, while a null Hero or Reward_bonus shows as "&lt;null&gt;".
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgTaskSaloonmissionResponse(");
    
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Hero: ");
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(",Reward_gold: ");
    __sb.Append(Reward_gold);
    __sb.Append(",Reward_food: ");
    __sb.Append(Reward_food);
    __sb.Append(",Reward_bonus: ");
    __sb.Append(Reward_bonus== null ? "<null>" : Reward_bonus.ToString());
    __sb.Append(",Is_fail: ");
    __sb.Append(Is_fail);
    __sb.Append(")");
    return __sb.ToString();
  }

}

#endregion
