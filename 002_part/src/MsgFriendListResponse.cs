/*
 * Carries a friend-list reply with exchange and delete counters plus friend and applicant lists,
 * and converts it to and from a Thrift protocol stream or a LitJson tree. Property setters raise
 * __isset flags, both readers assign only fields present in the input, and Write emits only
 * flagged fields. Field IDs 1 to 4 are shared by the binary reader, the writer and the numeric
 * JSON keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// The layout is the same as the first four fields of MsgFriendList2Response, with the same IDs and
/// types.
/// </summary>
[Serializable]
public class MsgFriendListResponse : TBase {
  private int _exchange_count;
  private int _delete_count;
  private List<MsgFriend> _friends;
  private List<MsgLegionMember> _applicants;

  /// <summary>
  /// All flags start false and become true on any property assignment. Nothing in this class resets
  /// them.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool exchange_count;
    public bool delete_count;
    public bool friends;
    public bool applicants;
  }

  public MsgFriendListResponse() {
  }

  /// <summary>
  /// Setting 0 still marks the field present, so Write will emit it.
  /// </summary>
  public int Exchange_count {
    get {
      return _exchange_count;
    }
    set {
      __isset.exchange_count = true;
      this._exchange_count = value;
    }
  }

  public int Delete_count {
    get {
      return _delete_count;
    }
    set {
      __isset.delete_count = true;
      this._delete_count = value;
    }
  }

  /// <summary>
  /// A null list still sets the flag, but Write skips a null list.
  /// </summary>
  public List<MsgFriend> Friends {
    get {
      return _friends;
    }
    set {
      __isset.friends = true;
      this._friends = value;
    }
  }

  public List<MsgLegionMember> Applicants {
    get {
      return _applicants;
    }
    set {
      __isset.applicants = true;
      this._applicants = value;
    }
  }

  /// <summary>
  /// Callers may clear a flag to keep a field out of Write.
  /// </summary>
  public Isset __isset;

  /// <summary>
  /// use_schema true looks up keys "1" to "4", and false looks up the field names. Keys that yield
  /// null leave the earlier value and flag in place, so reading into a reused object can mix old
  /// and new data.
  /// </summary>
  public void Read (LitJson.JsonData _value, bool use_schema) {
    string exchange_count_str;
    if(use_schema)
    {
        exchange_count_str = "1";
    }
    else
    {
        exchange_count_str = "exchange_count";
    }
  
    if (_value[exchange_count_str] != null) {
      __isset.exchange_count = true;
      Exchange_count = (int)_value[exchange_count_str];
    }
    string delete_count_str;
    if(use_schema)
    {
        delete_count_str = "2";
    }
    else
    {
        delete_count_str = "delete_count";
    }
  
    if (_value[delete_count_str] != null) {
      __isset.delete_count = true;
      Delete_count = (int)_value[delete_count_str];
    }
    string friends_str;
    if(use_schema)
    {
        friends_str = "3";
    }
    else
    {
        friends_str = "friends";
    }
  
    // A present array builds a fresh Friends list, replacing the old one. Each element is parsed
    // by MsgFriend with the same key mode.
    if (_value[friends_str] != null) {
      __isset.friends = true;
      Friends = new List<MsgFriend>();
      LitJson.JsonData _list0 = (LitJson.JsonData)_value[friends_str];
      for (int _i2 = 0; _i2 < _list0.Count; ++_i2)                
      {          
        MsgFriend __elem1 = new MsgFriend();
        __elem1.Read(_list0[_i2], use_schema);
        Friends.Add(__elem1);
      }
    }
    string applicants_str;
    if(use_schema)
    {
        applicants_str = "4";
    }
    else
    {
        applicants_str = "applicants";
    }
  
    // Applicants are MsgLegionMember entries read with the same use_schema, so their nested keys
    // follow this call's naming mode.
    if (_value[applicants_str] != null) {
      __isset.applicants = true;
      Applicants = new List<MsgLegionMember>();
      LitJson.JsonData _list1 = (LitJson.JsonData)_value[applicants_str];
      for (int _i5 = 0; _i5 < _list1.Count; ++_i5)                
      {          
        MsgLegionMember __elem3 = new MsgLegionMember();
        __elem3.Read(_list1[_i5], use_schema);
        Applicants.Add(__elem3);
      }
    }
  }

  /// <summary>
  /// Loops over binary field headers until Stop. IDs 1 to 4 are read only when the wire type
  /// matches; otherwise, and for any other ID, the field is skipped.
  /// </summary>
  public void Read (TProtocol iprot) {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // The Stop marker written by WriteFieldStop is the only way out of this loop.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Exchange_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Delete_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Friends = new List<MsgFriend>();
              // The header count decides how many MsgFriend structs follow. An empty list yields
              // an empty, non-null Friends.
              TList _list6 = iprot.ReadListBegin();
              for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
              {                
                MsgFriend _elem8;
                _elem8 = new MsgFriend();
                _elem8.Read(iprot);
                Friends.Add(_elem8);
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
              Applicants = new List<MsgLegionMember>();
              TList _list9 = iprot.ReadListBegin();
              for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
              {                
                MsgLegionMember _elem11;
                _elem11 = new MsgLegionMember();
                _elem11.Read(iprot);
                Applicants.Add(_elem11);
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
      // Runs for every field, including skipped ones.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits flagged fields in ID order, and a list field also requires a non-null list. One TField
  /// object is refilled for each field.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendListResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.exchange_count) {
      field.Name = "exchange_count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exchange_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.delete_count) {
      field.Name = "delete_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Delete_count);
      oprot.WriteFieldEnd();
    }
    // Both conditions are required: a flag set by assigning null must not reach Friends.Count.
    if (Friends != null && __isset.friends) {
      field.Name = "friends";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Friends.Count));
        foreach (MsgFriend _iter12 in Friends)
        {
          _iter12.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Applicants != null && __isset.applicants) {
      field.Name = "applicants";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Applicants.Count));
        foreach (MsgLegionMember _iter13 in Applicants)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Terminates the field sequence for the reader.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints counters even when unset (as 0). Lists print their type name, and a null list prints
  /// nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendListResponse(");
    __sb.Append("Exchange_count: ");
    __sb.Append(Exchange_count);
    __sb.Append(",Delete_count: ");
    __sb.Append(Delete_count);
    __sb.Append(",Friends: ");
    __sb.Append(Friends);
    __sb.Append(",Applicants: ");
    __sb.Append(Applicants);
    __sb.Append(")");
    return __sb.ToString();
  }

}
