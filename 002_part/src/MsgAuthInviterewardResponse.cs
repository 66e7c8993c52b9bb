/*
 * Carries the invite-reward reply: lists of rewards, invited friends and gained rewards, plus
 * three counters, exchanged as LitJson trees or over a Thrift protocol. Setters and both Read
 * methods mark fields in __isset. Write emits only marked fields, skips null lists, writes them in
 * ID order, and ends with a Stop marker that the Thrift Read relies on to end its loop. IDs 1 to 6
 * double as JSON keys when use_schema is true, and they differ from MsgAuthInviteinfoResponse's
 * IDs even where field names match.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

[Serializable]
public class MsgAuthInviterewardResponse : TBase
{
  /// <summary>
  /// The lists hold different element types: rewards hold MsgEventReward, and gain_rewards hold
  /// MsgRewardGain. Each element serialises itself.
  /// </summary>
  private List<MsgEventReward> _rewards;
  private List<MsgSocialFriend> _invited_friends;
  private int _invited_count;
  private int _allowed_count;
  private List<MsgRewardGain> _gain_rewards;
  private int _invite_resets_in;

  /// <summary>
  /// All flags start false in a new instance. The ints read as 0 until set, so only these flags
  /// tell 0 apart from absent.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool rewards;
    public bool invited_friends;
    public bool invited_count;
    public bool allowed_count;
    public bool gain_rewards;
    public bool invite_resets_in;
  }

  public List<MsgEventReward> Rewards {
    get
    {
      return _rewards;
    }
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

  public int Invited_count {
    get
    {
      return _invited_count;
    }
    // Every setter has this shape: it raises the flag, then stores the value, with no check on the
    // number.
    set
    {
      __isset.invited_count = true;
      this._invited_count = value;
    }
  }

  public int Allowed_count {
    get
    {
      return _allowed_count;
    }
    set
    {
      __isset.allowed_count = true;
      this._allowed_count = value;
    }
  }

  public List<MsgRewardGain> Gain_rewards {
    get
    {
      return _gain_rewards;
    }
    set
    {
      __isset.gain_rewards = true;
      this._gain_rewards = value;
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

  /// <summary>
  /// Public, so callers may clear a flag to drop a field from Write while keeping its value.
  /// </summary>
  public Isset __isset;

  /// <summary>
  /// Keys switch between "1" to "6" and the field names depending on use_schema. The same
  /// use_schema value is passed into every nested element's Read.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) 
  {
    string key;
    if (use_schema) { key = "1"; }
    else { key = "rewards"; }
    // A key that yields null leaves the field and its flag as they were, so partial JSON updates
    // only the fields it contains.
    if (_value[key] != null)
    {
      __isset.rewards = true;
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
    else { key = "invited_count"; }
    if (_value[key] != null)
    {
      __isset.invited_count = true;
      // For example, {"invited_count": 2, "allowed_count": 5} without schema sets only those two
      // counters and their flags; the lists keep their earlier values.
      _invited_count = (int)_value[key];
    }
    if (use_schema) { key = "4"; }
    else { key = "allowed_count"; }
    if (_value[key] != null)
    {
      __isset.allowed_count = true;
      _allowed_count = (int)_value[key];
    }
    if (use_schema) { key = "5"; }
    else { key = "gain_rewards"; }
    if (_value[key] != null)
    {
      __isset.gain_rewards = true;
      // A new list is built each time, replacing any earlier one rather than appending to it.
      _gain_rewards = new List<MsgRewardGain>();
      JsonData _list = _value[key];
      for (int _i = 0; _i < _list.Count; ++_i)
      {
        MsgRewardGain _elem = new MsgRewardGain();
        _elem.Read(_list[_i], use_schema);
        _gain_rewards.Add(_elem);
      }
    }
    if (use_schema) { key = "6"; }
    else { key = "invite_resets_in"; }
    if (_value[key] != null)
    {
      __isset.invite_resets_in = true;
      _invite_resets_in = (int)_value[key];
    }
  }

  /// <summary>
  /// Reads until the Stop marker. Each case checks the wire type and skips a mismatch, so one
  /// wrongly typed field does not stop the rest from being read.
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
          if (field.Type == TType.List) {
            // Assigned through the property, so the flag is raised even if the list that follows
            // is empty.
            Rewards = new List<MsgEventReward>();
            {
              TList _list21 = iprot.ReadListBegin();
              for( int _i22 = 0; _i22 < _list21.Count; ++_i22)
              {
                MsgEventReward _elem23 = new MsgEventReward();
                _elem23 = new MsgEventReward();
                _elem23.Read(iprot);
                Rewards.Add(_elem23);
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
              TList _list24 = iprot.ReadListBegin();
              for( int _i25 = 0; _i25 < _list24.Count; ++_i25)
              {
                MsgSocialFriend _elem26 = new MsgSocialFriend();
                _elem26 = new MsgSocialFriend();
                _elem26.Read(iprot);
                Invited_friends.Add(_elem26);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Invited_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Allowed_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            Gain_rewards = new List<MsgRewardGain>();
            {
              TList _list27 = iprot.ReadListBegin();
              for( int _i28 = 0; _i28 < _list27.Count; ++_i28)
              {
                MsgRewardGain _elem29 = new MsgRewardGain();
                _elem29 = new MsgRewardGain();
                _elem29.Read(iprot);
                Gain_rewards.Add(_elem29);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Invite_resets_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs other than 1 to 6 are skipped whole.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Closes every field opened by ReadFieldBegin, including skipped ones.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes flagged fields in ID order. A single TField instance is reused, with its name, type and
  /// ID overwritten before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgAuthInviterewardResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgEventReward _iter30 in Rewards)
        {
          _iter30.Write(oprot);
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
        foreach (MsgSocialFriend _iter31 in Invited_friends)
        {
          _iter31.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Counters are written whenever they are flagged, even when the value is 0.
    if (__isset.invited_count) {
      field.Name = "invited_count";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Invited_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.allowed_count) {
      field.Name = "allowed_count";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Allowed_count);
      oprot.WriteFieldEnd();
    }
    // Gain_rewards needs both a value and the flag; a flagged null is left out.
    if (Gain_rewards != null && __isset.gain_rewards) {
      field.Name = "gain_rewards";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        // The header's count is taken before iterating, so the list must not change while it is
        // being written.
        oprot.WriteListBegin(new TList(TType.Struct, Gain_rewards.Count));
        foreach (MsgRewardGain _iter32 in Gain_rewards)
        {
          _iter32.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.invite_resets_in) {
      field.Name = "invite_resets_in";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Invite_resets_in);
      oprot.WriteFieldEnd();
    }
    // This Stop marker is what ends the field loop in Read on the receiving side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field regardless of its flag. Unset counters show 0, null lists append nothing,
  /// and non-null lists show the List type name instead of their items.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthInviterewardResponse(");
    __sb.Append("Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(",Invited_friends: ");
    __sb.Append(Invited_friends);
    __sb.Append(",Invited_count: ");
    __sb.Append(Invited_count);
    __sb.Append(",Allowed_count: ");
    __sb.Append(Allowed_count);
    __sb.Append(",Gain_rewards: ");
    __sb.Append(Gain_rewards);
    __sb.Append(",Invite_resets_in: ");
    __sb.Append(Invite_resets_in);
    __sb.Append(")");
    return __sb.ToString();
  }

}
