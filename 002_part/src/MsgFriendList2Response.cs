/*
 * Holds a friend-list reply made of two integer counters and four lists: friends, applicants,
 * social friends and recommended friends. It converts that reply to and from either a Thrift
 * protocol stream or a LitJson tree. Every property setter raises the matching flag in __isset.
 * Write emits only fields whose flag is set, and both Read methods assign properties, and so raise
 * flags, only for fields found in the input. Field IDs 1 to 6 link the binary reader, the writer
 * and the numeric JSON keys, so an ID must change in all three places together. The first four
 * fields match MsgFriendListResponse in ID, name and type.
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
/// The nested Isset struct carries its own [Serializable] attribute, so the presence flags travel
/// with the values under .NET serialization.
/// </summary>
[Serializable]
public class MsgFriendList2Response : TBase {
  /// <summary>
  /// Backing fields start at 0 or null. A zero counter looks the same as an unset one except
  /// through __isset.
  /// </summary>
  private int _exchange_count;
  private int _delete_count;
  private List<MsgFriend> _friends;
  private List<MsgLegionMember> _applicants;
  private List<MsgSocialFriend> _social_friends;
  private List<MsgLegionMember> _recommend_friends;

  /// <summary>
  /// Holds one flag per field, all false after construction. A flag becomes true on any property
  /// assignment, even to 0 or null, and this class never clears it.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool exchange_count;
    public bool delete_count;
    public bool friends;
    public bool applicants;
    public bool social_friends;
    public bool recommend_friends;
  }

  public MsgFriendList2Response() {
  }

  /// <summary>
  /// The setter marks the field present, so assigning 0 still makes Write emit field ID 1.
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
  /// Assigning null still sets the flag, but Write also checks for null and then leaves field 3
  /// out.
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

  public List<MsgSocialFriend> Social_friends {
    get {
      return _social_friends;
    }
    set {
      __isset.social_friends = true;
      this._social_friends = value;
    }
  }

  public List<MsgLegionMember> Recommend_friends {
    get {
      return _recommend_friends;
    }
    set {
      __isset.recommend_friends = true;
      this._recommend_friends = value;
    }
  }

  /// <summary>
  /// This field is public and mutable. A caller can clear a flag to keep a field out of Write
  /// without touching its stored value.
  /// </summary>
  public Isset __isset;

  /// <summary>
  /// Reads from a LitJson object. When use_schema is true, keys are the field IDs as strings ("1"
  /// to "6"); otherwise they are the field names. For example, with use_schema true,
  /// {"1":5,"3":[a,b]} gives Exchange_count 5 and a two-element Friends list, and leaves
  /// Delete_count and its flag untouched. Any field whose key yields null keeps its earlier value
  /// and flag.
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
      // This repeats what the property setter on the next line already does, since that setter
      // also raises the flag.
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
  
    // A present array replaces any existing Friends list instead of appending to it. Each element
    // goes through MsgFriend's own JSON reader with the same use_schema, so nested keys follow the
    // same naming mode.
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
  
    // Applicants and Recommend_friends both hold MsgLegionMember entries, but they are read from
    // different keys ("4"/"6" or their names), so the two lists never merge.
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
    string social_friends_str;
    if(use_schema)
    {
        social_friends_str = "5";
    }
    else
    {
        social_friends_str = "social_friends";
    }
  
    if (_value[social_friends_str] != null) {
      __isset.social_friends = true;
      Social_friends = new List<MsgSocialFriend>();
      LitJson.JsonData _list2 = (LitJson.JsonData)_value[social_friends_str];
      for (int _i8 = 0; _i8 < _list2.Count; ++_i8)                
      {          
        MsgSocialFriend __elem4 = new MsgSocialFriend();
        __elem4.Read(_list2[_i8], use_schema);
        Social_friends.Add(__elem4);
      }
    }
    string recommend_friends_str;
    if(use_schema)
    {
        recommend_friends_str = "6";
    }
    else
    {
        recommend_friends_str = "recommend_friends";
    }
  
    if (_value[recommend_friends_str] != null) {
      __isset.recommend_friends = true;
      Recommend_friends = new List<MsgLegionMember>();
      LitJson.JsonData _list3 = (LitJson.JsonData)_value[recommend_friends_str];
      for (int _i11 = 0; _i11 < _list3.Count; ++_i11)                
      {          
        MsgLegionMember __elem5 = new MsgLegionMember();
        __elem5.Read(_list3[_i11], use_schema);
        Recommend_friends.Add(__elem5);
      }
    }
  }

  /// <summary>
  /// Reads a binary Thrift struct by looping over field headers until a Stop marker and dispatching
  /// on field ID. A field with the wrong wire type (for example ID 1 arriving as a string) or an
  /// unknown ID is skipped rather than read. A repeated ID overwrites: a second list under ID 3
  /// replaces the first one entirely.
  /// </summary>
  public void Read (TProtocol iprot) {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // Stop is the marker Write produces with WriteFieldStop. It is the only exit from this loop.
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
              // The list header gives the element count, and exactly that many MsgFriend structs
              // are read before ReadListEnd.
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
        case 5:
          if (field.Type == TType.List) {
            {
              Social_friends = new List<MsgSocialFriend>();
              TList _list12 = iprot.ReadListBegin();
              for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
              {                
                MsgSocialFriend _elem14;
                _elem14 = new MsgSocialFriend();
                _elem14.Read(iprot);
                Social_friends.Add(_elem14);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              Recommend_friends = new List<MsgLegionMember>();
              TList _list15 = iprot.ReadListBegin();
              for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
              {                
                MsgLegionMember _elem17;
                _elem17 = new MsgLegionMember();
                _elem17.Read(iprot);
                Recommend_friends.Add(_elem17);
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
      // Runs after every field, handled or skipped, pairing each ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields in ID order 1 to 6, including only those whose flag is set. List fields also
  /// require a non-null list. A single TField instance is reused, and its name, type and ID are
  /// reassigned before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendList2Response");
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
    if (Friends != null && __isset.friends) {
      field.Name = "friends";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The element type Struct and the current count form the list header that the binary Read
        // uses to know how many elements follow.
        oprot.WriteListBegin(new TList(TType.Struct, Friends.Count));
        foreach (MsgFriend _iter18 in Friends)
        {
          _iter18.Write(oprot);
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
        foreach (MsgLegionMember _iter19 in Applicants)
        {
          _iter19.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Social_friends != null && __isset.social_friends) {
      field.Name = "social_friends";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Social_friends.Count));
        foreach (MsgSocialFriend _iter20 in Social_friends)
        {
          _iter20.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Recommend_friends != null && __isset.recommend_friends) {
      field.Name = "recommend_friends";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Recommend_friends.Count));
        foreach (MsgLegionMember _iter21 in Recommend_friends)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Ends the field sequence so the reader's loop can stop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Ignores __isset, so unset counters print as 0. Lists go through StringBuilder.Append(object):
  /// a List prints its type name rather than its elements, and a null list adds nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendList2Response(");
    __sb.Append("Exchange_count: ");
    __sb.Append(Exchange_count);
    __sb.Append(",Delete_count: ");
    __sb.Append(Delete_count);
    __sb.Append(",Friends: ");
    __sb.Append(Friends);
    __sb.Append(",Applicants: ");
    __sb.Append(Applicants);
    __sb.Append(",Social_friends: ");
    __sb.Append(Social_friends);
    __sb.Append(",Recommend_friends: ");
    __sb.Append(Recommend_friends);
    __sb.Append(")");
    return __sb.ToString();
  }

}
