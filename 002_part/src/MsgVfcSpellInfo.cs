/*
 * Holds one spell record of twenty-one fields and converts it to and from two formats: a LitJson
 * JsonData tree and a Thrift protocol stream, where each field has a numeric ID from 1 to 21.
 * Every property setter, and both Read methods, raise a matching flag in __isset, and Write sends
 * only fields whose flag is raised. JSON can be keyed by those numeric IDs or by snake_case field
 * names, chosen per call. Nothing clears a flag, so reading into an instance that already holds
 * data keeps any field the input lacks. Clone gives a shallow copy for callers that need a
 * separate record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using LitJson;

/// <summary>
/// Plain data record with no validation: any string, list or int value is accepted as given, and
/// the class relies on __isset rather than on default values to know which fields carry data.
/// </summary>
[Serializable]
public class MsgVfcSpellInfo : TBase, ICloneable
{
  /// <summary>
  /// Backing fields for the properties below; writing them directly skips the __isset flag, which
  /// is why both Read methods and every setter raise the flag next to each assignment.
  /// </summary>
  private string _spell_id;
  private string _attribute_type;
  private string _name;
  private string _body;
  private List<string> _need_unlock_spell;
  private string _next_unlock_spell;
  private bool _is_locked;
  private int _point;
  private int _need_food_5;
  private int _need_gold_5;
  private int _need_food_10;
  private int _need_gold_10;
  private int _need_unlock_rune;
  private int _increase_amount_5;
  private int _increase_amount_10;
  private int _need_unlock_food;
  private int _need_unlock_gold;
  private int _init_amount;
  private int _order;
  private int _max_point;
  private int _factor;

  /// <summary>
  /// Public and mutable, so callers can test or reset a flag directly; resetting one makes Write
  /// omit that field even though its backing value stays in place.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool spell_id;
    public bool attribute_type;
    public bool name;
    public bool body;
    public bool need_unlock_spell;
    public bool next_unlock_spell;
    public bool is_locked;
    public bool point;
    public bool need_food_5;
    public bool need_gold_5;
    public bool need_food_10;
    public bool need_gold_10;
    public bool need_unlock_rune;
    public bool increase_amount_5;
    public bool increase_amount_10;
    public bool need_unlock_food;
    public bool need_unlock_gold;
    public bool init_amount;
    public bool order;
    public bool max_point;
    public bool factor;
  }

  /// <summary>
  /// All flags start false and all fields hold their type defaults, so Write on a fresh instance
  /// emits only the struct framing and the stop marker.
  /// </summary>
  public MsgVfcSpellInfo() {
  }

  /// <summary>
  /// Each property follows the same pattern: the getter returns the backing field and the setter
  /// raises the field's flag before storing. Assigning null still raises the flag, but Write tests
  /// reference fields for null as well, so a null string is not sent.
  /// </summary>
  public string Spell_id
  {
    get
    {
      return _spell_id;
    }
    set
    {
      __isset.spell_id = true;
      this._spell_id = value;
    }
  }

  public string Attribute_type
  {
    get
    {
      return _attribute_type;
    }
    set
    {
      __isset.attribute_type = true;
      this._attribute_type = value;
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

  public string Body
  {
    get
    {
      return _body;
    }
    set
    {
      __isset.body = true;
      this._body = value;
    }
  }

  /// <summary>
  /// The setter stores the caller's list reference as is, so later changes the caller makes to that
  /// list show up here and in anything Write sends afterwards.
  /// </summary>
  public List<string> Need_unlock_spell
  {
    get
    {
      return _need_unlock_spell;
    }
    set
    {
      __isset.need_unlock_spell = true;
      this._need_unlock_spell = value;
    }
  }

  public string Next_unlock_spell
  {
    get
    {
      return _next_unlock_spell;
    }
    set
    {
      __isset.next_unlock_spell = true;
      this._next_unlock_spell = value;
    }
  }

  /// <summary>
  /// Without its flag, false from the getter cannot show whether the value was read or set, or
  /// simply never given.
  /// </summary>
  public bool Is_locked
  {
    get
    {
      return _is_locked;
    }
    set
    {
      __isset.is_locked = true;
      this._is_locked = value;
    }
  }

  public int Point
  {
    get
    {
      return _point;
    }
    set
    {
      __isset.point = true;
      this._point = value;
    }
  }

  public int Need_food_5
  {
    get
    {
      return _need_food_5;
    }
    set
    {
      __isset.need_food_5 = true;
      this._need_food_5 = value;
    }
  }

  public int Need_gold_5
  {
    get
    {
      return _need_gold_5;
    }
    set
    {
      __isset.need_gold_5 = true;
      this._need_gold_5 = value;
    }
  }

  public int Need_food_10
  {
    get
    {
      return _need_food_10;
    }
    set
    {
      __isset.need_food_10 = true;
      this._need_food_10 = value;
    }
  }

  public int Need_gold_10
  {
    get
    {
      return _need_gold_10;
    }
    set
    {
      __isset.need_gold_10 = true;
      this._need_gold_10 = value;
    }
  }

  public int Need_unlock_rune
  {
    get
    {
      return _need_unlock_rune;
    }
    set
    {
      __isset.need_unlock_rune = true;
      this._need_unlock_rune = value;
    }
  }

  public int Increase_amount_5
  {
    get
    {
      return _increase_amount_5;
    }
    set
    {
      __isset.increase_amount_5 = true;
      this._increase_amount_5 = value;
    }
  }

  public int Increase_amount_10
  {
    get
    {
      return _increase_amount_10;
    }
    set
    {
      __isset.increase_amount_10 = true;
      this._increase_amount_10 = value;
    }
  }

  public int Need_unlock_food
  {
    get
    {
      return _need_unlock_food;
    }
    set
    {
      __isset.need_unlock_food = true;
      this._need_unlock_food = value;
    }
  }

  public int Need_unlock_gold
  {
    get
    {
      return _need_unlock_gold;
    }
    set
    {
      __isset.need_unlock_gold = true;
      this._need_unlock_gold = value;
    }
  }

  public int Init_amount
  {
    get
    {
      return _init_amount;
    }
    set
    {
      __isset.init_amount = true;
      this._init_amount = value;
    }
  }

  public int Order
  {
    get
    {
      return _order;
    }
    set
    {
      __isset.order = true;
      this._order = value;
    }
  }

  public int Max_point
  {
    get
    {
      return _max_point;
    }
    set
    {
      __isset.max_point = true;
      this._max_point = value;
    }
  }

  public int Factor
  {
    get
    {
      return _factor;
    }
    set
    {
      __isset.factor = true;
      this._factor = value;
    }
  }

  /// <summary>
  /// Fills fields from a JSON object field by field in ID order. Only keys whose lookup yields a
  /// non-null value are taken; a field whose key lookup yields null keeps its current value and
  /// flag. Strings, bools and ints come from the JsonData explicit casts.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) {
    // use_schema picks the key style for every field in this call: numeric strings equal to the
    // Thrift field IDs, or the snake_case field names. For example Point is looked up under "8"
    // with schema and under "point" without.
    string _key0 = null;
    if (use_schema) {
      _key0 = @"1";
    } else {
      _key0 = @"spell_id";
    }
    // Values are stored straight into the backing field, so the flag has to be raised here by
    // hand; the property setter is not used.
    if (_value[_key0] != null) {
      __isset.spell_id = true;
      this._spell_id = (string)_value[_key0];
    }
    string _key1 = null;
    if (use_schema) {
      _key1 = @"2";
    } else {
      _key1 = @"attribute_type";
    }
    if (_value[_key1] != null) {
      __isset.attribute_type = true;
      this._attribute_type = (string)_value[_key1];
    }
    string _key2 = null;
    if (use_schema) {
      _key2 = @"3";
    } else {
      _key2 = @"name";
    }
    if (_value[_key2] != null) {
      __isset.name = true;
      this._name = (string)_value[_key2];
    }
    string _key3 = null;
    if (use_schema) {
      _key3 = @"4";
    } else {
      _key3 = @"body";
    }
    if (_value[_key3] != null) {
      __isset.body = true;
      this._body = (string)_value[_key3];
    }
    string _key4 = null;
    if (use_schema) {
      _key4 = @"5";
    } else {
      _key4 = @"need_unlock_spell";
    }
    // A new list always replaces the old one, so the JSON array becomes the whole content; an
    // empty array yields an empty, flagged list rather than null.
    if (_value[_key4] != null) {
      __isset.need_unlock_spell = true;
      JsonData _jsonValue5;
      this._need_unlock_spell = new List<string>();
      _jsonValue5 = _value[_key4];
      // Elements are read by position from 0 to Count-1 and each one is cast to string, so their
      // order in the array is kept.
      for( int _i6 = 0; _i6 < _jsonValue5.Count; _i6++)
      {
        string _elem7;
        _elem7 = (string)_jsonValue5[_i6];
        this._need_unlock_spell.Add(_elem7);
      }
    }
    string _key5 = null;
    if (use_schema) {
      _key5 = @"6";
    } else {
      _key5 = @"next_unlock_spell";
    }
    if (_value[_key5] != null) {
      __isset.next_unlock_spell = true;
      this._next_unlock_spell = (string)_value[_key5];
    }
    string _key6 = null;
    if (use_schema) {
      _key6 = @"7";
    } else {
      _key6 = @"is_locked";
    }
    // A present is_locked key sets the flag even when its value is false, which lets Write send an
    // explicit false later.
    if (_value[_key6] != null) {
      __isset.is_locked = true;
      this._is_locked = (bool)_value[_key6];
    }
    string _key7 = null;
    if (use_schema) {
      _key7 = @"8";
    } else {
      _key7 = @"point";
    }
    // Numeric fields go through the int cast of JsonData; each of the twelve int keys from "8" to
    // "19" and from "point" to "order" follows the same present-then-store pattern.
    if (_value[_key7] != null) {
      __isset.point = true;
      this._point = (int)_value[_key7];
    }
    string _key8 = null;
    if (use_schema) {
      _key8 = @"9";
    } else {
      _key8 = @"need_food_5";
    }
    if (_value[_key8] != null) {
      __isset.need_food_5 = true;
      this._need_food_5 = (int)_value[_key8];
    }
    string _key9 = null;
    if (use_schema) {
      _key9 = @"10";
    } else {
      _key9 = @"need_gold_5";
    }
    if (_value[_key9] != null) {
      __isset.need_gold_5 = true;
      this._need_gold_5 = (int)_value[_key9];
    }
    string _key10 = null;
    if (use_schema) {
      _key10 = @"11";
    } else {
      _key10 = @"need_food_10";
    }
    if (_value[_key10] != null) {
      __isset.need_food_10 = true;
      this._need_food_10 = (int)_value[_key10];
    }
    string _key11 = null;
    if (use_schema) {
      _key11 = @"12";
    } else {
      _key11 = @"need_gold_10";
    }
    if (_value[_key11] != null) {
      __isset.need_gold_10 = true;
      this._need_gold_10 = (int)_value[_key11];
    }
    string _key12 = null;
    if (use_schema) {
      _key12 = @"13";
    } else {
      _key12 = @"need_unlock_rune";
    }
    if (_value[_key12] != null) {
      __isset.need_unlock_rune = true;
      this._need_unlock_rune = (int)_value[_key12];
    }
    string _key13 = null;
    if (use_schema) {
      _key13 = @"14";
    } else {
      _key13 = @"increase_amount_5";
    }
    if (_value[_key13] != null) {
      __isset.increase_amount_5 = true;
      this._increase_amount_5 = (int)_value[_key13];
    }
    string _key14 = null;
    if (use_schema) {
      _key14 = @"15";
    } else {
      _key14 = @"increase_amount_10";
    }
    if (_value[_key14] != null) {
      __isset.increase_amount_10 = true;
      this._increase_amount_10 = (int)_value[_key14];
    }
    string _key15 = null;
    if (use_schema) {
      _key15 = @"16";
    } else {
      _key15 = @"need_unlock_food";
    }
    if (_value[_key15] != null) {
      __isset.need_unlock_food = true;
      this._need_unlock_food = (int)_value[_key15];
    }
    string _key16 = null;
    if (use_schema) {
      _key16 = @"17";
    } else {
      _key16 = @"need_unlock_gold";
    }
    if (_value[_key16] != null) {
      __isset.need_unlock_gold = true;
      this._need_unlock_gold = (int)_value[_key16];
    }
    string _key17 = null;
    if (use_schema) {
      _key17 = @"18";
    } else {
      _key17 = @"init_amount";
    }
    if (_value[_key17] != null) {
      __isset.init_amount = true;
      this._init_amount = (int)_value[_key17];
    }
    string _key18 = null;
    if (use_schema) {
      _key18 = @"19";
    } else {
      _key18 = @"order";
    }
    if (_value[_key18] != null) {
      __isset.order = true;
      this._order = (int)_value[_key18];
    }
    string _key19 = null;
    if (use_schema) {
      _key19 = @"20";
    } else {
      _key19 = @"max_point";
    }
    if (_value[_key19] != null) {
      __isset.max_point = true;
      this._max_point = (int)_value[_key19];
    }
    string _key20 = null;
    if (use_schema) {
      _key20 = @"21";
    } else {
      _key20 = @"factor";
    }
    // Factor is the last field, ID 21; keys beyond the known set are never looked at, so extra
    // JSON entries are ignored.
    if (_value[_key20] != null) {
      __isset.factor = true;
      this._factor = (int)_value[_key20];
    }
  }

  /// <summary>
  /// Reads one Thrift struct from the protocol. Each value goes through its property setter, so
  /// flags are raised as a side effect. Fields may arrive in any order, and a field ID that appears
  /// twice leaves the later value in place.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Loops until the stop marker instead of counting fields, since the writer may send any subset
    // of the twenty-one fields.
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // The stop field ends the struct; ReadStructEnd after the loop must then be called to keep
      // the protocol balanced.
      if (field.Type == TType.Stop) { 
        break;
      }
      // Dispatch is by numeric field ID only; the field name on the wire is not used for matching.
      switch (field.ID)
      {
        case 1:
          // A field whose wire type differs from the expected one is skipped, not converted, so
          // its value and flag stay as they were and the stream stays in step for the next field.
          if (field.Type == TType.String) {
            Spell_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Attribute_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Body = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          // The list is built only when the wire type is TType.List; element type is not checked
          // here, and each element is read as a string.
          if (field.Type == TType.List) {
            {
              // Assigning through the property raises the flag and drops any earlier list before
              // elements are added through the getter.
              Need_unlock_spell = new List<string>();
              TList _list21 = iprot.ReadListBegin();
              // The element count comes from the list header, so exactly that many strings are
              // read; a count of 0 leaves an empty but flagged list.
              for( int _i22 = 0; _i22 < _list21.Count; ++_i22)
              {
                string _elem23;
                _elem23 = null;
                _elem23 = iprot.ReadString();
                Need_unlock_spell.Add(_elem23);
              }
              // ReadListEnd closes the list frame opened by ReadListBegin and must follow the last
              // element.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Next_unlock_spell = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Bool) {
            Is_locked = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Point = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Need_food_5 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Need_gold_5 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Need_food_10 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Need_gold_10 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Need_unlock_rune = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            Increase_amount_5 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            Increase_amount_10 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            Need_unlock_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            Need_unlock_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            Init_amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.I32) {
            Order = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.I32) {
            Max_point = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            Factor = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs, such as fields added by a newer schema, are skipped whole through
        // TProtocolUtil.Skip so reading can go on.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Each field, whether read, skipped or unknown, ends with ReadFieldEnd so begin and end
      // calls stay paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the flagged fields in ascending ID order from 1 to 21, then a stop marker. The output
  /// of this method can be read back by Read(TProtocol), which restores the same values and flags
  /// for the fields sent.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcSpellInfo");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused: its Name, Type and ID are overwritten before each
    // WriteFieldBegin, so those three must always be set together for every field.
    TField field = new TField();
    // Reference fields need both a non-null value and a raised flag; a flagged null is skipped,
    // which avoids handing null to WriteString.
    if (Spell_id != null && __isset.spell_id) {
      field.Name = "spell_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Spell_id);
      oprot.WriteFieldEnd();
    }
    if (Attribute_type != null && __isset.attribute_type) {
      field.Name = "attribute_type";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Attribute_type);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Body != null && __isset.body) {
      field.Name = "body";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Body);
      oprot.WriteFieldEnd();
    }
    // The list is written as a header with TType.String and the current Count, then every element
    // in enumeration order; the header count must match the number of strings written.
    if (Need_unlock_spell != null && __isset.need_unlock_spell) {
      field.Name = "need_unlock_spell";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        // Count is taken when the header is written, so the list must not change while Write runs,
        // or header and elements will disagree.
        oprot.WriteListBegin(new TList(TType.String, Need_unlock_spell.Count));
        foreach (string _iter24 in Need_unlock_spell)
        {
          oprot.WriteString(_iter24);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Next_unlock_spell != null && __isset.next_unlock_spell) {
      field.Name = "next_unlock_spell";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Next_unlock_spell);
      oprot.WriteFieldEnd();
    }
    // Value-type fields depend on the flag alone, so a flagged false or 0 is still written, and an
    // unflagged one is left out whatever its value.
    if (__isset.is_locked) {
      field.Name = "is_locked";
      field.Type = TType.Bool;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_locked);
      oprot.WriteFieldEnd();
    }
    // The remaining int fields use the same flag-only test with TType.I32; for example Point set
    // to 0 through its setter is written as field 8 with value 0.
    if (__isset.point) {
      field.Name = "point";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Point);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_food_5) {
      field.Name = "need_food_5";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_food_5);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_gold_5) {
      field.Name = "need_gold_5";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_gold_5);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_food_10) {
      field.Name = "need_food_10";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_food_10);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_gold_10) {
      field.Name = "need_gold_10";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_gold_10);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_unlock_rune) {
      field.Name = "need_unlock_rune";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_unlock_rune);
      oprot.WriteFieldEnd();
    }
    if (__isset.increase_amount_5) {
      field.Name = "increase_amount_5";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Increase_amount_5);
      oprot.WriteFieldEnd();
    }
    if (__isset.increase_amount_10) {
      field.Name = "increase_amount_10";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Increase_amount_10);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_unlock_food) {
      field.Name = "need_unlock_food";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_unlock_food);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_unlock_gold) {
      field.Name = "need_unlock_gold";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_unlock_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.init_amount) {
      field.Name = "init_amount";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Init_amount);
      oprot.WriteFieldEnd();
    }
    if (__isset.order) {
      field.Name = "order";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Order);
      oprot.WriteFieldEnd();
    }
    if (__isset.max_point) {
      field.Name = "max_point";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Max_point);
      oprot.WriteFieldEnd();
    }
    if (__isset.factor) {
      field.Name = "factor";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Factor);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what the reading loop waits for; without it Read(TProtocol) would run
    // into whatever data follows.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line debug text of all twenty-one fields in ID order, whatever their flags, so
  /// unset ints show as 0 and unset bools as False.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcSpellInfo(");
    __sb.Append("Spell_id: ");
    __sb.Append(Spell_id);
    __sb.Append(",Attribute_type: ");
    __sb.Append(Attribute_type);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Body: ");
    __sb.Append(Body);
    __sb.Append(",Need_unlock_spell: ");
    // StringBuilder.Append(object) uses the list's ToString, which gives the list type name and
    // not its elements; a null list, like a null string, appends nothing.
    __sb.Append(Need_unlock_spell);
    __sb.Append(",Next_unlock_spell: ");
    __sb.Append(Next_unlock_spell);
    __sb.Append(",Is_locked: ");
    __sb.Append(Is_locked);
    __sb.Append(",Point: ");
    __sb.Append(Point);
    __sb.Append(",Need_food_5: ");
    __sb.Append(Need_food_5);
    __sb.Append(",Need_gold_5: ");
    __sb.Append(Need_gold_5);
    __sb.Append(",Need_food_10: ");
    __sb.Append(Need_food_10);
    __sb.Append(",Need_gold_10: ");
    __sb.Append(Need_gold_10);
    __sb.Append(",Need_unlock_rune: ");
    __sb.Append(Need_unlock_rune);
    __sb.Append(",Increase_amount_5: ");
    __sb.Append(Increase_amount_5);
    __sb.Append(",Increase_amount_10: ");
    __sb.Append(Increase_amount_10);
    __sb.Append(",Need_unlock_food: ");
    __sb.Append(Need_unlock_food);
    __sb.Append(",Need_unlock_gold: ");
    __sb.Append(Need_unlock_gold);
    __sb.Append(",Init_amount: ");
    __sb.Append(Init_amount);
    __sb.Append(",Order: ");
    __sb.Append(Order);
    __sb.Append(",Max_point: ");
    __sb.Append(Max_point);
    __sb.Append(",Factor: ");
    __sb.Append(Factor);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone copies every field and the __isset struct by value, but the Need_unlock_spell
  /// list is shared, so changing its contents through the clone also changes the original.
  /// </summary>
  public object Clone()
  {
    return this.MemberwiseClone();
  }

}
