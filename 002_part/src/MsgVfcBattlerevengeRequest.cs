/*
 * Carries a request made of a report id and three lists of hero ids, slot ids and spell types, and
 * converts it to and from JSON and a Thrift protocol. Every setter and both Read methods raise the
 * field's flag in __isset. Write sends a field only when its flag is set and its value is
 * non-null. Each read builds a new list, so reading again replaces earlier contents for any field
 * present in the input and keeps the rest. The three lists are read and written independently, and
 * nothing here compares their lengths.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using LitJson;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgVfcBattlerevengeRequest : TBase
{
  private string _report_id;
  private List<string> _hero_ids;
  private List<int> _slot_ids;
  private List<string> _spell_types;

  /// <summary>
  /// Flags default to false, and nothing in this class resets them once they are set.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool report_id;
    public bool hero_ids;
    public bool slot_ids;
    public bool spell_types;
  }

  public MsgVfcBattlerevengeRequest() {
  }

  public string Report_id
  {
    get
    {
      return _report_id;
    }
    set
    {
      __isset.report_id = true;
      this._report_id = value;
    }
  }

  public List<string> Hero_ids
  {
    get
    {
      return _hero_ids;
    }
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

  /// <summary>
  /// With use_schema true, the keys are the field ids "1" to "4"; otherwise they are the field
  /// names. Each array that is present is copied into a new List by index. For example, [3,5] under
  /// "slot_ids" gives Slot_ids [3,5] and sets the slot_ids flag, and an empty array gives an empty
  /// list that is still flagged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string _report_id_value_key;
    string _hero_ids_value_key;
    string _slot_ids_value_key;
    string _spell_types_value_key;
    if (use_schema)
    {
      _report_id_value_key = "1";
      _hero_ids_value_key = "2";
      _slot_ids_value_key = "3";
      _spell_types_value_key = "4";
    }
    else
    {
      _report_id_value_key = "report_id";
      _hero_ids_value_key = "hero_ids";
      _slot_ids_value_key = "slot_ids";
      _spell_types_value_key = "spell_types";
    }
    if ( _value[_report_id_value_key] != null) {
    this.__isset.report_id = true;
      this._report_id = (string)_value[_report_id_value_key];
    }
    if ( _value[_hero_ids_value_key] != null) {
    this.__isset.hero_ids = true;
      // A fresh list is made, so anything held from an earlier Read for this field is dropped
      // rather than merged.
      this._hero_ids = new List<string>();
      JsonData _hero_ids_item_value_array = _value[_hero_ids_value_key];
      for ( int _hero_ids_item_value_array_idx = 0; _hero_ids_item_value_array_idx < _hero_ids_item_value_array.Count; ++_hero_ids_item_value_array_idx)
      {
        this._hero_ids.Add((string)_hero_ids_item_value_array[_hero_ids_item_value_array_idx]);
      }
    }
    if ( _value[_slot_ids_value_key] != null) {
    this.__isset.slot_ids = true;
      this._slot_ids = new List<int>();
      JsonData _slot_ids_item_value_array = _value[_slot_ids_value_key];
      for ( int _slot_ids_item_value_array_idx = 0; _slot_ids_item_value_array_idx < _slot_ids_item_value_array.Count; ++_slot_ids_item_value_array_idx)
      {
        // Each element goes through LitJson's explicit conversion from JsonData to int.
        this._slot_ids.Add((int)_slot_ids_item_value_array[_slot_ids_item_value_array_idx]);
      }
    }
    if ( _value[_spell_types_value_key] != null) {
    this.__isset.spell_types = true;
      this._spell_types = new List<string>();
      JsonData _spell_types_item_value_array = _value[_spell_types_value_key];
      for ( int _spell_types_item_value_array_idx = 0; _spell_types_item_value_array_idx < _spell_types_item_value_array.Count; ++_spell_types_item_value_array_idx)
      {
        this._spell_types.Add((string)_spell_types_item_value_array[_spell_types_item_value_array_idx]);
      }
    }
  }

  /// <summary>
  /// Uses the same loop as the single-value fields: fields may come in any order until Stop, and
  /// unknown ids or mismatched wire types are skipped.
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
            Report_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // The list is assigned through the property before any element is read, so the flag
              // is set even when the list header gives a count of 0.
              Hero_ids = new List<string>();
              TList _list85 = iprot.ReadListBegin();
              // The element count comes from the list header, and exactly that many strings are
              // read before ReadListEnd.
              for( int _i86 = 0; _i86 < _list85.Count; ++_i86)
              {
                string _elem87 = null;
                _elem87 = iprot.ReadString();
                Hero_ids.Add(_elem87);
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
              TList _list88 = iprot.ReadListBegin();
              for( int _i89 = 0; _i89 < _list88.Count; ++_i89)
              {
                int _elem90 = 0;
                _elem90 = iprot.ReadI32();
                Slot_ids.Add(_elem90);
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
              Spell_types = new List<string>();
              TList _list91 = iprot.ReadListBegin();
              for( int _i92 = 0; _i92 < _list91.Count; ++_i92)
              {
                string _elem93 = null;
                _elem93 = iprot.ReadString();
                Spell_types.Add(_elem93);
              }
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

  /// <summary>
  /// A field is written only when its value is non-null and its flag is set. One TField is reused
  /// for every field, with its name, type and id overwritten each time.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcBattlerevengeRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header carries the element type and Count, and the elements follow in list order. A
        // flagged empty list is written with a count of 0. Count is read before the loop, so the
        // list must not change while Write runs.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter94 in Hero_ids)
        {
          oprot.WriteString(_iter94);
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
        // Slot ids go out as I32, matching the ReadI32 calls in field 3 of the protocol Read.
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter95 in Slot_ids)
        {
          oprot.WriteI32(_iter95);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Spell_types != null && __isset.spell_types) {
      field.Name = "spell_types";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Spell_types.Count));
        foreach (string _iter96 in Spell_types)
        {
          oprot.WriteString(_iter96);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// The lists are passed to Append as objects, so the text shows each List's own ToString result
  /// rather than its elements; a null list adds nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcBattlerevengeRequest(");
    __sb.Append("Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(",Spell_types: ");
    __sb.Append(Spell_types);
    __sb.Append(")");
    return __sb.ToString();
  }

}
