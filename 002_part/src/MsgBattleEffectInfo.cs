/*
 * Records an actor ID, a status string and a list of MsgBattleTargetInfo entries as a Thrift
 * struct with IDs 1 to 3. Both readers rebuild the list by constructing a fresh
 * MsgBattleTargetInfo per element and delegating to that element's own Read, and Write delegates
 * likewise to each element's Write, so the nested wire format is defined by that class rather than
 * here. Setters mark presence in __isset, and Write skips any field that is unmarked or null.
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
public class MsgBattleEffectInfo : TBase
{
  private string _actor_id;
  private string _status_type;
  /// <summary>
  /// The setter stores the list reference as given, so later changes made through the caller's
  /// reference show up in what Write emits.
  /// </summary>
  private List<MsgBattleTargetInfo> _target_infos;

  public MsgBattleEffectInfo() {
  }

  public string Actor_id
  {
    get
    {
      return _actor_id;
    }
    set
    {
      __isset.actor_id = true;
      this._actor_id = value;
    }
  }

  public string Status_type
  {
    get
    {
      return _status_type;
    }
    set
    {
      __isset.status_type = true;
      this._status_type = value;
    }
  }

  public List<MsgBattleTargetInfo> Target_infos
  {
    get
    {
      return _target_infos;
    }
    set
    {
      __isset.target_infos = true;
      this._target_infos = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool actor_id;
    public bool status_type;
    public bool target_infos;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_actor_id = null;
    if (use_schema) {
      key_actor_id = "1";
    }else {
      key_actor_id = "actor_id";
    }
    if (_value[key_actor_id] != null) {
      this.__isset.actor_id = true;
      Actor_id = (string)_value[key_actor_id];
    }
    string key_status_type = null;
    if (use_schema) {
      key_status_type = "2";
    }else {
      key_status_type = "status_type";
    }
    if (_value[key_status_type] != null) {
      this.__isset.status_type = true;
      Status_type = (string)_value[key_status_type];
    }
    string key_target_infos = null;
    if (use_schema) {
      key_target_infos = "3";
    }else {
      key_target_infos = "target_infos";
    }
    // A fresh list replaces any earlier one before elements are added; a JSON array of two objects
    // yields Target_infos with Count 2, each element parsed with the parent's use_schema setting.
    if (_value[key_target_infos] != null) {
      this.__isset.target_infos = true;
      Target_infos = new List<MsgBattleTargetInfo>();
      JsonData _list1 = _value[key_target_infos];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgBattleTargetInfo _elem3;
        _elem3 = new MsgBattleTargetInfo();
        _elem3.Read(_list1[_i2], use_schema);
        Target_infos.Add(_elem3);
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
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Actor_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Status_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // The list header supplies the element count, and exactly that many nested structs are
          // read before ReadListEnd; a count of 0 leaves an empty, non-null list with the flag
          // set.
          if (field.Type == TType.List) {
            {
              Target_infos = new List<MsgBattleTargetInfo>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgBattleTargetInfo _elem6;
                _elem6 = new MsgBattleTargetInfo();
                _elem6.Read(iprot);
                Target_infos.Add(_elem6);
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
    TStruct struc = new TStruct("MsgBattleEffectInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Actor_id != null && __isset.actor_id) {
      field.Name = "actor_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Actor_id);
      oprot.WriteFieldEnd();
    }
    if (Status_type != null && __isset.status_type) {
      field.Name = "status_type";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_type);
      oprot.WriteFieldEnd();
    }
    // The header declares element type Struct and the current Count, so exactly that many elements
    // must follow, and each must be non-null because Write is called on it directly.
    if (Target_infos != null && __isset.target_infos) {
      field.Name = "target_infos";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Target_infos.Count));
        foreach (MsgBattleTargetInfo _iter7 in Target_infos)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattleEffectInfo(");
    __sb.Append("Actor_id: ");
    __sb.Append(Actor_id);
    __sb.Append(",Status_type: ");
    __sb.Append(Status_type);
    __sb.Append(",Target_infos: ");
    __sb.Append(Target_infos);
    __sb.Append(")");
    return __sb.ToString();
  }

}
