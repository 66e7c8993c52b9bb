/*
 * Holds a message of five ints, a list of MsgHero and two strings, and converts it to and from
 * LitJson JsonData or a Thrift protocol. Each property setter raises its flag in __isset. The two
 * Read methods populate fields through those setters. Write emits only flagged fields, and for the
 * list and strings also needs a non-null value. Heroes are handled element by element by MsgHero's
 * own Read and Write, with the same protocol or use_schema value.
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
public class MsgDevan : TBase
{
  private int _expires_in;
  private List<MsgHero> _heroes;
  private int _hp;
  private int _hp_max;
  private int _level;
  private int _life_time;
  private string _name;
  private string _battle_id;

  public MsgDevan() {
  }

  public int Expires_in
  {
    get
    {
      return _expires_in;
    }
    set
    {
      __isset.expires_in = true;
      this._expires_in = value;
    }
  }

  public List<MsgHero> Heroes
  {
    get
    {
      return _heroes;
    }
    set
    {
      __isset.heroes = true;
      this._heroes = value;
    }
  }

  public int Hp
  {
    get
    {
      return _hp;
    }
    set
    {
      __isset.hp = true;
      this._hp = value;
    }
  }

  public int Hp_max
  {
    get
    {
      return _hp_max;
    }
    set
    {
      __isset.hp_max = true;
      this._hp_max = value;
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

  public int Life_time
  {
    get
    {
      return _life_time;
    }
    set
    {
      __isset.life_time = true;
      this._life_time = value;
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

  public string Battle_id
  {
    get
    {
      return _battle_id;
    }
    set
    {
      __isset.battle_id = true;
      this._battle_id = value;
    }
  }

  /// <summary>
  /// A public struct field, so writes such as __isset.hp = true modify this instance's flags
  /// directly. Write reads these flags, so assigning any property, even to 0 or null, changes what
  /// may be sent.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool expires_in;
    public bool heroes;
    public bool hp;
    public bool hp_max;
    public bool level;
    public bool life_time;
    public bool name;
    public bool battle_id;
  }

  /// <summary>
  /// Keys follow the field IDs when use_schema is true: expires_in "1", heroes "2", hp "3", hp_max
  /// "4", level "5", life_time "6", name "7", battle_id "8". Otherwise the field names are used. A
  /// field is assigned only when its entry is non-null, so missing values leave the prior state in
  /// place.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "1";
    }else {
      key_expires_in = "expires_in";
    }
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
    }
    string key_heroes = null;
    if (use_schema) {
      key_heroes = "2";
    }else {
      key_heroes = "heroes";
    }
    if (_value[key_heroes] != null) {
      this.__isset.heroes = true;
      // A fresh list replaces any earlier Heroes. Each array element is decoded by MsgHero's JSON
      // Read with the same key style, in array order.
      Heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_heroes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema);
        Heroes.Add(_elem3);
      }
    }
    string key_hp = null;
    if (use_schema) {
      key_hp = "3";
    }else {
      key_hp = "hp";
    }
    if (_value[key_hp] != null) {
      this.__isset.hp = true;
      // The explicit int cast requires a JSON integer here. The same holds for hp_max, level and
      // life_time below.
      Hp = (int)_value[key_hp];
    }
    string key_hp_max = null;
    if (use_schema) {
      key_hp_max = "4";
    }else {
      key_hp_max = "hp_max";
    }
    if (_value[key_hp_max] != null) {
      this.__isset.hp_max = true;
      Hp_max = (int)_value[key_hp_max];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "5";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_life_time = null;
    if (use_schema) {
      key_life_time = "6";
    }else {
      key_life_time = "life_time";
    }
    if (_value[key_life_time] != null) {
      this.__isset.life_time = true;
      Life_time = (int)_value[key_life_time];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "7";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_battle_id = null;
    if (use_schema) {
      key_battle_id = "8";
    }else {
      key_battle_id = "battle_id";
    }
    if (_value[key_battle_id] != null) {
      this.__isset.battle_id = true;
      Battle_id = (string)_value[key_battle_id];
    }
  }

  /// <summary>
  /// Loops until the Stop field, dispatching on ID. A field is decoded only when its wire type
  /// matches the expected one, so a sender that changes a field's type has that field skipped
  /// rather than misread.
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
      // IDs 1 and 3 to 6 expect I32, 2 expects List, and 7 and 8 expect String. Any other ID falls
      // to default and is skipped.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // The count comes from the list header; for example, a header of count 4 reads four
              // MsgHero structs before ReadListEnd. A repeated field 2 discards the earlier list.
              Heroes = new List<MsgHero>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgHero _elem6;
                _elem6 = new MsgHero();
                _elem6.Read(iprot);
                Heroes.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Hp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Hp_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Life_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Battle_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Skipping by wire type consumes the whole unknown value, nested structs included, so
        // decoding resumes at the next header.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// One TField value is refilled for each field. Fields are written in ID order, from 1 to 8.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgDevan");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The int fields need only their flag, so a flagged 0 is sent while an unflagged value is
    // omitted.
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    // The list header declares struct elements and Heroes.Count, so the reader loops exactly that
    // many times.
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter7 in Heroes)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.hp) {
      field.Name = "hp";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hp);
      oprot.WriteFieldEnd();
    }
    if (__isset.hp_max) {
      field.Name = "hp_max";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hp_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.life_time) {
      field.Name = "life_time";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Life_time);
      oprot.WriteFieldEnd();
    }
    // Strings need both a non-null value and the flag. Setting Name = null raises the flag, but
    // the field is still omitted.
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Battle_id != null && __isset.battle_id) {
      field.Name = "battle_id";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle_id);
      oprot.WriteFieldEnd();
    }
    // WriteFieldStop is what ends the binary Read loop. Without it, a reader would go on parsing
    // past this struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists every field regardless of flags. Ints print their current value, 0 if never set. Heroes
  /// prints as the list object itself, and null strings add nothing after their label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDevan(");
    __sb.Append("Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Hp: ");
    __sb.Append(Hp);
    __sb.Append(",Hp_max: ");
    __sb.Append(Hp_max);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Life_time: ");
    __sb.Append(Life_time);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
