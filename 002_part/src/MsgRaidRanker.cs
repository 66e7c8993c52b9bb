/*
 * Holds a record of two integers (damage and level) and three strings (card id, legion id and
 * name), all optional, and converts it to and from JSON and a Thrift protocol stream. The setters
 * record presence in __isset, and both readers go through those setters. Write uses the flags to
 * decide what to emit, in id order 1 to 5, followed by a stop marker.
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
public class MsgRaidRanker : TBase
{
  private string _card_id;
  /// <summary>
  /// Damage and Level default to 0, so only their flags separate an unset value from a real zero.
  /// </summary>
  private int _damage;
  private string _legion_id;
  private int _level;
  private string _name;

  public MsgRaidRanker() {
  }

  public string Card_id
  {
    get
    {
      return _card_id;
    }
    set
    {
      __isset.card_id = true;
      this._card_id = value;
    }
  }

  public int Damage
  {
    get
    {
      return _damage;
    }
    set
    {
      __isset.damage = true;
      this._damage = value;
    }
  }

  public string Legion_id
  {
    get
    {
      return _legion_id;
    }
    set
    {
      __isset.legion_id = true;
      this._legion_id = value;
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

  /// <summary>
  /// Five presence flags matching the five fields; nothing in this class clears them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool card_id;
    public bool damage;
    public bool legion_id;
    public bool level;
    public bool name;
  }

  /// <summary>
  /// Keys are "1" to "5" with use_schema and the field names without it. The numbers follow this
  /// class's own field order, so damage is "2" here but "3" in MsgRaidHistory.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "1";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_damage = null;
    if (use_schema) {
      key_damage = "2";
    }else {
      key_damage = "damage";
    }
    // For example, {"damage": 900} with use_schema false sets Damage to 900 and flags it, while
    // the other fields stay as they were.
    if (_value[key_damage] != null) {
      this.__isset.damage = true;
      Damage = (int)_value[key_damage];
    }
    string key_legion_id = null;
    if (use_schema) {
      key_legion_id = "3";
    }else {
      key_legion_id = "legion_id";
    }
    if (_value[key_legion_id] != null) {
      this.__isset.legion_id = true;
      Legion_id = (string)_value[key_legion_id];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "4";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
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
  }

  /// <summary>
  /// Reads fields until the Stop marker. Ids 1, 3 and 5 must be String and ids 2 and 4 must be I32;
  /// otherwise the field is skipped so the stream stays in step.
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
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Damage = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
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
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// One TField is reused for each emitted field, and its ids must match the case labels in Read
  /// (TProtocol).
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgRaidRanker");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    // Damage is written whenever it is flagged, including when it is 0, because an int can never
    // be null.
    if (__isset.damage) {
      field.Name = "damage";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Damage);
      oprot.WriteFieldEnd();
    }
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    // Strings need both a flag and a non-null value, so a name assigned null is left out.
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the reader's loop and is written even when no fields are.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field regardless of flags; unset integers read 0 and null strings print nothing
  /// after their label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgRaidRanker(");
    __sb.Append("Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Damage: ");
    __sb.Append(Damage);
    __sb.Append(",Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(")");
    return __sb.ToString();
  }

}
