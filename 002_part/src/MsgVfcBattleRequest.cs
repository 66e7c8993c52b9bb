/*
 * Defines a serializable battle request that names an opposing lord by string id and carries five
 * lists: hero ids, slot numbers, extra hero ids, extra slot numbers and spell type strings. Like
 * the other records, setters raise __isset flags, the readers fill only the fields present in the
 * input, and Write emits flagged, non-null fields in ID order 1 to 6. List fields are rebuilt from
 * scratch on every read that finds them. On the wire, lists are written as a header holding the
 * element type and count, followed by the elements. The code never relates the lengths of the hero
 * and slot lists to each other.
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
public class MsgVfcBattleRequest : TBase
{
  private string _opp_lord_id;
  /// <summary>
  /// The hero and slot lists are stored independently, and nothing here checks that they pair up or
  /// have equal lengths.
  /// </summary>
  private List<string> _hero_ids;
  private List<int> _slot_ids;
  private List<string> _extra_hero_ids;
  private List<int> _extra_slot_ids;
  private List<string> _spell_types;

  public MsgVfcBattleRequest() {
  }

  public string Opp_lord_id
  {
    get
    {
      return _opp_lord_id;
    }
    set
    {
      __isset.opp_lord_id = true;
      this._opp_lord_id = value;
    }
  }

  public List<string> Hero_ids
  {
    get
    {
      return _hero_ids;
    }
    // The setter keeps the caller's list reference, so editing that list afterwards changes what
    // Write sends.
    set
    {
      __isset.hero_ids = true;
      this._hero_ids = value;
    }
  }

  public List<int> Slot_ids
  {
    get
    {
      return _slot_ids;
    }
    set
    {
      __isset.slot_ids = true;
      this._slot_ids = value;
    }
  }

  public List<string> Extra_hero_ids
  {
    get
    {
      return _extra_hero_ids;
    }
    set
    {
      __isset.extra_hero_ids = true;
      this._extra_hero_ids = value;
    }
  }

  public List<int> Extra_slot_ids
  {
    get
    {
      return _extra_slot_ids;
    }
    set
    {
      __isset.extra_slot_ids = true;
      this._extra_slot_ids = value;
    }
  }

  public List<string> Spell_types
  {
    get
    {
      return _spell_types;
    }
    set
    {
      __isset.spell_types = true;
      this._spell_types = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool opp_lord_id;
    public bool hero_ids;
    public bool slot_ids;
    public bool extra_hero_ids;
    public bool extra_slot_ids;
    public bool spell_types;
  }

  /// <summary>
  /// JSON keys are "1" to "6" with use_schema and the snake_case names without it. A missing key
  /// leaves both the field and its flag untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_opp_lord_id = null;
    if (use_schema) {
      key_opp_lord_id = "1";
    }else {
      key_opp_lord_id = "opp_lord_id";
    }
    if (_value[key_opp_lord_id] != null) {
      this.__isset.opp_lord_id = true;
      Opp_lord_id = (string)_value[key_opp_lord_id];
    }
    string key_hero_ids = null;
    if (use_schema) {
      key_hero_ids = "2";
    }else {
      key_hero_ids = "hero_ids";
    }
    // A present key creates a new list, replacing any previous one. An empty JSON array still
    // raises the flag and yields an empty list.
    if (_value[key_hero_ids] != null) {
      this.__isset.hero_ids = true;
      Hero_ids = new List<string>();
      JsonData _list1 = _value[key_hero_ids];
      // Iterates the JSON array by index up to its Count, keeping the source order.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        // Each element is cast with LitJson's string conversion, so every array entry is expected
        // to be a string.
        _elem3 = (string)_list1[_i2];
        Hero_ids.Add(_elem3);
      }
    }
    string key_slot_ids = null;
    if (use_schema) {
      key_slot_ids = "3";
    }else {
      key_slot_ids = "slot_ids";
    }
    if (_value[key_slot_ids] != null) {
      this.__isset.slot_ids = true;
      Slot_ids = new List<int>();
      JsonData _list4 = _value[key_slot_ids];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        int _elem6;
        // Slot numbers use LitJson's int conversion, so every entry is expected to be an integer.
        _elem6 = (int)_list4[_i5];
        Slot_ids.Add(_elem6);
      }
    }
    string key_extra_hero_ids = null;
    if (use_schema) {
      key_extra_hero_ids = "4";
    }else {
      key_extra_hero_ids = "extra_hero_ids";
    }
    if (_value[key_extra_hero_ids] != null) {
      this.__isset.extra_hero_ids = true;
      Extra_hero_ids = new List<string>();
      JsonData _list7 = _value[key_extra_hero_ids];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        string _elem9;
        _elem9 = (string)_list7[_i8];
        Extra_hero_ids.Add(_elem9);
      }
    }
    string key_extra_slot_ids = null;
    if (use_schema) {
      key_extra_slot_ids = "5";
    }else {
      key_extra_slot_ids = "extra_slot_ids";
    }
    if (_value[key_extra_slot_ids] != null) {
      this.__isset.extra_slot_ids = true;
      Extra_slot_ids = new List<int>();
      JsonData _list10 = _value[key_extra_slot_ids];
      for (int _i11 = 0; _i11 < _list10.Count; _i11++) {
        int _elem12;
        _elem12 = (int)_list10[_i11];
        Extra_slot_ids.Add(_elem12);
      }
    }
    string key_spell_types = null;
    if (use_schema) {
      key_spell_types = "6";
    }else {
      key_spell_types = "spell_types";
    }
    if (_value[key_spell_types] != null) {
      this.__isset.spell_types = true;
      Spell_types = new List<string>();
      JsonData _list13 = _value[key_spell_types];
      for (int _i14 = 0; _i14 < _list13.Count; _i14++) {
        string _elem15;
        _elem15 = (string)_list13[_i14];
        Spell_types.Add(_elem15);
      }
    }
  }

  /// <summary>
  /// Reads the binary form until the Stop marker. For each ID, a field whose wire type is not List
  /// (or String for ID 1) is skipped, which leaves the earlier value in place.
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
            Opp_lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Hero_ids = new List<string>();
              // The header's Count decides how many strings are consumed before ReadListEnd.
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                string _elem18;
                _elem18 = iprot.ReadString();
                Hero_ids.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Slot_ids = new List<int>();
              // The slot list reads Count 32-bit integers. For example, a header with count 3
              // reads exactly three values.
              TList _list19 = iprot.ReadListBegin();
              for( int _i20 = 0; _i20 < _list19.Count; ++_i20)
              {
                int _elem21;
                _elem21 = iprot.ReadI32();
                Slot_ids.Add(_elem21);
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
              Extra_hero_ids = new List<string>();
              TList _list22 = iprot.ReadListBegin();
              for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
              {
                string _elem24;
                _elem24 = iprot.ReadString();
                Extra_hero_ids.Add(_elem24);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              Extra_slot_ids = new List<int>();
              TList _list25 = iprot.ReadListBegin();
              for( int _i26 = 0; _i26 < _list25.Count; ++_i26)
              {
                int _elem27;
                _elem27 = iprot.ReadI32();
                Extra_slot_ids.Add(_elem27);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              Spell_types = new List<string>();
              TList _list28 = iprot.ReadListBegin();
              for( int _i29 = 0; _i29 < _list28.Count; ++_i29)
              {
                string _elem30;
                _elem30 = iprot.ReadString();
                Spell_types.Add(_elem30);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped whole, which keeps the reader aligned with the remaining fields.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Closes each field's framing, for skipped fields as well as read ones.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the request in ascending ID order, and each list is preceded by its element type and
  /// count.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcBattleRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Opp_lord_id != null && __isset.opp_lord_id) {
      field.Name = "opp_lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Opp_lord_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The count comes from the list at the moment of writing. For example, Hero_ids of
        // ["a","b"] writes the header (String, 2) and then the two strings.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter31 in Hero_ids)
        {
          oprot.WriteString(_iter31);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The slot numbers are written as I32, so a list of [3, 5] becomes the header (I32, 2)
        // followed by 3 and 5.
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter32 in Slot_ids)
        {
          oprot.WriteI32(_iter32);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Extra_hero_ids != null && __isset.extra_hero_ids) {
      field.Name = "extra_hero_ids";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Extra_hero_ids.Count));
        foreach (string _iter33 in Extra_hero_ids)
        {
          oprot.WriteString(_iter33);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Extra_slot_ids != null && __isset.extra_slot_ids) {
      field.Name = "extra_slot_ids";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        // The extra slots follow the same I32 layout as Slot_ids, under field ID 5.
        oprot.WriteListBegin(new TList(TType.I32, Extra_slot_ids.Count));
        foreach (int _iter34 in Extra_slot_ids)
        {
          oprot.WriteI32(_iter34);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Spell_types != null && __isset.spell_types) {
      field.Name = "spell_types";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Spell_types.Count));
        foreach (string _iter35 in Spell_types)
        {
          oprot.WriteString(_iter35);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker tells Read where the struct ends.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field regardless of its flag. The list fields show the List type name rather than
  /// their contents, and a null id appends nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcBattleRequest(");
    __sb.Append("Opp_lord_id: ");
    __sb.Append(Opp_lord_id);
    __sb.Append(",Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(",Extra_hero_ids: ");
    __sb.Append(Extra_hero_ids);
    __sb.Append(",Extra_slot_ids: ");
    __sb.Append(Extra_slot_ids);
    __sb.Append(",Spell_types: ");
    __sb.Append(Spell_types);
    __sb.Append(")");
    return __sb.ToString();
  }

}
