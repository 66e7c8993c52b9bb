/*
 * Describes one turn as an actor record plus two lists, one of MsgBattleSkillInfo and one of
 * MsgBattleEffectInfo, and converts the whole structure to and from JSON or a Thrift protocol.
 * Through Actor_info it reaches MsgBattleTurnActorInfo and, below that, its status and trait
 * records, so a single Read or Write here travels down every nested level. Each property setter
 * raises its __isset flag. Write emits a field only when that flag is set and the value is
 * non-null, in field-number order 1, 2, 3.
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
public class MsgBattleTurnInfo : TBase
{
  private MsgBattleTurnActorInfo _actor_info;
  private List<MsgBattleSkillInfo> _skill_infos;
  private List<MsgBattleEffectInfo> _effect_infos;

  public MsgBattleTurnInfo() {
  }

  public MsgBattleTurnActorInfo Actor_info
  {
    get
    {
      return _actor_info;
    }
    set
    {
      __isset.actor_info = true;
      this._actor_info = value;
    }
  }

  public List<MsgBattleSkillInfo> Skill_infos
  {
    get
    {
      return _skill_infos;
    }
    set
    {
      __isset.skill_infos = true;
      this._skill_infos = value;
    }
  }

  public List<MsgBattleEffectInfo> Effect_infos
  {
    get
    {
      return _effect_infos;
    }
    set
    {
      __isset.effect_infos = true;
      this._effect_infos = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool actor_info;
    public bool skill_infos;
    public bool effect_infos;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // Keys are "1" to "3" when use_schema is true and the field names otherwise. The same flag is
    // forwarded to the actor and to every list element.
    string key_actor_info = null;
    if (use_schema) {
      key_actor_info = "1";
    }else {
      key_actor_info = "actor_info";
    }
    if (_value[key_actor_info] != null) {
      this.__isset.actor_info = true;
      Actor_info = new MsgBattleTurnActorInfo();
      // The actor is read into a new object, so nothing from an earlier actor survives.
      Actor_info.Read(_value[key_actor_info], use_schema);
    }
    string key_skill_infos = null;
    if (use_schema) {
      key_skill_infos = "2";
    }else {
      key_skill_infos = "skill_infos";
    }
    if (_value[key_skill_infos] != null) {
      this.__isset.skill_infos = true;
      Skill_infos = new List<MsgBattleSkillInfo>();
      // Each list is rebuilt from scratch and filled in array order. An empty array gives an empty
      // list whose flag is set.
      JsonData _list1 = _value[key_skill_infos];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgBattleSkillInfo _elem3;
        _elem3 = new MsgBattleSkillInfo();
        _elem3.Read(_list1[_i2], use_schema);
        Skill_infos.Add(_elem3);
      }
    }
    string key_effect_infos = null;
    if (use_schema) {
      key_effect_infos = "3";
    }else {
      key_effect_infos = "effect_infos";
    }
    if (_value[key_effect_infos] != null) {
      this.__isset.effect_infos = true;
      Effect_infos = new List<MsgBattleEffectInfo>();
      JsonData _list4 = _value[key_effect_infos];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgBattleEffectInfo _elem6;
        _elem6 = new MsgBattleEffectInfo();
        _elem6.Read(_list4[_i5], use_schema);
        Effect_infos.Add(_elem6);
      }
    }
  }

  /// <summary>
  /// Unknown IDs and fields whose wire type does not match go to TProtocolUtil.Skip. Skip consumes
  /// the whole value, including any nested struct or list, so later fields still line up.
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
          if (field.Type == TType.Struct) {
            Actor_info = new MsgBattleTurnActorInfo();
            Actor_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // Any earlier list is replaced. The property is assigned before the loop because the
              // loop adds to it.
              Skill_infos = new List<MsgBattleSkillInfo>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgBattleSkillInfo _elem9;
                _elem9 = new MsgBattleSkillInfo();
                _elem9.Read(iprot);
                Skill_infos.Add(_elem9);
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
              Effect_infos = new List<MsgBattleEffectInfo>();
              // The effect list is read the same way, bounded by its own header count.
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgBattleEffectInfo _elem12;
                _elem12 = new MsgBattleEffectInfo();
                _elem12.Read(iprot);
                Effect_infos.Add(_elem12);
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgBattleTurnInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Writing the actor recurses into MsgBattleTurnActorInfo.Write, which in turn writes its
    // trait; all of that output lands inside field 1.
    if (Actor_info != null && __isset.actor_info) {
      field.Name = "actor_info";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Actor_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Skill_infos != null && __isset.skill_infos) {
      field.Name = "skill_infos";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header count is taken from the list before iterating. The reader relies on it to
        // know how many structs follow.
        oprot.WriteListBegin(new TList(TType.Struct, Skill_infos.Count));
        foreach (MsgBattleSkillInfo _iter13 in Skill_infos)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Effect_infos != null && __isset.effect_infos) {
      field.Name = "effect_infos";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Effect_infos.Count));
        foreach (MsgBattleEffectInfo _iter14 in Effect_infos)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The reader's loop ends only when it sees this stop marker.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattleTurnInfo(");
    __sb.Append("Actor_info: ");
    __sb.Append(Actor_info);
    __sb.Append(",Skill_infos: ");
    // Lists show their type name rather than their contents, because List<T> keeps
    // Object.ToString.
    __sb.Append(Skill_infos);
    __sb.Append(",Effect_infos: ");
    __sb.Append(Effect_infos);
    __sb.Append(")");
    return __sb.ToString();
  }

}
