/*
 * Holds one reward message: a premium percentage, a combo count, two reward descriptions (a type
 * string, an id, an int value and a message text, with the second set suffixed premium), and
 * develop and fame integers. Each property setter records in __isset that the value was assigned.
 * Read fills the object from LitJson data or from a Thrift protocol stream. Write sends back only
 * the fields whose flag is raised, so presence survives a round trip. A field absent from the
 * input keeps both its current value and its flag.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgSpawnReward : TBase, ICloneable
{
  /// <summary>
  /// Backing values for the twelve properties; each has a matching bool in __isset, and Write emits
  /// a field only when that bool is true.
  /// </summary>
  private int _premium_pct;
  private int _combo_count;
  private string _type_reward;
  private string _reward_id;
  private int _reward_value;
  private string _message;
  private string _type_reward_premium;
  private string _reward_id_premium;
  private int _reward_value_premium;
  private string _message_premium;
  private int _develop;
  private int _fame;

  /// <summary>
  /// Presence flags that Write consults. Being a struct, it starts all false and is copied by value
  /// on Clone, so a clone's flags change independently of the original's.
  /// </summary>
  public Isset __isset;

  /// <summary>
  /// With every flag false, an instance written straight away produces only the struct header and a
  /// field stop.
  /// </summary>
  public MsgSpawnReward()
  {
  }

  public int Premium_pct
  {
    get
    {
      return _premium_pct;
    }
    set
    {
      // The flag is raised before the store, so even assigning 0 counts as set and the field is
      // written; every property below follows the same pattern.
      __isset.premium_pct = true;
      this._premium_pct = value;
    }
  }

  public int Combo_count
  {
    get
    {
      return _combo_count;
    }
    set
    {
      __isset.combo_count = true;
      this._combo_count = value;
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
      // For string properties, assigning null still raises the flag; Write also checks for null,
      // so such a field is left out all the same.
      __isset.type_reward = true;
      this._type_reward = value;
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

  public int Reward_value
  {
    get
    {
      return _reward_value;
    }
    set
    {
      __isset.reward_value = true;
      this._reward_value = value;
    }
  }

  public string Message
  {
    get
    {
      return _message;
    }
    set
    {
      __isset.message = true;
      this._message = value;
    }
  }

  public string Type_reward_premium
  {
    get
    {
      return _type_reward_premium;
    }
    set
    {
      __isset.type_reward_premium = true;
      this._type_reward_premium = value;
    }
  }

  public string Reward_id_premium
  {
    get
    {
      return _reward_id_premium;
    }
    set
    {
      __isset.reward_id_premium = true;
      this._reward_id_premium = value;
    }
  }

  public int Reward_value_premium
  {
    get
    {
      return _reward_value_premium;
    }
    set
    {
      __isset.reward_value_premium = true;
      this._reward_value_premium = value;
    }
  }

  public string Message_premium
  {
    get
    {
      return _message_premium;
    }
    set
    {
      __isset.message_premium = true;
      this._message_premium = value;
    }
  }

  public int Develop
  {
    get
    {
      return _develop;
    }
    set
    {
      __isset.develop = true;
      this._develop = value;
    }
  }

  public int Fame
  {
    get
    {
      return _fame;
    }
    set
    {
      __isset.fame = true;
      this._fame = value;
    }
  }

  #region Thrift 2.2
  /// <summary>
  /// use_schema picks the key style: true looks fields up by their Thrift ID as a decimal string,
  /// matching the IDs used by the binary Read and Write, and false looks them up by snake_case
  /// name. Keys whose value is null leave the property and its flag untouched, so reading into a
  /// reused instance merges with its old contents.
  /// </summary>
  public void Read(LitJson.JsonData _value, bool use_schema)
  {
    string premium_pct_name;
    // Example: with use_schema true the lookup key is "1", otherwise "premium_pct".
    if ( use_schema) premium_pct_name = "1"; else premium_pct_name = "premium_pct";
    if (_value[premium_pct_name] != null)
    {
      __isset.premium_pct = true;
      // Converted with LitJson's explicit int cast; the property setter raises the same flag
      // again.
      this.Premium_pct = (int)_value[premium_pct_name];
    }
    string combo_count_name;
    if ( use_schema) combo_count_name = "2"; else combo_count_name = "combo_count";
    if (_value[combo_count_name] != null)
    {
      __isset.combo_count = true;
      this.Combo_count = (int)_value[combo_count_name];
    }
    string type_reward_name;
    if ( use_schema) type_reward_name = "3"; else type_reward_name = "type_reward";
    if (_value[type_reward_name] != null)
    {
      __isset.type_reward = true;
      this.Type_reward = (string)_value[type_reward_name];
    }
    string reward_id_name;
    if ( use_schema) reward_id_name = "4"; else reward_id_name = "reward_id";
    if (_value[reward_id_name] != null)
    {
      __isset.reward_id = true;
      this.Reward_id = (string)_value[reward_id_name];
    }
    string reward_value_name;
    if ( use_schema) reward_value_name = "5"; else reward_value_name = "reward_value";
    if (_value[reward_value_name] != null)
    {
      __isset.reward_value = true;
      this.Reward_value = (int)_value[reward_value_name];
    }
    string message_name;
    if ( use_schema) message_name = "6"; else message_name = "message";
    if (_value[message_name] != null)
    {
      __isset.message = true;
      this.Message = (string)_value[message_name];
    }
    string type_reward_premium_name;
    if ( use_schema) type_reward_premium_name = "7"; else type_reward_premium_name = "type_reward_premium";
    if (_value[type_reward_premium_name] != null)
    {
      __isset.type_reward_premium = true;
      this.Type_reward_premium = (string)_value[type_reward_premium_name];
    }
    string reward_id_premium_name;
    if ( use_schema) reward_id_premium_name = "8"; else reward_id_premium_name = "reward_id_premium";
    if (_value[reward_id_premium_name] != null)
    {
      __isset.reward_id_premium = true;
      this.Reward_id_premium = (string)_value[reward_id_premium_name];
    }
    string reward_value_premium_name;
    if ( use_schema) reward_value_premium_name = "9"; else reward_value_premium_name = "reward_value_premium";
    if (_value[reward_value_premium_name] != null)
    {
      __isset.reward_value_premium = true;
      this.Reward_value_premium = (int)_value[reward_value_premium_name];
    }
    string message_premium_name;
    // Two-digit IDs are still plain decimal strings: "10" with a schema, "message_premium"
    // without.
    if ( use_schema) message_premium_name = "10"; else message_premium_name = "message_premium";
    if (_value[message_premium_name] != null)
    {
      __isset.message_premium = true;
      this.Message_premium = (string)_value[message_premium_name];
    }
    string develop_name;
    if ( use_schema) develop_name = "11"; else develop_name = "develop";
    if (_value[develop_name] != null)
    {
      __isset.develop = true;
      this.Develop = (int)_value[develop_name];
    }
    string fame_name;
    if ( use_schema) fame_name = "12"; else fame_name = "fame";
    if (_value[fame_name] != null)
    {
      __isset.fame = true;
      this.Fame = (int)_value[fame_name];
    }
  }
  #endregion

  /// <summary>
  /// Loops over incoming fields until the Stop marker and dispatches each one by ID. A value is
  /// read only when its wire type matches the expected one. Any other field is skipped whole, which
  /// keeps the stream aligned for the next field. Properties are assigned through their setters, so
  /// every field that arrives raises its flag.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // Stop has no body and no matching ReadFieldEnd, so the loop exits before reaching that
      // call.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // Example: if field 1 arrives typed as String, it is skipped rather than read as I32,
          // and Premium_pct and its flag stay as they were.
          if (field.Type == TType.I32) {
            Premium_pct = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Combo_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Type_reward = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Reward_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Reward_value = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Message = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Type_reward_premium = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Reward_id_premium = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Reward_value_premium = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Message_premium = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Develop = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Fame = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped, so a sender that adds fields does not break this reader.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called after every field, including skipped ones, to pair with ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits fields in ID order 1 to 12 using one reused TField whose Name, Type and ID are
  /// overwritten before each WriteFieldBegin. An integer field needs only its flag. A string field
  /// needs its flag and a non-null value.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgSpawnReward");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.premium_pct) {
      field.Name = "premium_pct";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Premium_pct);
      oprot.WriteFieldEnd();
    }
    if (__isset.combo_count) {
      field.Name = "combo_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Combo_count);
      oprot.WriteFieldEnd();
    }
    // Example: setting Type_reward = null raises the flag, but this test fails, so field 3 is
    // omitted.
    if (Type_reward != null && __isset.type_reward) {
      field.Name = "type_reward";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_reward);
      oprot.WriteFieldEnd();
    }
    if (Reward_id != null && __isset.reward_id) {
      field.Name = "reward_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Reward_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_value) {
      field.Name = "reward_value";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_value);
      oprot.WriteFieldEnd();
    }
    if (Message != null && __isset.message) {
      field.Name = "message";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Message);
      oprot.WriteFieldEnd();
    }
    if (Type_reward_premium != null && __isset.type_reward_premium) {
      field.Name = "type_reward_premium";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_reward_premium);
      oprot.WriteFieldEnd();
    }
    if (Reward_id_premium != null && __isset.reward_id_premium) {
      field.Name = "reward_id_premium";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Reward_id_premium);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_value_premium) {
      field.Name = "reward_value_premium";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_value_premium);
      oprot.WriteFieldEnd();
    }
    if (Message_premium != null && __isset.message_premium) {
      field.Name = "message_premium";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Message_premium);
      oprot.WriteFieldEnd();
    }
    if (__isset.develop) {
      field.Name = "develop";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Develop);
      oprot.WriteFieldEnd();
    }
    if (__isset.fame) {
      field.Name = "fame";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Fame);
      oprot.WriteFieldEnd();
    }
    // The reader's loop ends only at this marker, so it must follow the last field.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all twelve values whatever their flags. Unset integers show 0, and null strings add
  /// nothing because StringBuilder.Append ignores a null string. A fresh instance therefore starts
  /// "MsgSpawnReward(Premium_pct: 0,Combo_count: 0,Type_reward: ,".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSpawnReward(");
    __sb.Append("Premium_pct: ");
    __sb.Append(Premium_pct);
    __sb.Append(",Combo_count: ");
    __sb.Append(Combo_count);
    __sb.Append(",Type_reward: ");
    __sb.Append(Type_reward);
    __sb.Append(",Reward_id: ");
    __sb.Append(Reward_id);
    __sb.Append(",Reward_value: ");
    __sb.Append(Reward_value);
    __sb.Append(",Message: ");
    __sb.Append(Message);
    __sb.Append(",Type_reward_premium: ");
    __sb.Append(Type_reward_premium);
    __sb.Append(",Reward_id_premium: ");
    __sb.Append(Reward_id_premium);
    __sb.Append(",Reward_value_premium: ");
    __sb.Append(Reward_value_premium);
    __sb.Append(",Message_premium: ");
    __sb.Append(Message_premium);
    __sb.Append(",Develop: ");
    __sb.Append(Develop);
    __sb.Append(",Fame: ");
    __sb.Append(Fame);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Shallow copy: string references are shared and the value fields and the __isset flags are
  /// copied.
  /// </summary>
  public object Clone ()
  {
    return this.MemberwiseClone();

  }

  /// <summary>
  /// One bool per property, named like the snake_case JSON keys, all false by default.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool premium_pct;
    public bool combo_count;
    public bool type_reward;
    public bool reward_id;
    public bool reward_value;
    public bool message;
    public bool type_reward_premium;
    public bool reward_id_premium;
    public bool reward_value_premium;
    public bool message_premium;
    public bool develop;
    public bool fame;
  }
}
