/*
 * Carries a reply made of one MsgLord and a list of MsgReward entries. It converts to and from a
 * Thrift stream or a LitJson tree, delegating each nested value to that type's own Read or Write.
 * Setters raise __isset flags, readers assign only fields present in the input, and Write emits a
 * field only when its flag is set and its value is non-null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgFriendLppickResponse : TBase {
  private MsgLord _lord;
  private List<MsgReward> _rewards;

  [Serializable]
  public struct Isset {
    public bool lord;
    public bool rewards;
  }

  public MsgFriendLppickResponse() {
  }

  /// <summary>
  /// Assigning null still raises the flag, but Write then leaves field 1 out.
  /// </summary>
  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public List<MsgReward> Rewards {
    get {
      return _rewards;
    }
    set {
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  public Isset __isset;

  /// <summary>
  /// use_schema true reads keys "1" and "2", otherwise "lord" and "rewards". The same flag is
  /// passed to the nested readers, so the whole tree uses one key style.
  /// </summary>
  public void Read (LitJson.JsonData _value, bool use_schema) {
    string lord_str;
    if(use_schema)
    {
        lord_str = "1";
    }
    else
    {
        lord_str = "lord";
    }
  
    // A fresh MsgLord replaces any existing one before it is filled. Reading into a reused object
    // therefore never merges with an old lord.
    if (_value[lord_str] != null) {
      __isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[lord_str], use_schema);
    }
    string rewards_str;
    if(use_schema)
    {
        rewards_str = "2";
    }
    else
    {
        rewards_str = "rewards";
    }
  
    if (_value[rewards_str] != null) {
      __isset.rewards = true;
      Rewards = new List<MsgReward>();
      LitJson.JsonData _list0 = (LitJson.JsonData)_value[rewards_str];
      for (int _i2 = 0; _i2 < _list0.Count; ++_i2)                
      {          
        MsgReward __elem1 = new MsgReward();
        __elem1.Read(_list0[_i2], use_schema);
        Rewards.Add(__elem1);
      }
    }
  }

  public void Read (TProtocol iprot) {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // Field 1 is accepted only as a nested struct. Any other wire type is skipped, which
          // leaves Lord as it was.
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Rewards = new List<MsgReward>();
              TList _list3 = iprot.ReadListBegin();
              for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
              {                
                MsgReward _elem5;
                _elem5 = new MsgReward();
                _elem5.Read(iprot);
                Rewards.Add(_elem5);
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
    TStruct struc = new TStruct("MsgFriendLppickResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The lord is written as a struct field whose body comes from MsgLord.Write, followed by the
    // field end.
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Rewards are written as a list of structs, with the count in the header so the reader knows
    // how many to read.
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgReward _iter6 in Rewards)
        {
          _iter6.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendLppickResponse(");
    __sb.Append("Lord: ");
    // Lord is printed through its own ToString, or "<null>" when absent. Rewards prints only the
    // list's type name, or nothing when null.
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(")");
    return __sb.ToString();
  }

}
