/*
 * Pairs an optional string, Reward_grade, with an optional list of MsgVipTimeboxReward, and
 * serializes both to LitJson data and the Thrift protocol. Each list element is built fresh,
 * filled by MsgVipTimeboxReward's own Read and written by its own Write, so this class only frames
 * the list. Setters raise the matching __isset flag. Write sends a member only when it is both
 * flagged and non-null.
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
public class MsgVipTimeboxInfo : TBase
{
  private string _reward_grade;
  private List<MsgVipTimeboxReward> _reward_infos;

  public MsgVipTimeboxInfo() {
  }

  public string Reward_grade
  {
    get
    {
      return _reward_grade;
    }
    set
    {
      __isset.reward_grade = true;
      this._reward_grade = value;
    }
  }

  public List<MsgVipTimeboxReward> Reward_infos
  {
    get
    {
      return _reward_infos;
    }
    set
    {
      __isset.reward_infos = true;
      this._reward_infos = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool reward_grade;
    public bool reward_infos;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_reward_grade = null;
    if (use_schema) {
      key_reward_grade = "1";
    }else {
      key_reward_grade = "reward_grade";
    }
    if (_value[key_reward_grade] != null) {
      this.__isset.reward_grade = true;
      Reward_grade = (string)_value[key_reward_grade];
    }
    string key_reward_infos = null;
    if (use_schema) {
      key_reward_infos = "2";
    }else {
      key_reward_infos = "reward_infos";
    }
    if (_value[key_reward_infos] != null) {
      this.__isset.reward_infos = true;
      // A new list replaces any earlier one, so repeated reads do not append. Elements are added
      // in JSON array order, and an empty array yields an empty list that is still flagged.
      Reward_infos = new List<MsgVipTimeboxReward>();
      JsonData _list1 = _value[key_reward_infos];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgVipTimeboxReward _elem3;
        _elem3 = new MsgVipTimeboxReward();
        _elem3.Read(_list1[_i2], use_schema);
        Reward_infos.Add(_elem3);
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
            Reward_grade = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // The Count in the list header drives the loop. For example, a header with Count 3
              // reads exactly three nested structs before ReadListEnd, and each one consumes its
              // own fields up to its Stop marker.
              Reward_infos = new List<MsgVipTimeboxReward>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgVipTimeboxReward _elem6;
                _elem6 = new MsgVipTimeboxReward();
                _elem6.Read(iprot);
                Reward_infos.Add(_elem6);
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
    TStruct struc = new TStruct("MsgVipTimeboxInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null Reward_grade is left out even when its flag is raised, as happens after the setter is
    // given null.
    if (Reward_grade != null && __isset.reward_grade) {
      field.Name = "reward_grade";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Reward_grade);
      oprot.WriteFieldEnd();
    }
    if (Reward_infos != null && __isset.reward_infos) {
      field.Name = "reward_infos";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header records the element type Struct and Reward_infos.Count. The binary Read uses
        // that Count as its loop bound, so the header and the elements written below have to
        // agree.
        oprot.WriteListBegin(new TList(TType.Struct, Reward_infos.Count));
        foreach (MsgVipTimeboxReward _iter7 in Reward_infos)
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
    StringBuilder __sb = new StringBuilder("MsgVipTimeboxInfo(");
    __sb.Append("Reward_grade: ");
    __sb.Append(Reward_grade);
    __sb.Append(",Reward_infos: ");
    // A List is appended as its type name from List.ToString rather than as its elements, and a
    // null member appends nothing.
    __sb.Append(Reward_infos);
    __sb.Append(")");
    return __sb.ToString();
  }

}
