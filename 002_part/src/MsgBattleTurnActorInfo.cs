/*
 * Bundles a hero id string, a list of MsgBattleStatusInfo entries and one nested
 * MsgBattleTraitInfo, and reads and writes them through JSON or a Thrift protocol. Nested values
 * are handled by delegation: each list element and the trait object receive the same JsonData
 * slice or protocol and read or write themselves, so one call here walks the whole tree. Property
 * setters raise __isset flags, and Write emits a field only if its flag is set and its value is
 * non-null. Field numbers 1 to 3 serve both as binary IDs and as schema-mode JSON keys.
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
public class MsgBattleTurnActorInfo : TBase
{
  private string _hero_id;
  private List<MsgBattleStatusInfo> _status_infos;
  private MsgBattleTraitInfo _trait_info;

  public MsgBattleTurnActorInfo() {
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

  public MsgBattleTraitInfo Trait_info
  {
    get
    {
      return _trait_info;
    }
    set
    {
      __isset.trait_info = true;
      this._trait_info = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_id;
    public bool status_infos;
    public bool trait_info;
  }

  /// <summary>
  /// use_schema is passed unchanged to every nested read, so an input must use numeric keys or name
  /// keys consistently throughout, including inside the status entries and the trait.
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
    string key_status_infos = null;
    if (use_schema) {
      key_status_infos = "2";
    }else {
      key_status_infos = "status_infos";
    }
    if (_value[key_status_infos] != null) {
      this.__isset.status_infos = true;
      Status_infos = new List<MsgBattleStatusInfo>();
      JsonData _list1 = _value[key_status_infos];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgBattleStatusInfo _elem3;
        _elem3 = new MsgBattleStatusInfo();
        _elem3.Read(_list1[_i2], use_schema);
        Status_infos.Add(_elem3);
      }
    }
    string key_trait_info = null;
    if (use_schema) {
      key_trait_info = "3";
    }else {
      key_trait_info = "trait_info";
    }
    // A new MsgBattleTraitInfo is created before reading, so trait values from an earlier read are
    // dropped rather than merged.
    if (_value[key_trait_info] != null) {
      this.__isset.trait_info = true;
      Trait_info = new MsgBattleTraitInfo();
      Trait_info.Read(_value[key_trait_info], use_schema);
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
            Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // Each occurrence of field 2 starts a new list. If the field appeared twice in one
              // stream, only the last list would be kept.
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
        case 3:
          // The nested struct consumes its own field headers up to its own stop marker. After
          // that, this loop resumes with the next outer field.
          if (field.Type == TType.Struct) {
            Trait_info = new MsgBattleTraitInfo();
            Trait_info.Read(iprot);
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
    TStruct struc = new TStruct("MsgBattleTurnActorInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The hero id needs both its flag and a non-null value to be written.
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    if (Status_infos != null && __isset.status_infos) {
      field.Name = "status_infos";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Status_infos.Count));
        foreach (MsgBattleStatusInfo _iter7 in Status_infos)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The trait writes its own struct begin, its fields and its stop marker between this field's
    // begin and end calls.
    if (Trait_info != null && __isset.trait_info) {
      field.Name = "trait_info";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Trait_info.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattleTurnActorInfo(");
    __sb.Append("Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Status_infos: ");
    // Both nested values print through their own ToString. The trait shows its fields, while the
    // list shows only its type name.
    __sb.Append(Status_infos);
    __sb.Append(",Trait_info: ");
    __sb.Append(Trait_info);
    __sb.Append(")");
    return __sb.ToString();
  }

}
