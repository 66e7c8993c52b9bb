/*
 * Carries the result of accepting a rescue: a MsgField, a list of MsgHero, a MsgLord, a single
 * MsgParty under part, a list of MsgParty, and a separate MsgHero under rescue_hero. Both readers
 * fill members through their setters, building new nested objects and lists and letting each
 * element decode itself from the same input. Write emits members in ID order 1 to 6 by calling
 * each element's Write. A member is written only if its __isset flag is raised and it is non-null,
 * so a partly filled response sends only the members it holds.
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
public class MsgLandRescueacceptResponse : TBase
{
  private MsgField _field;
  private List<MsgHero> _heroes;
  private MsgLord _lord;
  /// <summary>
  /// Part holds one MsgParty apart from the Parties list, just as Rescue_hero is one MsgHero apart
  /// from Heroes. Only the field ID or the JSON key tells them apart.
  /// </summary>
  private MsgParty _part;
  private List<MsgParty> _parties;
  private MsgHero _rescue_hero;

  public MsgLandRescueacceptResponse() {
  }

  public MsgField Field
  {
    get
    {
      return _field;
    }
    set
    {
      __isset.field = true;
      this._field = value;
    }
  }

  public List<MsgHero> Heroes
  {
    get
    {
      // The getter hands back the stored list, so edits made to it affect later writes.
      return _heroes;
    }
    set
    {
      __isset.heroes = true;
      this._heroes = value;
    }
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public MsgParty Part
  {
    get
    {
      return _part;
    }
    set
    {
      __isset.part = true;
      this._part = value;
    }
  }

  public List<MsgParty> Parties
  {
    get
    {
      return _parties;
    }
    set
    {
      __isset.parties = true;
      this._parties = value;
    }
  }

  public MsgHero Rescue_hero
  {
    get
    {
      return _rescue_hero;
    }
    set
    {
      __isset.rescue_hero = true;
      this._rescue_hero = value;
    }
  }

  /// <summary>
  /// Each flag mirrors one member and is raised by its setter. Because __isset is a public struct
  /// field, clearing a flag directly leaves the value in place but drops it from Write.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool field;
    public bool heroes;
    public bool lord;
    public bool part;
    public bool parties;
    public bool rescue_hero;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // Each member follows the same pattern: pick the key, which is numeric under use_schema, and
    // decode only a non-null entry.
    string key_field = null;
    if (use_schema) {
      key_field = "1";
    }else {
      key_field = "field";
    }
    if (_value[key_field] != null) {
      this.__isset.field = true;
      Field = new MsgField();
      Field.Read(_value[key_field], use_schema);
    }
    string key_heroes = null;
    if (use_schema) {
      key_heroes = "2";
    }else {
      key_heroes = "heroes";
    }
    if (_value[key_heroes] != null) {
      this.__isset.heroes = true;
      Heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_heroes];
      // Heroes is a new list holding one MsgHero per array element, each read with the same
      // use_schema choice.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema);
        Heroes.Add(_elem3);
      }
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "3";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_part = null;
    if (use_schema) {
      key_part = "4";
    }else {
      // The key is "4" or "part", while "5" or "parties" names the list.
      key_part = "part";
    }
    if (_value[key_part] != null) {
      this.__isset.part = true;
      Part = new MsgParty();
      Part.Read(_value[key_part], use_schema);
    }
    string key_parties = null;
    if (use_schema) {
      key_parties = "5";
    }else {
      key_parties = "parties";
    }
    if (_value[key_parties] != null) {
      this.__isset.parties = true;
      Parties = new List<MsgParty>();
      JsonData _list4 = _value[key_parties];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgParty _elem6;
        _elem6 = new MsgParty();
        _elem6.Read(_list4[_i5], use_schema);
        Parties.Add(_elem6);
      }
    }
    string key_rescue_hero = null;
    if (use_schema) {
      // Rescue_hero uses the key "6" or "rescue_hero" and is read as its own MsgHero, independent
      // of Heroes.
      key_rescue_hero = "6";
    }else {
      key_rescue_hero = "rescue_hero";
    }
    if (_value[key_rescue_hero] != null) {
      this.__isset.rescue_hero = true;
      Rescue_hero = new MsgHero();
      Rescue_hero.Read(_value[key_rescue_hero], use_schema);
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
      // IDs 1, 3, 4 and 6 expect Struct, and IDs 2 and 5 expect List. A type mismatch skips the
      // field and keeps any earlier value.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Field = new MsgField();
            Field.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              TList _list7 = iprot.ReadListBegin();
              // Reads as many MsgHero structs as the header count states; for example, a count of
              // 3 gives three heroes in stream order.
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgHero _elem9;
                _elem9 = new MsgHero();
                _elem9.Read(iprot);
                Heroes.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Part = new MsgParty();
            Part.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              Parties = new List<MsgParty>();
              // Parties uses the same header-counted loop with MsgParty elements, and ReadListEnd
              // must follow the last element.
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgParty _elem12;
                _elem12 = new MsgParty();
                _elem12.Read(iprot);
                Parties.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            Rescue_hero = new MsgHero();
            Rescue_hero.Read(iprot);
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
    TStruct struc = new TStruct("MsgLandRescueacceptResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused for all six members and is overwritten before each header.
    TField field = new TField();
    if (Field != null && __isset.field) {
      field.Name = "field";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Field.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // List headers declare Struct elements and the list's count, and then each element writes
        // its own struct body.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter13 in Heroes)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Part is written as a single struct under ID 4, while Parties below is a list under ID 5.
    if (Part != null && __isset.part) {
      field.Name = "part";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Part.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Parties != null && __isset.parties) {
      field.Name = "parties";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
        foreach (MsgParty _iter14 in Parties)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Rescue_hero is written last, under ID 6, separately from the Heroes list.
    if (Rescue_hero != null && __isset.rescue_hero) {
      field.Name = "rescue_hero";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Rescue_hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the struct whether or not any member was written, so a response with no
    // members still reads back.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandRescueacceptResponse(");
    __sb.Append("Field: ");
    __sb.Append(Field);
    __sb.Append(",Heroes: ");
    // Lists print as their type names, so Heroes and Parties show no element detail here.
    __sb.Append(Heroes);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Part: ");
    __sb.Append(Part);
    __sb.Append(",Parties: ");
    __sb.Append(Parties);
    __sb.Append(",Rescue_hero: ");
    __sb.Append(Rescue_hero);
    __sb.Append(")");
    return __sb.ToString();
  }

}
