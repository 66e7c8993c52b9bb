/*
 * Holds the invite-info reply as six optional fields (two reward lists, a friend list and three
 * integers) and converts it to and from two formats: LitJson trees and Thrift protocols. JSON
 * trees are keyed either by field name or by numeric field ID. Every setter and both Read methods
 * raise the matching flag in __isset, and Write checks those flags, so a field is emitted only
 * once it has been assigned or read. Neither Read clears earlier state, so reading into a reused
 * instance keeps any field the new input lacks. Nested list elements are handed to their own Read
 * and Write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

[Serializable]
public class MsgAuthInviteinfoResponse : TBase
{
  /// <summary>
  /// The JSON Read writes these backing fields directly, while the Thrift Read goes through the
  /// properties. An int field defaults to 0, which only __isset can tell apart from an unset value.
  /// </summary>
  private List<MsgEventReward> _rewards;
  private List<MsgSocialFriend> _invited_friends;
  private int _invite_resets_in;
  private int _invited_count;
  private List<MsgEventReward> _accept_rewards;
  private int _accepted_count;

  /// <summary>
  /// Holds one flag per field. As a struct, all its flags start false, and copying __isset copies
  /// the flags rather than giving a live view.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool rewards;
    public bool invited_friends;
    public bool invite_resets_in;
    public bool invited_count;
    public bool accept_rewards;
    public bool accepted_count;
  }

  public List<MsgEventReward> Rewards {
    get
    {
      return _rewards;
    }
    // Any assignment, including null, marks the field present. Write still omits a null list, so
    // setting it to null and never setting it produce the same output. The other setters follow
    // the same pattern.
    set
    {
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  public List<MsgSocialFriend> Invited_friends {
    get
    {
      return _invited_friends;
    }
    set
    {
      __isset.invited_friends = true;
      this._invited_friends = value;
    }
  }

  public int Invite_resets_in {
    get
    {
      return _invite_resets_in;
    }
    set
    {
      __isset.invite_resets_in = true;
      this._invite_resets_in = value;
    }
  }

  public int Invited_count {
    get
    {
      return _invited_count;
    }
    set
    {
      __isset.invited_count = true;
      this._invited_count = value;
    }
  }

  public List<MsgEventReward> Accept_rewards {
    get
    {
      return _accept_rewards;
    }
    set
    {
      __isset.accept_rewards = true;
      this._accept_rewards = value;
    }
  }

  public int Accepted_count {
    get
    {
      return _accepted_count;
    }
    set
    {
      __isset.accepted_count = true;
      this._accepted_count = value;
    }
  }

  /// <summary>
  /// Public and mutable, so callers can clear a flag to keep a field out of Write without touching
  /// its value.
  /// </summary>
  public Isset __isset;

  /// <summary>
  /// Fills fields from a LitJson tree. With use_schema true it looks up keys "1" to "6", which
  /// equal the Thrift field IDs used in Write; otherwise it looks up the snake-case field names.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) 
  {
    string key;
    if (use_schema) { key = "1"; }
    else { key = "rewards"; }
    // Only a non-null value at the key sets the flag and replaces the field; otherwise the
    // previous value and flag are kept.
    if (_value[key] != null)
    {
      __isset.rewards = true;
      // A new list replaces any old one, so elements are never appended to an earlier read. Each
      // element is built and filled by its own Read with the same use_schema, so nested objects
      // must use the same key style.
      _rewards = new List<MsgEventReward>();
      JsonData _list = _value[key];
      for (int _i = 0; _i < _list.Count; ++_i)
      {
        MsgEventReward _elem = new MsgEventReward();
        _elem.Read(_list[_i], use_schema);
        _rewards.Add(_elem);
      }
    }
    if (use_schema) { key = "2"; }
    else { key = "invited_friends"; }
    if (_value[key] != null)
    {
      __isset.invited_friends = true;
      _invited_friends = new List<MsgSocialFriend>();
      JsonData _list = _value[key];
      for (int _i = 0; _i < _list.Count; ++_i)
      {
        MsgSocialFriend _elem = new MsgSocialFriend();
        _elem.Read(_list[_i], use_schema);
        _invited_friends.Add(_elem);
      }
    }
    if (use_schema) { key = "3"; }
    else { key = "invite_resets_in"; }
    if (_value[key] != null)
    {
      __isset.invite_resets_in = true;
      // Uses LitJson's explicit int conversion. For example, {"3": 3600} with use_schema true
      // gives Invite_resets_in 3600 and sets its flag.
      _invite_resets_in = (int)_value[key];
    }
    if (use_schema) { key = "4"; }
    else { key = "invited_count"; }
    if (_value[key] != null)
    {
      __isset.invited_count = true;
      _invited_count = (int)_value[key];
    }
    if (use_schema) { key = "5"; }
    else { key = "accept_rewards"; }
    if (_value[key] != null)
    {
      __isset.accept_rewards = true;
      _accept_rewards = new List<MsgEventReward>();
      JsonData _list = _value[key];
      for (int _i = 0; _i < _list.Count; ++_i)
      {
        MsgEventReward _elem = new MsgEventReward();
        _elem.Read(_list[_i], use_schema);
        _accept_rewards.Add(_elem);
      }
    }
    if (use_schema) { key = "6"; }
    else { key = "accepted_count"; }
    if (_value[key] != null)
    {
      __isset.accepted_count = true;
      _accepted_count = (int)_value[key];
    }
  }

  /// <summary>
  /// Reads fields in any order until the Stop marker that Write emits. A repeated ID simply
  /// overwrites the earlier value.
  /// </summary>
  public void Read (TProtocol iprot)
  {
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
          // A field whose wire type is not the expected one is skipped rather than read, which
          // keeps the stream aligned for the next field.
          if (field.Type == TType.List) {
            // Assigning through the property raises the flag before any elements are read, so an
            // empty wire list still leaves a flagged, empty list.
            Rewards = new List<MsgEventReward>();
            {
              TList _list1 = iprot.ReadListBegin();
              for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
              {
                MsgEventReward _elem3 = new MsgEventReward();
                _elem3 = new MsgEventReward();
                _elem3.Read(iprot);
                Rewards.Add(_elem3);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            Invited_friends = new List<MsgSocialFriend>();
            {
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgSocialFriend _elem6 = new MsgSocialFriend();
                _elem6 = new MsgSocialFriend();
                _elem6.Read(iprot);
                Invited_friends.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Invite_resets_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Invited_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            Accept_rewards = new List<MsgEventReward>();
            {
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgEventReward _elem9 = new MsgEventReward();
                _elem9 = new MsgEventReward();
                _elem9.Read(iprot);
                Accept_rewards.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Accepted_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 6 are skipped whole so the loop can move on to the next field.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Every non-Stop field needs this call to match its ReadFieldBegin, including fields that
      // were skipped.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits fields in ID order 1 to 6, each only when flagged, then the Stop marker that ends the
  /// reader's loop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgAuthInviteinfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A list field needs both a non-null value and the flag. For example, Rewards set to null is
    // flagged but skipped here.
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header records element type Struct and the count at this moment, so the
        // collection must not change while it is being written.
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgEventReward _iter10 in Rewards)
        {
          _iter10.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Invited_friends != null && __isset.invited_friends) {
      field.Name = "invited_friends";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Invited_friends.Count));
        foreach (MsgSocialFriend _iter11 in Invited_friends)
        {
          _iter11.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // An int field is written whenever it is flagged, even when its value is 0.
    if (__isset.invite_resets_in) {
      field.Name = "invite_resets_in";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Invite_resets_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.invited_count) {
      field.Name = "invited_count";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Invited_count);
      oprot.WriteFieldEnd();
    }
    if (Accept_rewards != null && __isset.accept_rewards) {
      field.Name = "accept_rewards";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Accept_rewards.Count));
        foreach (MsgEventReward _iter12 in Accept_rewards)
        {
          _iter12.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.accepted_count) {
      field.Name = "accepted_count";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Accepted_count);
      oprot.WriteFieldEnd();
    }
    // Without this marker the reader's loop would not detect the end of the struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whether flagged or not, so unset ints show 0 and null lists append nothing.
  /// Lists are appended through their ToString, which for List&lt;T&gt; gives the type name rather
  /// than the elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthInviteinfoResponse(");
    __sb.Append("Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(",Invited_friends: ");
    __sb.Append(Invited_friends);
    __sb.Append(",Invite_resets_in: ");
    __sb.Append(Invite_resets_in);
    __sb.Append(",Invited_count: ");
    __sb.Append(Invited_count);
    __sb.Append(",Accept_rewards: ");
    __sb.Append(Accept_rewards);
    __sb.Append(",Accepted_count: ");
    __sb.Append(Accepted_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
