/*
 * Describes an arena opponent as six optional fields: the opposing lord as a nested
 * MsgLegionMember, four 32-bit integers (arena_win_count, gold, food, need_morale) and a list of
 * MsgHero. Setters mark each field in __isset. The JSON and Thrift readers fill the fields through
 * those setters, and Write emits only marked fields in ID order 1 to 6. Nested structs and each
 * hero in the list are read and written by their own classes, so this class only frames them.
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
public class MsgArenaOpponent : TBase
{
  private MsgLegionMember _opp_lord;
  private int _arena_win_count;
  private int _gold;
  private int _food;
  private int _need_morale;
  /// <summary>
  /// Null until set; a read always builds a new list rather than adding to an existing one.
  /// </summary>
  private List<MsgHero> _heroes;

  public MsgArenaOpponent() {
  }

  public MsgLegionMember Opp_lord
  {
    get
    {
      return _opp_lord;
    }
    set
    {
      __isset.opp_lord = true;
      this._opp_lord = value;
    }
  }

  public int Arena_win_count
  {
    get
    {
      return _arena_win_count;
    }
    set
    {
      __isset.arena_win_count = true;
      this._arena_win_count = value;
    }
  }

  public int Gold
  {
    get
    {
      return _gold;
    }
    set
    {
      __isset.gold = true;
      this._gold = value;
    }
  }

  public int Food
  {
    get
    {
      return _food;
    }
    set
    {
      __isset.food = true;
      this._food = value;
    }
  }

  public int Need_morale
  {
    get
    {
      return _need_morale;
    }
    set
    {
      __isset.need_morale = true;
      this._need_morale = value;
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

  /// <summary>
  /// Flags are set by the setters and never cleared here; a fresh object serializes to an empty
  /// struct.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool opp_lord;
    public bool arena_win_count;
    public bool gold;
    public bool food;
    public bool need_morale;
    public bool heroes;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // use_schema picks keys "1" to "6" or the field names, and the same choice is passed to the
    // nested lord and heroes.
    string key_opp_lord = null;
    if (use_schema) {
      key_opp_lord = "1";
    }else {
      key_opp_lord = "opp_lord";
    }
    if (_value[key_opp_lord] != null) {
      this.__isset.opp_lord = true;
      // A new MsgLegionMember replaces any earlier lord and reads the nested JSON with the same
      // key form.
      Opp_lord = new MsgLegionMember();
      Opp_lord.Read(_value[key_opp_lord], use_schema);
    }
    string key_arena_win_count = null;
    if (use_schema) {
      key_arena_win_count = "2";
    }else {
      key_arena_win_count = "arena_win_count";
    }
    if (_value[key_arena_win_count] != null) {
      this.__isset.arena_win_count = true;
      Arena_win_count = (int)_value[key_arena_win_count];
    }
    string key_gold = null;
    if (use_schema) {
      key_gold = "3";
    }else {
      key_gold = "gold";
    }
    if (_value[key_gold] != null) {
      this.__isset.gold = true;
      Gold = (int)_value[key_gold];
    }
    string key_food = null;
    if (use_schema) {
      key_food = "4";
    }else {
      key_food = "food";
    }
    if (_value[key_food] != null) {
      this.__isset.food = true;
      Food = (int)_value[key_food];
    }
    string key_need_morale = null;
    if (use_schema) {
      key_need_morale = "5";
    }else {
      key_need_morale = "need_morale";
    }
    if (_value[key_need_morale] != null) {
      this.__isset.need_morale = true;
      Need_morale = (int)_value[key_need_morale];
    }
    string key_heroes = null;
    if (use_schema) {
      key_heroes = "6";
    }else {
      key_heroes = "heroes";
    }
    if (_value[key_heroes] != null) {
      this.__isset.heroes = true;
      // Example: a JSON array of two hero objects yields a new list of two MsgHero, each filled by
      // its own Read in array order.
      Heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_heroes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema);
        Heroes.Add(_elem3);
      }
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
          // The lord is taken only when field 1 arrives as a Struct; other types are skipped.
          if (field.Type == TType.Struct) {
            Opp_lord = new MsgLegionMember();
            Opp_lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Arena_win_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Need_morale = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          // The list header supplies the element count, and each element is read as a MsgHero
          // struct without checking the element type the header declares.
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgHero _elem6;
                _elem6 = new MsgHero();
                _elem6.Read(iprot);
                Heroes.Add(_elem6);
              }
              // ReadListEnd follows the last element so the protocol is positioned for the next
              // field header.
              iprot.ReadListEnd();
            }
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
    TStruct struc = new TStruct("MsgArenaOpponent");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Reference fields need a set flag and a non-null value; value fields need only the flag, so
    // Gold = 0 set explicitly is still written.
    if (Opp_lord != null && __isset.opp_lord) {
      field.Name = "opp_lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Opp_lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.arena_win_count) {
      field.Name = "arena_win_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Arena_win_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.gold) {
      field.Name = "gold";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.food) {
      field.Name = "food";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Food);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_morale) {
      field.Name = "need_morale";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_morale);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and the current Heroes.Count; example: three heroes
        // give a header of count 3 followed by three nested structs.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter7 in Heroes)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Writing the stop marker ends the field list for any reader looping on it.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// All six values print regardless of flags; the Heroes entry shows the list's ToString, which
  /// for List&lt;MsgHero&gt; is its type name rather than the heroes.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgArenaOpponent(");
    __sb.Append("Opp_lord: ");
    __sb.Append(Opp_lord);
    __sb.Append(",Arena_win_count: ");
    __sb.Append(Arena_win_count);
    __sb.Append(",Gold: ");
    __sb.Append(Gold);
    __sb.Append(",Food: ");
    __sb.Append(Food);
    __sb.Append(",Need_morale: ");
    __sb.Append(Need_morale);
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(")");
    return __sb.ToString();
  }

}
