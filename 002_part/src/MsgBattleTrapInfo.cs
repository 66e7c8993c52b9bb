/*
 * Carries a 32-bit level and an optional list of MsgBattleTargetInfo entries, converting them to
 * and from JSON and a Thrift protocol. The list elements are not parsed here: each one is created
 * empty and asked to read or write itself, so this class handles only the list header, the element
 * count and the element order. Setters raise __isset flags, and Write sends a field only when its
 * flag is set and, for the list, when the list is non-null.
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
public class MsgBattleTrapInfo : TBase
{
  private int _level;
  private List<MsgBattleTargetInfo> _target_infos;

  public MsgBattleTrapInfo() {
  }

  public int Level
  {
    get
    {
      return _level;
    }
    set
    {
      __isset.level = true;
      this._level = value;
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

  /// <summary>
  /// One flag per field. A new instance starts with both flags false, and only the setters and
  /// readers raise them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool level;
    public bool target_infos;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_level = null;
    if (use_schema) {
      key_level = "1";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_target_infos = null;
    if (use_schema) {
      key_target_infos = "2";
    }else {
      key_target_infos = "target_infos";
    }
    // A fresh list replaces any previous one, and elements are added in array order. Each element
    // is read with the same use_schema setting, so the key style must match at every nesting
    // level. An empty array yields an empty list with its flag set.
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
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // The loop reads exactly as many elements as the count in the list header, then closes
          // the list with ReadListEnd. An earlier list is replaced, not extended.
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
    TStruct struc = new TStruct("MsgBattleTrapInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    // An empty but non-null list is still written, as a header with a count of 0. The reader turns
    // that back into an empty list rather than null.
    if (Target_infos != null && __isset.target_infos) {
      field.Name = "target_infos";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header records Struct as the element type and the count before any element is
        // written, so the count must equal the number of elements that follow.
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
    StringBuilder __sb = new StringBuilder("MsgBattleTrapInfo(");
    __sb.Append("Level: ");
    __sb.Append(Level);
    __sb.Append(",Target_infos: ");
    // List<T> has no ToString override, so this shows the list's type name, not its elements. A
    // null list shows nothing.
    __sb.Append(Target_infos);
    __sb.Append(")");
    return __sb.ToString();
  }

}
