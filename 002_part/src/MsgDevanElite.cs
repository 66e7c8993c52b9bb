/*
 * Holds a message of eleven fields: two strings, six ints and three lists (MsgHero,
 * MsgRaidHistory, MsgRaidRanker). It converts them to and from LitJson JsonData or a Thrift
 * protocol stream. Each property setter records the assignment in the public __isset struct. Both
 * Read methods assign through those setters. Write sends only flagged fields, and for strings and
 * lists only non-null ones. List elements are decoded and encoded by their own types' Read and
 * Write, with the same protocol or use_schema value, so all nested data shares one key style or
 * wire format.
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
public class MsgDevanElite : TBase
{
  /// <summary>
  /// Backing fields, written only through the properties below, so every assignment also raises the
  /// matching __isset flag.
  /// </summary>
  private string _card_id;
  private int _expires_in;
  private List<MsgHero> _heroes;
  private List<MsgRaidHistory> _histories;
  private int _hp;
  private int _hp_max;
  private int _level;
  private int _life_time;
  private int _mylegion_damage_pct;
  private string _name;
  private List<MsgRaidRanker> _rankers;

  public MsgDevanElite() {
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

  public List<MsgRaidHistory> Histories
  {
    get
    {
      return _histories;
    }
    set
    {
      __isset.histories = true;
      this._histories = value;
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

  public int Mylegion_damage_pct
  {
    get
    {
      return _mylegion_damage_pct;
    }
    set
    {
      __isset.mylegion_damage_pct = true;
      this._mylegion_damage_pct = value;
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

  public List<MsgRaidRanker> Rankers
  {
    get
    {
      return _rankers;
    }
    set
    {
      __isset.rankers = true;
      this._rankers = value;
    }
  }

  /// <summary>
  /// Public field so that flag assignments change this instance in place. There is one flag per
  /// field, eleven in all, and each is set by the matching setter and read by Write.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool card_id;
    public bool expires_in;
    public bool heroes;
    public bool histories;
    public bool hp;
    public bool hp_max;
    public bool level;
    public bool life_time;
    public bool mylegion_damage_pct;
    public bool name;
    public bool rankers;
  }

  /// <summary>
  /// When use_schema is true, each key is the field ID as a string, from "1" for card_id to "11"
  /// for rankers. Otherwise the keys are the field names. A field is assigned only when its entry
  /// is non-null. Missing entries leave the current value and flag untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    // Key selection repeats for every field. An ID used here must match the case number in the
    // binary Read and the ID in Write, or the two formats disagree.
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
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "2";
    }else {
      key_expires_in = "expires_in";
    }
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
    }
    string key_heroes = null;
    if (use_schema) {
      key_heroes = "3";
    }else {
      key_heroes = "heroes";
    }
    if (_value[key_heroes] != null) {
      this.__isset.heroes = true;
      // A new list is created on each read, replacing rather than merging any earlier Heroes.
      // Elements are decoded in array order by MsgHero's JSON Read with the same use_schema value.
      Heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_heroes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema);
        Heroes.Add(_elem3);
      }
    }
    string key_histories = null;
    if (use_schema) {
      key_histories = "4";
    }else {
      key_histories = "histories";
    }
    if (_value[key_histories] != null) {
      this.__isset.histories = true;
      // Same pattern as heroes: a fresh list of MsgRaidHistory, filled in array order with the
      // same key style.
      Histories = new List<MsgRaidHistory>();
      JsonData _list4 = _value[key_histories];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgRaidHistory _elem6;
        _elem6 = new MsgRaidHistory();
        _elem6.Read(_list4[_i5], use_schema);
        Histories.Add(_elem6);
      }
    }
    string key_hp = null;
    if (use_schema) {
      key_hp = "5";
    }else {
      key_hp = "hp";
    }
    if (_value[key_hp] != null) {
      this.__isset.hp = true;
      // The explicit int cast requires a JSON integer; the other int fields below are read the
      // same way.
      Hp = (int)_value[key_hp];
    }
    string key_hp_max = null;
    if (use_schema) {
      key_hp_max = "6";
    }else {
      key_hp_max = "hp_max";
    }
    if (_value[key_hp_max] != null) {
      this.__isset.hp_max = true;
      Hp_max = (int)_value[key_hp_max];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "7";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_life_time = null;
    if (use_schema) {
      key_life_time = "8";
    }else {
      key_life_time = "life_time";
    }
    if (_value[key_life_time] != null) {
      this.__isset.life_time = true;
      Life_time = (int)_value[key_life_time];
    }
    string key_mylegion_damage_pct = null;
    if (use_schema) {
      key_mylegion_damage_pct = "9";
    }else {
      key_mylegion_damage_pct = "mylegion_damage_pct";
    }
    if (_value[key_mylegion_damage_pct] != null) {
      this.__isset.mylegion_damage_pct = true;
      Mylegion_damage_pct = (int)_value[key_mylegion_damage_pct];
    }
    string key_name = null;
    if (use_schema) {
      // Two-digit IDs work because the key is just the ID's decimal text; name uses "10" and
      // rankers uses "11".
      key_name = "10";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_rankers = null;
    if (use_schema) {
      key_rankers = "11";
    }else {
      key_rankers = "rankers";
    }
    if (_value[key_rankers] != null) {
      this.__isset.rankers = true;
      // A fresh MsgRaidRanker list, with each element decoded with the same key style. An empty
      // JSON array gives an empty list with its flag set.
      Rankers = new List<MsgRaidRanker>();
      JsonData _list7 = _value[key_rankers];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgRaidRanker _elem9;
        _elem9 = new MsgRaidRanker();
        _elem9.Read(_list7[_i8], use_schema);
        Rankers.Add(_elem9);
      }
    }
  }

  /// <summary>
  /// Reads field headers until Stop and dispatches on ID. A known ID is decoded only when its wire
  /// type matches; otherwise the value is skipped. Fields missing from the stream keep whatever
  /// value the instance already had.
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
      // Expected types: String for 1 and 10, I32 for 2 and 5 to 9, and List for 3, 4 and 11.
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
            Expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              // The header's count drives the loop; for example, a count of 5 decodes five MsgHero
              // structs, then ReadListEnd. A second field 3 in the same stream replaces this list.
              Heroes = new List<MsgHero>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgHero _elem12;
                _elem12 = new MsgHero();
                _elem12.Read(iprot);
                Heroes.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              // Each MsgRaidHistory reads its own nested struct through its Stop marker, which
              // leaves the stream at the next element.
              Histories = new List<MsgRaidHistory>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgRaidHistory _elem15;
                _elem15 = new MsgRaidHistory();
                _elem15.Read(iprot);
                Histories.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Hp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Hp_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Life_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          // The value is read as a plain 32-bit int with no range check, so any I32 is accepted.
          if (field.Type == TType.I32) {
            Mylegion_damage_pct = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.List) {
            {
              // Same list pattern for rankers, built from a new list each time the field appears.
              Rankers = new List<MsgRaidRanker>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgRaidRanker _elem18;
                _elem18 = new MsgRaidRanker();
                _elem18.Read(iprot);
                Rankers.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped whole by wire type, so older readers can still parse streams
        // that carry added fields.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Fields are written in ID order, 1 through 11, with one TField value refilled for each. The
  /// closing WriteFieldStop is what the reader's loop waits for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgDevanElite");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A string needs both the flag and a non-null value. A flagged null, such as one set by
    // Card_id = null, is omitted.
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    // Ints have no null, so the flag alone decides; a flagged 0 is still written.
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter19 in Heroes)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The header declares struct elements and Histories.Count, and WriteListEnd must follow the
    // last element for the reader to stay aligned.
    if (Histories != null && __isset.histories) {
      field.Name = "histories";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Histories.Count));
        foreach (MsgRaidHistory _iter20 in Histories)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.hp) {
      field.Name = "hp";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hp);
      oprot.WriteFieldEnd();
    }
    if (__isset.hp_max) {
      field.Name = "hp_max";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hp_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (__isset.life_time) {
      field.Name = "life_time";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Life_time);
      oprot.WriteFieldEnd();
    }
    // Sent whenever flagged, for example after a JSON or binary read that contained field 9.
    if (__isset.mylegion_damage_pct) {
      field.Name = "mylegion_damage_pct";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mylegion_damage_pct);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    // Like the other lists, this is omitted when null even if flagged. An empty list is written
    // with count 0.
    if (Rankers != null && __isset.rankers) {
      field.Name = "rankers";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rankers.Count));
        foreach (MsgRaidRanker _iter21 in Rankers)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Ends the struct; without the Stop marker, a binary Read would run past this struct's fields.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all eleven fields whether flagged or not. Unset ints show 0, null strings add nothing
  /// after their label, and the three lists are appended as list objects rather than element by
  /// element.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDevanElite(");
    __sb.Append("Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Histories: ");
    __sb.Append(Histories);
    __sb.Append(",Hp: ");
    __sb.Append(Hp);
    __sb.Append(",Hp_max: ");
    __sb.Append(Hp_max);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Life_time: ");
    __sb.Append(Life_time);
    __sb.Append(",Mylegion_damage_pct: ");
    __sb.Append(Mylegion_damage_pct);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Rankers: ");
    __sb.Append(Rankers);
    __sb.Append(")");
    return __sb.ToString();
  }

}
