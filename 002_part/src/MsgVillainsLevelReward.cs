/*
 * Holds one level entry of four values (a fame maximum, a premium flag, a level number and a list
 * of MsgReward items) and converts it to and from LitJson objects and Thrift's field-tagged
 * protocol. Each property setter records presence in the public __isset struct. Both Read methods
 * assign through those setters, and Write emits only flagged fields, so whether a field was set,
 * not its value, decides what is sent. The numbers 1 to 4 serve as the Thrift field IDs and, in
 * schema mode, as the JSON keys, so a renumbered field must change in all three methods.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Implementing TBase lets other Thrift structs and callers read and write it through the same
/// Read(TProtocol) and Write(TProtocol) pair.
/// </summary>
[Serializable]
public class MsgVillainsLevelReward : TBase
{
  /// <summary>
  /// Backing fields keep their type defaults (0, false, null) until assigned. Write ignores them
  /// while their flag is false, so an untouched 0 is not sent.
  /// </summary>
  private int _fame_max;
  private bool _is_premium;
  private int _level;
  private List<MsgReward> _rewards;

  public MsgVillainsLevelReward() {
  }

  public int Fame_max
  {
    get
    {
      return _fame_max;
    }
    set
    {
      // Any assignment, even of 0, turns the flag on, so Write emits fame_max from then on. No
      // setter turns a flag back off.
      __isset.fame_max = true;
      this._fame_max = value;
    }
  }

  public bool Is_premium
  {
    get
    {
      return _is_premium;
    }
    set
    {
      __isset.is_premium = true;
      this._is_premium = value;
    }
  }

  public int Level
  {
    get
    {
      return _level;
    }
    set
    {
      __isset.level = true;
      this._level = value;
    }
  }

  public List<MsgReward> Rewards
  {
    get
    {
      return _rewards;
    }
    set
    {
      // A null assignment still marks rewards as set. Write handles that by also requiring a
      // non-null list.
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  /// <summary>
  /// This is a public field of value type, so a flag can be cleared in place (obj.__isset.level =
  /// false) to keep a field out of Write. A new instance starts with every flag false.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool fame_max;
    public bool is_premium;
    public bool level;
    public bool rewards;
  }

  /// <summary>
  /// use_schema picks numeric keys equal to the Thrift IDs instead of field names. For example,
  /// Level is looked up under "3" in schema mode and under "level" otherwise. Nothing is reset
  /// first, so a field that is not read keeps its earlier value and flag.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_fame_max = null;
    if (use_schema) {
      key_fame_max = "1";
    }else {
      key_fame_max = "fame_max";
    }
    // Only a non-null lookup result is copied; a null leaves both the field and its flag
    // unchanged.
    if (_value[key_fame_max] != null) {
      this.__isset.fame_max = true;
      Fame_max = (int)_value[key_fame_max];
    }
    string key_is_premium = null;
    if (use_schema) {
      key_is_premium = "2";
    }else {
      key_is_premium = "is_premium";
    }
    if (_value[key_is_premium] != null) {
      this.__isset.is_premium = true;
      Is_premium = (bool)_value[key_is_premium];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "3";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_rewards = null;
    if (use_schema) {
      key_rewards = "4";
    }else {
      key_rewards = "rewards";
    }
    if (_value[key_rewards] != null) {
      this.__isset.rewards = true;
      // A present list replaces any earlier Rewards rather than appending to it. Each element is
      // read with the same use_schema, so nested keys follow the same naming mode.
      Rewards = new List<MsgReward>();
      JsonData _list1 = _value[key_rewards];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgReward _elem3;
        _elem3 = new MsgReward();
        _elem3.Read(_list1[_i2], use_schema);
        Rewards.Add(_elem3);
      }
    }
  }

  /// <summary>
  /// Loops over field headers until the Stop marker and dispatches on field ID. A value is taken
  /// only when its wire type matches the declared one. Fields absent from the stream keep their
  /// previous values and flags.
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
            Fame_max = iprot.ReadI32();
          } else { 
            // A known ID with the wrong wire type is consumed and dropped rather than failing, so
            // the next ReadFieldBegin starts at a field boundary.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Is_premium = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Rewards = new List<MsgReward>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgReward _elem6;
                _elem6 = new MsgReward();
                _elem6.Read(iprot);
                Rewards.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Any ID other than 1 to 4 is skipped, so extra fields in the stream do not stop decoding.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes flagged fields in ID order and reuses one TField, overwriting its Name, Type and ID
  /// before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVillainsLevelReward");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.fame_max) {
      field.Name = "fame_max";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Fame_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_premium) {
      field.Name = "is_premium";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_premium);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    // The list header carries Struct and Rewards.Count; for example, three rewards give (Struct,
    // 3) followed by three nested structs.
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgReward _iter7 in Rewards)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Read loop exits only on this Stop marker.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every value whether or not its flag is set. Rewards goes through List.ToString, which
  /// shows the type name rather than the elements, and a null list prints nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVillainsLevelReward(");
    __sb.Append("Fame_max: ");
    __sb.Append(Fame_max);
    __sb.Append(",Is_premium: ");
    __sb.Append(Is_premium);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(")");
    return __sb.ToString();
  }

}
