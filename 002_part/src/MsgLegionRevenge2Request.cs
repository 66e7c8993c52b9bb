/*
 * Carries six optional fields, two strings and four lists of strings or 32-bit integers, and moves
 * them between JSON, a Thrift stream and an in-memory object. Each setter raises the matching flag
 * in __isset; both readers fill fields through those setters, and Write emits a field only when
 * its flag is set and its value is non-null. Field IDs 1 to 6 are shared by the Thrift encoding
 * and the numeric JSON keys, so both paths must change together if a field is added or renumbered.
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
public class MsgLegionRevenge2Request : TBase
{
  /// <summary>
  /// Backing fields stay null until assigned; the properties below set them and record presence at
  /// the same time.
  /// </summary>
  private string _enemy_id;
  private List<string> _hero_ids;
  private string _report_id;
  private List<int> _slot_ids;
  private List<string> _support_lord_ids;
  private List<int> _support_slot_ids;

  public MsgLegionRevenge2Request() {
  }

  public string Enemy_id
  {
    get
    {
      return _enemy_id;
    }
    set
    {
      __isset.enemy_id = true;
      this._enemy_id = value;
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

  public List<string> Support_lord_ids
  {
    get
    {
      return _support_lord_ids;
    }
    set
    {
      __isset.support_lord_ids = true;
      this._support_lord_ids = value;
    }
  }

  public List<int> Support_slot_ids
  {
    get
    {
      return _support_slot_ids;
    }
    set
    {
      __isset.support_slot_ids = true;
      this._support_slot_ids = value;
    }
  }

  /// <summary>
  /// Presence flags, one per field; they start false and the code here only ever raises them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool enemy_id;
    public bool hero_ids;
    public bool report_id;
    public bool slot_ids;
    public bool support_lord_ids;
    public bool support_slot_ids;
  }

  /// <summary>
  /// Each field is looked up under its numeric ID or its name depending on use_schema, then
  /// converted; fields absent from the JSON keep whatever value they already had.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_enemy_id = null;
    if (use_schema) {
      // For example, with use_schema true enemy_id is read from key "1" and support_slot_ids from
      // "6"; with false the keys are "enemy_id" and "support_slot_ids".
      key_enemy_id = "1";
    }else {
      key_enemy_id = "enemy_id";
    }
    // A missing key or JSON null leaves enemy_id and its flag as they were.
    if (_value[key_enemy_id] != null) {
      this.__isset.enemy_id = true;
      Enemy_id = (string)_value[key_enemy_id];
    }
    string key_hero_ids = null;
    if (use_schema) {
      key_hero_ids = "2";
    }else {
      key_hero_ids = "hero_ids";
    }
    if (_value[key_hero_ids] != null) {
      this.__isset.hero_ids = true;
      // A new list replaces any earlier one, and each element is converted to string in array
      // order, so a JSON array of three ids yields a three-item list.
      Hero_ids = new List<string>();
      JsonData _list1 = _value[key_hero_ids];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Hero_ids.Add(_elem3);
      }
    }
    string key_report_id = null;
    if (use_schema) {
      key_report_id = "3";
    }else {
      key_report_id = "report_id";
    }
    if (_value[key_report_id] != null) {
      this.__isset.report_id = true;
      Report_id = (string)_value[key_report_id];
    }
    string key_slot_ids = null;
    if (use_schema) {
      key_slot_ids = "4";
    }else {
      key_slot_ids = "slot_ids";
    }
    // Slot ids sit under key "4", or "slot_ids" without the schema.
    if (_value[key_slot_ids] != null) {
      this.__isset.slot_ids = true;
      Slot_ids = new List<int>();
      JsonData _list4 = _value[key_slot_ids];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        int _elem6;
        // The explicit conversion expects each slot entry to hold a JSON integer.
        _elem6 = (int)_list4[_i5];
        Slot_ids.Add(_elem6);
      }
    }
    string key_support_lord_ids = null;
    if (use_schema) {
      key_support_lord_ids = "5";
    }else {
      key_support_lord_ids = "support_lord_ids";
    }
    if (_value[key_support_lord_ids] != null) {
      this.__isset.support_lord_ids = true;
      Support_lord_ids = new List<string>();
      JsonData _list7 = _value[key_support_lord_ids];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        string _elem9;
        _elem9 = (string)_list7[_i8];
        Support_lord_ids.Add(_elem9);
      }
    }
    string key_support_slot_ids = null;
    if (use_schema) {
      key_support_slot_ids = "6";
    }else {
      key_support_slot_ids = "support_slot_ids";
    }
    if (_value[key_support_slot_ids] != null) {
      this.__isset.support_slot_ids = true;
      Support_slot_ids = new List<int>();
      JsonData _list10 = _value[key_support_slot_ids];
      for (int _i11 = 0; _i11 < _list10.Count; _i11++) {
        int _elem12;
        _elem12 = (int)_list10[_i11];
        Support_slot_ids.Add(_elem12);
      }
    }
  }

  /// <summary>
  /// Reads fields in whatever order the stream presents them until the Stop marker; each known ID
  /// is accepted only with its declared type, and anything else is skipped so the stream position
  /// stays correct.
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
      // Field IDs here must match the IDs written in Write and the numeric JSON keys.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Enemy_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Hero_ids = new List<string>();
              // The list header gives the element count; exactly that many strings are read before
              // ReadListEnd.
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                string _elem15;
                _elem15 = iprot.ReadString();
                Hero_ids.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Report_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Slot_ids = new List<int>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                int _elem18;
                // Slot entries are read as 32-bit integers, matching the I32 element type written
                // by Write.
                _elem18 = iprot.ReadI32();
                Slot_ids.Add(_elem18);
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
              Support_lord_ids = new List<string>();
              TList _list19 = iprot.ReadListBegin();
              for( int _i20 = 0; _i20 < _list19.Count; ++_i20)
              {
                string _elem21;
                _elem21 = iprot.ReadString();
                Support_lord_ids.Add(_elem21);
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
              Support_slot_ids = new List<int>();
              TList _list22 = iprot.ReadListBegin();
              for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
              {
                int _elem24;
                _elem24 = iprot.ReadI32();
                Support_slot_ids.Add(_elem24);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped whole, including any nested list or struct they contain.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes present fields in ID order, 1 to 6, reusing one TField instance whose name, type and ID
  /// are overwritten before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionRevenge2Request");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Enemy_id != null && __isset.enemy_id) {
      field.Name = "enemy_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Enemy_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares String elements and the current count, so an empty list is
        // still written as a zero-length list rather than omitted.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter25 in Hero_ids)
        {
          oprot.WriteString(_iter25);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // Slot lists are declared as I32 lists; the count is taken here, before the foreach writes
        // each value.
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter26 in Slot_ids)
        {
          oprot.WriteI32(_iter26);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Support_lord_ids != null && __isset.support_lord_ids) {
      field.Name = "support_lord_ids";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Support_lord_ids.Count));
        foreach (string _iter27 in Support_lord_ids)
        {
          oprot.WriteString(_iter27);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Support slot ids are field 6, written last before the Stop marker.
    if (Support_slot_ids != null && __isset.support_slot_ids) {
      field.Name = "support_slot_ids";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Support_slot_ids.Count));
        foreach (int _iter28 in Support_slot_ids)
        {
          oprot.WriteI32(_iter28);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the field sequence; readers rely on it to leave their loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists are appended through StringBuilder.Append(object), which shows their type name rather
  /// than their items; null strings add nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionRevenge2Request(");
    __sb.Append("Enemy_id: ");
    __sb.Append(Enemy_id);
    __sb.Append(",Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(",Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(",Support_lord_ids: ");
    __sb.Append(Support_lord_ids);
    __sb.Append(",Support_slot_ids: ");
    __sb.Append(Support_slot_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}
