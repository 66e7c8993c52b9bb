/*
 * Holds four lists (Active_skills, Donaters, Passive_skills and Seals) and converts them between
 * objects, LitJson trees and Thrift protocol streams. Each property setter raises a matching flag
 * in __isset. Write uses those flags, together with a null check, to decide which fields to emit.
 * The two Read overloads fill the same properties. The JSON one looks each field up by name or,
 * when use_schema is true, by the field IDs 1 to 4 written as strings, and the Thrift one switches
 * on those same IDs. Every list element reads and writes itself through its own Read and Write.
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
public class MsgLegionSkillResponse : TBase
{
  /// <summary>
  /// Backing lists stay null until a setter or one of the Read methods assigns them, and Write
  /// treats a null list as absent.
  /// </summary>
  private List<MsgLegionActiveSkill> _active_skills;
  private List<MsgSealDonater> _donaters;
  private List<MsgLegionSkill> _passive_skills;
  private List<MsgLegionSeal> _seals;

  public MsgLegionSkillResponse() {
  }

  public List<MsgLegionActiveSkill> Active_skills
  {
    get
    {
      return _active_skills;
    }
    set
    {
      // The flag is raised on every assignment, even of null, so the field counts as present;
      // Write still skips it while the list is null.
      __isset.active_skills = true;
      this._active_skills = value;
    }
  }

  public List<MsgSealDonater> Donaters
  {
    get
    {
      return _donaters;
    }
    set
    {
      __isset.donaters = true;
      this._donaters = value;
    }
  }

  public List<MsgLegionSkill> Passive_skills
  {
    get
    {
      return _passive_skills;
    }
    set
    {
      __isset.passive_skills = true;
      this._passive_skills = value;
    }
  }

  public List<MsgLegionSeal> Seals
  {
    get
    {
      return _seals;
    }
    set
    {
      __isset.seals = true;
      this._seals = value;
    }
  }

  /// <summary>
  /// Presence flags, one per field, checked by Write; clearing a flag by hand keeps that field out
  /// of the output even when its list is filled.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool active_skills;
    public bool donaters;
    public bool passive_skills;
    public bool seals;
  }

  /// <summary>
  /// Only fields whose key is found are filled; properties for missing keys keep whatever they held
  /// before, so reusing an instance can mix old and new data. Example with use_schema true:
  /// {"1":[a,b],"4":[]} gives Active_skills two elements in array order, makes Seals an empty but
  /// flagged list, and leaves Donaters and Passive_skills as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_active_skills = null;
    // Schema mode keys by field ID, the same numbers used by the case labels in Read(TProtocol)
    // and by Write, so all three must change together.
    if (use_schema) {
      key_active_skills = "1";
    }else {
      key_active_skills = "active_skills";
    }
    if (_value[key_active_skills] != null) {
      this.__isset.active_skills = true;
      // A fresh list replaces any earlier one instead of being appended to.
      Active_skills = new List<MsgLegionActiveSkill>();
      JsonData _list1 = _value[key_active_skills];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgLegionActiveSkill _elem3;
        _elem3 = new MsgLegionActiveSkill();
        // Each element reads itself with the same use_schema setting, so nested objects must use
        // the same key style as this one.
        _elem3.Read(_list1[_i2], use_schema);
        Active_skills.Add(_elem3);
      }
    }
    string key_donaters = null;
    if (use_schema) {
      key_donaters = "2";
    }else {
      key_donaters = "donaters";
    }
    if (_value[key_donaters] != null) {
      this.__isset.donaters = true;
      Donaters = new List<MsgSealDonater>();
      JsonData _list4 = _value[key_donaters];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgSealDonater _elem6;
        _elem6 = new MsgSealDonater();
        _elem6.Read(_list4[_i5], use_schema);
        Donaters.Add(_elem6);
      }
    }
    string key_passive_skills = null;
    if (use_schema) {
      key_passive_skills = "3";
    }else {
      key_passive_skills = "passive_skills";
    }
    if (_value[key_passive_skills] != null) {
      this.__isset.passive_skills = true;
      Passive_skills = new List<MsgLegionSkill>();
      JsonData _list7 = _value[key_passive_skills];
      for (int _i8 = 0; _i8 < _list7.Count; _i8++) {
        MsgLegionSkill _elem9;
        _elem9 = new MsgLegionSkill();
        _elem9.Read(_list7[_i8], use_schema);
        Passive_skills.Add(_elem9);
      }
    }
    string key_seals = null;
    if (use_schema) {
      key_seals = "4";
    }else {
      key_seals = "seals";
    }
    if (_value[key_seals] != null) {
      this.__isset.seals = true;
      Seals = new List<MsgLegionSeal>();
      JsonData _list10 = _value[key_seals];
      for (int _i11 = 0; _i11 < _list10.Count; _i11++) {
        MsgLegionSeal _elem12;
        _elem12 = new MsgLegionSeal();
        _elem12.Read(_list10[_i11], use_schema);
        Seals.Add(_elem12);
      }
    }
  }

  /// <summary>
  /// Reads field headers until the Stop marker, accepting fields in any order. An ID this class
  /// lacks, or a known ID with an unexpected wire type, is skipped whole so the stream stays
  /// aligned for the next header.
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
          // Only a List wire type is accepted for ID 1. The element count from the list header
          // drives the loop, and ReadListEnd must follow the last element.
          if (field.Type == TType.List) {
            {
              // If ID 1 arrives twice, the second list replaces the first.
              Active_skills = new List<MsgLegionActiveSkill>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgLegionActiveSkill _elem15;
                _elem15 = new MsgLegionActiveSkill();
                _elem15.Read(iprot);
                Active_skills.Add(_elem15);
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
              Donaters = new List<MsgSealDonater>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                MsgSealDonater _elem18;
                _elem18 = new MsgSealDonater();
                _elem18.Read(iprot);
                Donaters.Add(_elem18);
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
              Passive_skills = new List<MsgLegionSkill>();
              TList _list19 = iprot.ReadListBegin();
              for( int _i20 = 0; _i20 < _list19.Count; ++_i20)
              {
                MsgLegionSkill _elem21;
                _elem21 = new MsgLegionSkill();
                _elem21.Read(iprot);
                Passive_skills.Add(_elem21);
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
              Seals = new List<MsgLegionSeal>();
              TList _list22 = iprot.ReadListBegin();
              for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
              {
                MsgLegionSeal _elem24;
                _elem24 = new MsgLegionSeal();
                _elem24.Read(iprot);
                Seals.Add(_elem24);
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
      // Every field, whether read or skipped, is closed before the next header is read.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Fields are written in ascending ID order, each only when its list is non-null and its flag is
  /// set. The one TField instance is reused, with its name, type and ID overwritten before each
  /// header.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionSkillResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Active_skills != null && __isset.active_skills) {
      field.Name = "active_skills";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares Struct elements and the current count. An empty list still
        // writes a header with count zero, which Read turns back into an empty, flagged list.
        oprot.WriteListBegin(new TList(TType.Struct, Active_skills.Count));
        foreach (MsgLegionActiveSkill _iter25 in Active_skills)
        {
          _iter25.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Donaters != null && __isset.donaters) {
      field.Name = "donaters";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Donaters.Count));
        foreach (MsgSealDonater _iter26 in Donaters)
        {
          _iter26.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Passive_skills != null && __isset.passive_skills) {
      field.Name = "passive_skills";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Passive_skills.Count));
        foreach (MsgLegionSkill _iter27 in Passive_skills)
        {
          _iter27.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Seals != null && __isset.seals) {
      field.Name = "seals";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Seals.Count));
        foreach (MsgLegionSeal _iter28 in Seals)
        {
          _iter28.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the field loop in Read(TProtocol).
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// StringBuilder.Append(object) uses each list's own ToString, which for List gives its type name
  /// rather than its elements; a null list adds nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionSkillResponse(");
    __sb.Append("Active_skills: ");
    __sb.Append(Active_skills);
    __sb.Append(",Donaters: ");
    __sb.Append(Donaters);
    __sb.Append(",Passive_skills: ");
    __sb.Append(Passive_skills);
    __sb.Append(",Seals: ");
    __sb.Append(Seals);
    __sb.Append(")");
    return __sb.ToString();
  }

}
