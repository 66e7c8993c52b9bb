/*
 * Bundles an active skill, a legion, a list of legion buffs and a list of seals, filled from
 * LitJson data or a Thrift stream and written back to a Thrift stream. Each part is handled by its
 * own type. The Read methods create fresh MsgLegionActiveSkill, MsgLegion, MsgLegionBuff and
 * MsgLegionSeal objects and hand them the matching JSON node or the same protocol, and Write calls
 * their Write in field order 1 to 4. Every field is optional; it is emitted only when its setter
 * has run and the value is non-null.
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
public class MsgLegionActiveskillResponse : TBase
{
  private MsgLegionActiveSkill _active_skill;
  private MsgLegion _legion;
  private List<MsgLegionBuff> _legion_buff;
  private List<MsgLegionSeal> _seals;

  public MsgLegionActiveskillResponse() {
  }

  public MsgLegionActiveSkill Active_skill
  {
    get
    {
      return _active_skill;
    }
    set
    {
      __isset.active_skill = true;
      this._active_skill = value;
    }
  }

  public MsgLegion Legion
  {
    get
    {
      return _legion;
    }
    set
    {
      __isset.legion = true;
      this._legion = value;
    }
  }

  public List<MsgLegionBuff> Legion_buff
  {
    get
    {
      return _legion_buff;
    }
    set
    {
      __isset.legion_buff = true;
      this._legion_buff = value;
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
  /// Flags start false, so a response built with no assignments writes only the struct's stop
  /// marker.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool active_skill;
    public bool legion;
    public bool legion_buff;
    public bool seals;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_active_skill = null;
    if (use_schema) {
      key_active_skill = "1";
    }else {
      key_active_skill = "active_skill";
    }
    // Each JSON field is looked up on its own, so any subset may be present; a null entry leaves
    // that field and its flag as they were.
    if (_value[key_active_skill] != null) {
      this.__isset.active_skill = true;
      Active_skill = new MsgLegionActiveSkill();
      Active_skill.Read(_value[key_active_skill], use_schema);
    }
    string key_legion = null;
    if (use_schema) {
      key_legion = "2";
    }else {
      key_legion = "legion";
    }
    if (_value[key_legion] != null) {
      this.__isset.legion = true;
      Legion = new MsgLegion();
      Legion.Read(_value[key_legion], use_schema);
    }
    string key_legion_buff = null;
    if (use_schema) {
      key_legion_buff = "3";
    }else {
      key_legion_buff = "legion_buff";
    }
    // Legion_buff is rebuilt from the array. For an array of two objects, two MsgLegionBuff
    // instances are created, each parsed in the same use_schema mode.
    if (_value[key_legion_buff] != null) {
      this.__isset.legion_buff = true;
      Legion_buff = new List<MsgLegionBuff>();
      JsonData _list1 = _value[key_legion_buff];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgLegionBuff _elem3;
        _elem3 = new MsgLegionBuff();
        _elem3.Read(_list1[_i2], use_schema);
        Legion_buff.Add(_elem3);
      }
    }
    string key_seals = null;
    if (use_schema) {
      key_seals = "4";
    }else {
      key_seals = "seals";
    }
    // Seals follow the same pattern as the buff list, under key "4" or "seals".
    if (_value[key_seals] != null) {
      this.__isset.seals = true;
      Seals = new List<MsgLegionSeal>();
      JsonData _list4 = _value[key_seals];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgLegionSeal _elem6;
        _elem6 = new MsgLegionSeal();
        _elem6.Read(_list4[_i5], use_schema);
        Seals.Add(_elem6);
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
      // Each field ID expects one wire type: IDs 1 and 2 a struct, IDs 3 and 4 a list. Anything
      // else, or an unknown ID, is skipped so later fields stay aligned.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Active_skill = new MsgLegionActiveSkill();
            Active_skill.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Legion = new MsgLegion();
            Legion.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Legion_buff = new List<MsgLegionBuff>();
              // The list header supplies the element count, and each element is read as a whole
              // MsgLegionBuff struct before the next one starts.
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgLegionBuff _elem9;
                _elem9 = new MsgLegionBuff();
                _elem9.Read(iprot);
                Legion_buff.Add(_elem9);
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
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgLegionSeal _elem12;
                _elem12 = new MsgLegionSeal();
                _elem12.Read(iprot);
                Seals.Add(_elem12);
              }
              // Closing the list before ReadFieldEnd keeps the Begin and End calls nested in the
              // order the protocol expects.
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
    TStruct struc = new TStruct("MsgLegionActiveskillResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Nested structs are written inline between their field begin and end markers, so the reader
    // can recurse into them with Read.
    if (Active_skill != null && __isset.active_skill) {
      field.Name = "active_skill";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Active_skill.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Legion != null && __isset.legion) {
      field.Name = "legion";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Legion.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Legion_buff != null && __isset.legion_buff) {
      field.Name = "legion_buff";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // Elements are tagged as structs with the current Count, so a list of three buffs writes a
        // header of 3 followed by three structs.
        oprot.WriteListBegin(new TList(TType.Struct, Legion_buff.Count));
        foreach (MsgLegionBuff _iter13 in Legion_buff)
        {
          _iter13.Write(oprot);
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
        foreach (MsgLegionSeal _iter14 in Seals)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the struct even when no field was written.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionActiveskillResponse(");
    __sb.Append("Active_skill: ");
    __sb.Append(Active_skill);
    __sb.Append(",Legion: ");
    __sb.Append(Legion);
    __sb.Append(",Legion_buff: ");
    // The two lists print as their type names rather than their elements.
    __sb.Append(Legion_buff);
    __sb.Append(",Seals: ");
    __sb.Append(Seals);
    __sb.Append(")");
    return __sb.ToString();
  }

}
