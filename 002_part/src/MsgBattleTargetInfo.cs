/*
 * Records the result of a skill on one target: identifiers, an effect type struct, a bonus struct,
 * a list of status entries, remaining hp as a 64-bit value and remaining shield as a 32-bit value.
 * It is read from LitJson or a Thrift protocol, written to Thrift, and used as the element type of
 * MsgBattleSkillInfo's target list. Nested structs and list elements parse and write themselves,
 * receiving the same protocol or use_schema flag. Write needs a field's flag, plus a non-null
 * value for reference fields, before sending it.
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
public class MsgBattleTargetInfo : TBase, ICloneable
{
  private string _hero_id;
  private int _group_id;
  private MsgBattleEffectTypeInfo _type_info;
  private MsgBattleBonusInfo _bonus_info;
  private List<MsgBattleStatusInfo> _status_infos;
  private long _hp_remains;
  /// <summary>
  /// Field IDs: 1 hero_id (string), 2 group_id (i32), 3 type_info and 4 bonus_info (structs), 5
  /// status_infos (list), 6 hp_remains (i64), 7 shield_remains (i32).
  /// </summary>
  private int _shield_remains;

  public MsgBattleTargetInfo() {
  }

  public string Hero_id
  {
    get
    {
      return _hero_id;
    }
    set
    {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public int Group_id
  {
    get
    {
      return _group_id;
    }
    set
    {
      __isset.group_id = true;
      this._group_id = value;
    }
  }

  public MsgBattleEffectTypeInfo Type_info
  {
    get
    {
      return _type_info;
    }
    set
    {
      __isset.type_info = true;
      this._type_info = value;
    }
  }

  public MsgBattleBonusInfo Bonus_info
  {
    get
    {
      return _bonus_info;
    }
    set
    {
      __isset.bonus_info = true;
      this._bonus_info = value;
    }
  }

  public List<MsgBattleStatusInfo> Status_infos
  {
    get
    {
      return _status_infos;
    }
    set
    {
      __isset.status_infos = true;
      this._status_infos = value;
    }
  }

  public long Hp_remains
  {
    get
    {
      return _hp_remains;
    }
    set
    {
      __isset.hp_remains = true;
      this._hp_remains = value;
    }
  }

  public int Shield_remains
  {
    get
    {
      return _shield_remains;
    }
    set
    {
      __isset.shield_remains = true;
      this._shield_remains = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_id;
    public bool group_id;
    public bool type_info;
    public bool bonus_info;
    public bool status_infos;
    public bool hp_remains;
    public bool shield_remains;
  }

  /// <summary>
  /// Looks up seven keys, "1" to "7" with use_schema or the field names otherwise. Any entry that
  /// looks up as null leaves that field and its flag as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_hero_id = null;
    if (use_schema) {
      key_hero_id = "1";
    }else {
      key_hero_id = "hero_id";
    }
    if (_value[key_hero_id] != null) {
      this.__isset.hero_id = true;
      Hero_id = (string)_value[key_hero_id];
    }
    string key_group_id = null;
    if (use_schema) {
      key_group_id = "2";
    }else {
      key_group_id = "group_id";
    }
    if (_value[key_group_id] != null) {
      this.__isset.group_id = true;
      Group_id = (int)_value[key_group_id];
    }
    string key_type_info = null;
    if (use_schema) {
      key_type_info = "3";
    }else {
      key_type_info = "type_info";
    }
    if (_value[key_type_info] != null) {
      this.__isset.type_info = true;
      // Type_info and Bonus_info are built fresh and read from the nested JSON with the same key
      // style.
      Type_info = new MsgBattleEffectTypeInfo();
      Type_info.Read(_value[key_type_info], use_schema);
    }
    string key_bonus_info = null;
    if (use_schema) {
      key_bonus_info = "4";
    }else {
      key_bonus_info = "bonus_info";
    }
    if (_value[key_bonus_info] != null) {
      this.__isset.bonus_info = true;
      Bonus_info = new MsgBattleBonusInfo();
      Bonus_info.Read(_value[key_bonus_info], use_schema);
    }
    string key_status_infos = null;
    if (use_schema) {
      key_status_infos = "5";
    }else {
      key_status_infos = "status_infos";
    }
    if (_value[key_status_infos] != null) {
      this.__isset.status_infos = true;
      // A present array replaces Status_infos with a new list filled in array order.
      Status_infos = new List<MsgBattleStatusInfo>();
      JsonData _list1 = _value[key_status_infos];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgBattleStatusInfo _elem3;
        _elem3 = new MsgBattleStatusInfo();
        _elem3.Read(_list1[_i2], use_schema);
        Status_infos.Add(_elem3);
      }
    }
    string key_hp_remains = null;
    if (use_schema) {
      key_hp_remains = "6";
    }else {
      key_hp_remains = "hp_remains";
    }
    if (_value[key_hp_remains] != null) {
      this.__isset.hp_remains = true;
      // hp_remains is cast to long to match its 64-bit wire type; shield_remains below is cast to
      // int.
      Hp_remains = (long)_value[key_hp_remains];
    }
    string key_shield_remains = null;
    if (use_schema) {
      key_shield_remains = "7";
    }else {
      key_shield_remains = "shield_remains";
    }
    if (_value[key_shield_remains] != null) {
      this.__isset.shield_remains = true;
      Shield_remains = (int)_value[key_shield_remains];
    }
  }

  /// <summary>
  /// Loops over field headers until Stop and dispatches IDs 1 to 7 by their expected type. Every
  /// other ID is skipped.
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
            Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Group_id = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Type_info = new MsgBattleEffectTypeInfo();
            Type_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Bonus_info = new MsgBattleBonusInfo();
            Bonus_info.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              // The list is rebuilt from the header's count, so a count of 0 gives a set, empty
              // list.
              Status_infos = new List<MsgBattleStatusInfo>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgBattleStatusInfo _elem6;
                _elem6 = new MsgBattleStatusInfo();
                _elem6.Read(iprot);
                Status_infos.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          // Hp_remains must arrive as I64. An I32 sent under ID 6 is skipped, not widened, so
          // Hp_remains keeps its previous value.
          if (field.Type == TType.I64) {
            Hp_remains = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Shield_remains = iprot.ReadI32();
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
  /// Writes fields 1 to 7 in ID order and ends with Stop. Structs and list elements write their own
  /// headers inside their field.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgBattleTargetInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    // Group_id, Hp_remains and Shield_remains are value types, so only their flags decide. A set 0
    // is written; an unset one is not.
    if (__isset.group_id) {
      field.Name = "group_id";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Group_id);
      oprot.WriteFieldEnd();
    }
    if (Type_info != null && __isset.type_info) {
      field.Name = "type_info";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Type_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Bonus_info != null && __isset.bonus_info) {
      field.Name = "bonus_info";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Bonus_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Status_infos != null && __isset.status_infos) {
      field.Name = "status_infos";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        // The header declares struct elements and the list's Count at this moment, and exactly
        // that many elements follow.
        oprot.WriteListBegin(new TList(TType.Struct, Status_infos.Count));
        foreach (MsgBattleStatusInfo _iter7 in Status_infos)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.hp_remains) {
      field.Name = "hp_remains";
      field.Type = TType.I64;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Hp_remains);
      oprot.WriteFieldEnd();
    }
    if (__isset.shield_remains) {
      field.Name = "shield_remains";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Shield_remains);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Shallow copy: value fields and the __isset struct are copied, but Type_info, Bonus_info and
  /// Status_infos stay shared with the original. Changing an element of the clone's status list
  /// therefore changes the original's too.
  /// </summary>
  public object Clone() {
    return MemberwiseClone();
  }

  /// <summary>
  /// Nested structs print through their own ToString, and the status list through the list object's
  /// ToString. Hp_remains and Shield_remains print 0 when never set.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattleTargetInfo(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Group_id: ");
    __sb.Append(Group_id);
    __sb.Append(",Type_info: ");
    __sb.Append(Type_info);
    __sb.Append(",Bonus_info: ");
    __sb.Append(Bonus_info);
    __sb.Append(",Status_infos: ");
    __sb.Append(Status_infos);
    __sb.Append(",Hp_remains: ");
    __sb.Append(Hp_remains);
    __sb.Append(",Shield_remains: ");
    __sb.Append(Shield_remains);
    __sb.Append(")");
    return __sb.ToString();
  }

}
