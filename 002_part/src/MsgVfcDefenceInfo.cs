/*
 * Holds a defensive setup as five optional lists (heroes, slot ids, extra heroes, extra slot ids
 * and spells) and moves it between memory, LitJson objects and a Thrift protocol stream. Each
 * property setter raises the matching flag in __isset. Write emits a field only when that flag is
 * up and the list is non-null. Both Read methods fill the object in place and replace only the
 * lists they find, so fields absent from the input keep whatever the object already held. MsgHero
 * and MsgVfcSpellInfo elements are parsed and written by their own Read and Write, which this
 * class calls once per element.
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
public class MsgVfcDefenceInfo : TBase
{
  /// <summary>
  /// Backing lists start null and stay null until a setter or one of the Read methods assigns them.
  /// </summary>
  private List<MsgHero> _heroes;
  private List<int> _slot_ids;
  private List<MsgHero> _extra_heroes;
  private List<int> _extra_slot_ids;
  private List<MsgVfcSpellInfo> _defence_spells;

  public MsgVfcDefenceInfo() {
  }

  public List<MsgHero> Heroes
  {
    get
    {
      return _heroes;
    }
    // Any assignment raises __isset.heroes, a null one included; Write still skips the field in
    // that case because it also requires a non-null list.
    set
    {
      __isset.heroes = true;
      this._heroes = value;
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

  public List<MsgHero> Extra_heroes
  {
    get
    {
      return _extra_heroes;
    }
    set
    {
      __isset.extra_heroes = true;
      this._extra_heroes = value;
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

  public List<MsgVfcSpellInfo> Defence_spells
  {
    get
    {
      return _defence_spells;
    }
    set
    {
      __isset.defence_spells = true;
      this._defence_spells = value;
    }
  }

  /// <summary>
  /// Per-field presence flags that Write consults, so a field never assigned is left out of the
  /// output rather than sent as an empty list.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool heroes;
    public bool slot_ids;
    public bool extra_heroes;
    public bool extra_slot_ids;
    public bool defence_spells;
  }

  /// <summary>
  /// Fills fields from a LitJson object. With use_schema true the keys are the field IDs as strings
  /// "1" to "5", otherwise the field names. For example, {"2":[3,5]} read with use_schema true sets
  /// Slot_ids to [3,5] and leaves the other four fields untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_heroes = null;
    if (use_schema) {
      key_heroes = "1";
    }else {
      key_heroes = "heroes";
    }
    // Only a non-null entry is read, and it replaces any existing Heroes list with a new one
    // rather than appending to it.
    if (_value[key_heroes] != null) {
      this.__isset.heroes = true;
      Heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_heroes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        // Each element parses itself with the same use_schema choice, so nested objects must use
        // the same key style as the outer one.
        _elem3.Read(_list1[_i2], use_schema);
        Heroes.Add(_elem3);
      }
    }
    string key_slot_ids = null;
    if (use_schema) {
      key_slot_ids = "2";
    }else {
      key_slot_ids = "slot_ids";
    }
    if (_value[key_slot_ids] != null) {
      this.__isset.slot_ids = true;
      Slot_ids = new List<int>();
      JsonData _list4 = _value[key_slot_ids];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        int _elem6;
        // This is LitJson's explicit JsonData-to-int conversion, so each slot id must be held as
        // an integer in the JSON.
        _elem6 = (int)_list4[_i5];
        Slot_ids.Add(_elem6);
      }
    }
    string key_extra_heroes = null;
    if (use_schema) {
      key_extra_heroes = "3";
    }else {
      key_extra_heroes = "extra_heroes";
    }
    if (_value[key_extra_heroes] != null) {
      this.__isset.extra_heroes = true;
      Extra_heroes = new List<MsgHero>();
      JsonData _list7 = _value[key_extra_heroes];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgHero _elem9;
        _elem9 = new MsgHero();
        _elem9.Read(_list7[_i8], use_schema);
        Extra_heroes.Add(_elem9);
      }
    }
    string key_extra_slot_ids = null;
    if (use_schema) {
      key_extra_slot_ids = "4";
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
    string key_defence_spells = null;
    if (use_schema) {
      key_defence_spells = "5";
    }else {
      key_defence_spells = "defence_spells";
    }
    if (_value[key_defence_spells] != null) {
      this.__isset.defence_spells = true;
      Defence_spells = new List<MsgVfcSpellInfo>();
      JsonData _list13 = _value[key_defence_spells];
      for (int _i14 = 0; _i14 < _list13.Count; _i14++) {
        MsgVfcSpellInfo _elem15;
        _elem15 = new MsgVfcSpellInfo();
        _elem15.Read(_list13[_i14], use_schema);
        Defence_spells.Add(_elem15);
      }
    }
  }

  /// <summary>
  /// Reads a struct from a Thrift protocol by looping over field headers until the Stop marker and
  /// dispatching on field ID. A field with an unknown ID, or a wire type other than list, is passed
  /// to TProtocolUtil.Skip so the stream stays aligned for the next header. If an ID repeats, the
  /// later list replaces the earlier one.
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
          if (field.Type == TType.List) {
            {
              // The list is created before ReadListBegin and filled with exactly the count from
              // the list header. ReadListEnd must follow the last element.
              Heroes = new List<MsgHero>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgHero _elem18;
                _elem18 = new MsgHero();
                _elem18.Read(iprot);
                Heroes.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Slot_ids = new List<int>();
              TList _list19 = iprot.ReadListBegin();
              for( int _i20 = 0; _i20 < _list19.Count; ++_i20)
              {
                int _elem21;
                // Slot ids are read as 32-bit integers; the element type recorded in the list
                // header is not checked.
                _elem21 = iprot.ReadI32();
                Slot_ids.Add(_elem21);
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
              Extra_heroes = new List<MsgHero>();
              TList _list22 = iprot.ReadListBegin();
              for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
              {
                MsgHero _elem24;
                _elem24 = new MsgHero();
                _elem24.Read(iprot);
                Extra_heroes.Add(_elem24);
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
        case 5:
          if (field.Type == TType.List) {
            {
              Defence_spells = new List<MsgVfcSpellInfo>();
              TList _list28 = iprot.ReadListBegin();
              for( int _i29 = 0; _i29 < _list28.Count; ++_i29)
              {
                MsgVfcSpellInfo _elem30;
                _elem30 = new MsgVfcSpellInfo();
                _elem30.Read(iprot);
                Defence_spells.Add(_elem30);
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
      // ReadFieldEnd runs after every field, read or skipped, keeping each ReadFieldBegin paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields in ID order 1 to 5, then a Stop marker that the Read loop uses to end the
  /// struct. One TField instance is reused, with its name, type and ID overwritten before each
  /// WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgVfcDefenceInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both checks must pass. Because __isset is public, lowering the flag keeps a list that is
    // still held out of the output.
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header carries the element type and the count before the elements. For example,
        // three heroes produce a header with count 3, followed by three struct bodies from the
        // loop below.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter31 in Heroes)
        {
          _iter31.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // Slot ids go out as I32 elements, the type the reader's ReadI32 loop expects.
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter32 in Slot_ids)
        {
          oprot.WriteI32(_iter32);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Extra_heroes != null && __isset.extra_heroes) {
      field.Name = "extra_heroes";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Extra_heroes.Count));
        foreach (MsgHero _iter33 in Extra_heroes)
        {
          _iter33.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Extra_slot_ids != null && __isset.extra_slot_ids) {
      field.Name = "extra_slot_ids";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Extra_slot_ids.Count));
        foreach (int _iter34 in Extra_slot_ids)
        {
          oprot.WriteI32(_iter34);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Defence_spells != null && __isset.defence_spells) {
      field.Name = "defence_spells";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Defence_spells.Count));
        foreach (MsgVfcSpellInfo _iter35 in Defence_spells)
        {
          _iter35.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the field list; without it a reader's field loop would run on into
    // whatever bytes follow.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line summary. Each list goes through Append(object), which uses the list's own
  /// ToString, and a null list adds nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcDefenceInfo(");
    __sb.Append("Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(",Extra_heroes: ");
    __sb.Append(Extra_heroes);
    __sb.Append(",Extra_slot_ids: ");
    __sb.Append(Extra_slot_ids);
    __sb.Append(",Defence_spells: ");
    __sb.Append(Defence_spells);
    __sb.Append(")");
    return __sb.ToString();
  }

}
