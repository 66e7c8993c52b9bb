/*
 * Defines four Thrift message types: a friend search request and its response, a friend settings
 * record, and an unfollow request. Each class keeps private backing fields and a public Isset
 * struct whose flags are raised by every property setter and by both Read methods. Write emits
 * only flagged fields, and reference-typed fields must also be non-null, so an unset field is left
 * out rather than sent as a default. Objects can be filled from LitJson data, keyed either by
 * numeric field IDs as strings or by snake_case names, or from a Thrift TProtocol stream. Nested
 * MsgLegionMember and MsgReward values are read and written by calling their own Read and Write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;

using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Request message with one optional string, user_id, sent as Thrift field ID 1.
/// </summary>
[Serializable]
public class MsgFriendSearchRequest : TBase
{
  /// <summary>
  /// Stays null until the property is set or one of the Read methods finds the field.
  /// </summary>
  private string _user_id;

  /// <summary>
  /// Presence flags that Write consults; clearing a flag here suppresses that field on output even
  /// if a value is still stored.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool user_id;
  }

  public MsgFriendSearchRequest() {
  }

  public string User_id
  {
    get
    {
      return _user_id;
    }
    set
    {
      // The flag is raised even when value is null; Write still skips a null string because it
      // also checks for non-null.
      __isset.user_id = true;
      this._user_id = value;
    }
  }


  /// <summary>
  /// Picks the JSON key by mode: "1" when use_schema is true, "user_id" otherwise. A missing or
  /// null entry leaves both the stored value and its flag as they were, so calling Read on a
  /// populated object only overwrites the keys that are present.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string key1 = null;
    if(use_schema)key1 = "1";
    else key1 = "user_id";
    if(_v_a_l_u_e[key1] != null)
    {
      __isset.user_id = true; 
      // The explicit cast expects the JSON value to hold a string.
      _user_id = (string)_v_a_l_u_e[key1];}
  }

  /// <summary>
  /// Reads a Thrift struct by looping over field headers until the Stop marker. Fields are matched
  /// by ID, not position, so they may arrive in any order. A field with an unexpected type or an
  /// unknown ID is skipped, so the stream stays aligned for the next header.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // The Stop marker written by Write ends the loop; without it the reader would keep consuming
      // headers.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // Only accepts the wire type this field is declared with; any other type is consumed and
          // discarded.
          if (field.Type == TType.String) {
            // Assigned through the property so the presence flag is raised as well.
            User_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Each field, whether read or skipped, is closed before the next header is read.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the struct header, the single field only if it is flagged and non-null, then the Stop
  /// marker and struct end that the reader's loop relies on.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendSearchRequest");
    oprot.WriteStructBegin(struc);
    // One TField instance is filled in and reused for each field header.
    TField field = new TField();
    if (User_id != null && __isset.user_id) {
      field.Name = "user_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(User_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Produces text such as "MsgFriendSearchRequest(User_id: abc)"; a null User_id appends nothing
  /// after the label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendSearchRequest(");
    __sb.Append("User_id: ");
    __sb.Append(User_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Response message holding a list of MsgLegionMember entries under Thrift field ID 1.
/// </summary>
[Serializable]
public class MsgFriendSearchResponse : TBase
{
  /// <summary>
  /// Null until set or read; an empty list and a null list are treated differently by Write.
  /// </summary>
  private List<MsgLegionMember> _members;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool members;
  }

  public MsgFriendSearchResponse() {
  }

  public List<MsgLegionMember> Members
  {
    get
    {
      return _members;
    }
    set
    {
      __isset.members = true;
      this._members = value;
    }
  }


  /// <summary>
  /// Uses key "1" or "members" depending on use_schema. When present, a fresh list replaces any
  /// earlier one, and each array element is passed to MsgLegionMember.Read with the same
  /// use_schema, so nested keys follow the same naming mode. For example, an array of three objects
  /// yields a three-element list in the same order; an empty array yields an empty list with the
  /// flag set.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string key1 = null;
    if(use_schema)key1 = "1";
    else key1 = "members";
    if(_v_a_l_u_e[key1] != null)
    { 
      __isset.members = true;
      _members = new List<MsgLegionMember>();
      JsonData map2 = _v_a_l_u_e[key1];
      // Walks the JSON array by index using its Count.
      for(int i = 0;i < map2.Count;i++)
      {
          MsgLegionMember _elem2;
          _elem2 = new MsgLegionMember();
          _elem2.Read(map2[i], use_schema);
          _members.Add(_elem2);
      }
    }
  }

  /// <summary>
  /// Same field loop as the other readers; field 1 must arrive with type List to be read, otherwise
  /// it is skipped.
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
          if (field.Type == TType.List) {
            {
              // The new list is assigned through the property before any element is read, so the
              // flag is set even when the list header reports zero elements.
              Members = new List<MsgLegionMember>();
              // The list header supplies the element count, and the loop reads exactly that many
              // nested structs.
              TList _list19 = iprot.ReadListBegin();
              for( int _i20 = 0; _i20 < _list19.Count; ++_i20)
              {
                MsgLegionMember _elem21;
                _elem21 = new MsgLegionMember();
                _elem21 = new MsgLegionMember();
                // Each element reads its own struct from the same protocol, which advances the
                // stream past it.
                _elem21.Read(iprot);
                Members.Add(_elem21);
              }
              // Closes the list before the field end is read.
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

  /// <summary>
  /// Writes field 1 only when Members is non-null and flagged. An empty list is still written, as a
  /// zero-count list, while a null list leaves the field out.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendSearchResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Members != null && __isset.members) {
      field.Name = "members";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares Struct elements and the current count, which must match the
        // number of elements written after it.
        oprot.WriteListBegin(new TList(TType.Struct, Members.Count));
        foreach (MsgLegionMember _iter22 in Members)
        {
          // Each member serializes itself as a nested struct.
          _iter22.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Members goes through StringBuilder.Append(object), which prints the list's type name rather
  /// than its elements; a null list prints nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendSearchResponse(");
    __sb.Append("Members: ");
    __sb.Append(Members);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/**
 * Message Class of friend
 * 
 */
[Serializable]
public class MsgFriendSetting : TBase, ICloneable
{
  /// <summary>
  /// Sixteen optional settings, carried as Thrift field IDs 1 to 16 in declaration order. Int
  /// fields hold 0 when unset, so only the matching __isset flag tells an unset value from a real
  /// 0.
  /// </summary>
  private int _legionz_point_pick;
  /// <summary>
  /// The only list field (ID 2); its elements are MsgReward structs.
  /// </summary>
  private List<MsgReward> _legionz_point_rewards;
  private int _legionz_point_max;
  private int _friend_max;
  private int _friend_request_max;
  private int _friend_exchange_max;
  private int _legionz_point_random_ship;
  /// <summary>
  /// One of five single MsgReward fields, with IDs 8, 9, 10, 11 and 14.
  /// </summary>
  private MsgReward _give_reward;
  private MsgReward _take_reward;
  private MsgReward _social_give_reward;
  private MsgReward _social_take_reward;
  private int _social_invitable_page_size;
  private int _social_registered_page_size;
  private MsgReward _social_invite_reward;
  private int _social_group_invitable_page_size;
  private int _social_group_invitable_limit;

  /// <summary>
  /// Presence flags; Write emits an int field whenever its flag is true, whatever its value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legionz_point_pick;
    public bool legionz_point_rewards;
    public bool legionz_point_max;
    public bool friend_max;
    public bool friend_request_max;
    public bool friend_exchange_max;
    public bool legionz_point_random_ship;
    public bool give_reward;
    public bool take_reward;
    public bool social_give_reward;
    public bool social_take_reward;
    public bool social_invitable_page_size;
    public bool social_registered_page_size;
    public bool social_invite_reward;
    public bool social_group_invitable_page_size;
    public bool social_group_invitable_limit;
  }

  public MsgFriendSetting() {
  }

  /// <summary>
  /// Setting any int property marks it present, so Friend_max = 0 makes Write emit an explicit 0.
  /// </summary>
  public int Legionz_point_pick
  {
    get
    {
      return _legionz_point_pick;
    }
    set
    {
      __isset.legionz_point_pick = true;
      this._legionz_point_pick = value;
    }
  }

  /// <summary>
  /// The setter stores the caller's list reference itself, so later changes to that list are what
  /// Write will serialize.
  /// </summary>
  public List<MsgReward> Legionz_point_rewards
  {
    get
    {
      return _legionz_point_rewards;
    }
    set
    {
      __isset.legionz_point_rewards = true;
      this._legionz_point_rewards = value;
    }
  }

  public int Legionz_point_max
  {
    get
    {
      return _legionz_point_max;
    }
    set
    {
      __isset.legionz_point_max = true;
      this._legionz_point_max = value;
    }
  }

  public int Friend_max
  {
    get
    {
      return _friend_max;
    }
    set
    {
      __isset.friend_max = true;
      this._friend_max = value;
    }
  }

  public int Friend_request_max
  {
    get
    {
      return _friend_request_max;
    }
    set
    {
      __isset.friend_request_max = true;
      this._friend_request_max = value;
    }
  }

  public int Friend_exchange_max
  {
    get
    {
      return _friend_exchange_max;
    }
    set
    {
      __isset.friend_exchange_max = true;
      this._friend_exchange_max = value;
    }
  }

  public int Legionz_point_random_ship
  {
    get
    {
      return _legionz_point_random_ship;
    }
    set
    {
      __isset.legionz_point_random_ship = true;
      this._legionz_point_random_ship = value;
    }
  }

  public MsgReward Give_reward
  {
    get
    {
      return _give_reward;
    }
    set
    {
      __isset.give_reward = true;
      this._give_reward = value;
    }
  }

  public MsgReward Take_reward
  {
    get
    {
      return _take_reward;
    }
    set
    {
      __isset.take_reward = true;
      this._take_reward = value;
    }
  }

  public MsgReward Social_give_reward
  {
    get
    {
      return _social_give_reward;
    }
    set
    {
      __isset.social_give_reward = true;
      this._social_give_reward = value;
    }
  }

  public MsgReward Social_take_reward
  {
    get
    {
      return _social_take_reward;
    }
    set
    {
      __isset.social_take_reward = true;
      this._social_take_reward = value;
    }
  }

  public int Social_invitable_page_size
  {
    get
    {
      return _social_invitable_page_size;
    }
    set
    {
      __isset.social_invitable_page_size = true;
      this._social_invitable_page_size = value;
    }
  }

  public int Social_registered_page_size
  {
    get
    {
      return _social_registered_page_size;
    }
    set
    {
      __isset.social_registered_page_size = true;
      this._social_registered_page_size = value;
    }
  }

  public MsgReward Social_invite_reward
  {
    get
    {
      return _social_invite_reward;
    }
    set
    {
      __isset.social_invite_reward = true;
      this._social_invite_reward = value;
    }
  }

  public int Social_group_invitable_page_size
  {
    get
    {
      return _social_group_invitable_page_size;
    }
    set
    {
      __isset.social_group_invitable_page_size = true;
      this._social_group_invitable_page_size = value;
    }
  }

  public int Social_group_invitable_limit
  {
    get
    {
      return _social_group_invitable_limit;
    }
    set
    {
      __isset.social_group_invitable_limit = true;
      this._social_group_invitable_limit = value;
    }
  }


  /// <summary>
  /// Runs sixteen independent lookups in ID order, each keyed by the numeric ID as a string when
  /// use_schema is true, or by the field name otherwise. Each present key overwrites its field and
  /// raises its flag; absent keys leave earlier values alone. For example, with use_schema true,
  /// {"4":50} sets only _friend_max to 50 and __isset.friend_max.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string key1 = null;
    if(use_schema)key1 = "1";
    else key1 = "legionz_point_pick";
    if(_v_a_l_u_e[key1] != null)
    {
      __isset.legionz_point_pick = true;
      // The explicit int cast expects the JSON value to hold an integer.
      _legionz_point_pick = (int)_v_a_l_u_e[key1];
    }

    string key2 = null;
    if(use_schema)key2 = "2";
    else key2 = "legionz_point_rewards";
    if(_v_a_l_u_e[key2] != null)
    {
      __isset.legionz_point_rewards = true; 
      // A new list replaces any earlier one, and every JSON element becomes a MsgReward read with
      // the same use_schema.
      _legionz_point_rewards = new List<MsgReward>();
      JsonData map2 = _v_a_l_u_e[key2];
      for(int i = 0;i < map2.Count;i++)
      {
          MsgReward _elem2;
          _elem2 = new MsgReward();
          _elem2.Read(map2[i], use_schema);
          _legionz_point_rewards.Add(_elem2);
      }
    }

    string key3 = null;
    if(use_schema)key3 = "3";
    else key3 = "legionz_point_max";
    if(_v_a_l_u_e[key3] != null)
    {
      __isset.legionz_point_max = true;
      _legionz_point_max = (int)_v_a_l_u_e[key3];
    }
    
    string key4 = null;
    if(use_schema)key4 = "4";
    else key4 = "friend_max";
    if(_v_a_l_u_e[key4] != null)
    {
      __isset.friend_max = true;
      _friend_max = (int)_v_a_l_u_e[key4];
    }
    
    string key5 = null;
    if(use_schema)key5 = "5";
    else key5 = "friend_request_max";
    if(_v_a_l_u_e[key5] != null)
    {
      __isset.friend_request_max = true;
      _friend_request_max = (int)_v_a_l_u_e[key5];
    }
    
    string key6 = null;
    if(use_schema)key6 = "6";
    else key6 = "friend_exchange_max";
    if(_v_a_l_u_e[key6] != null)
    {
      __isset.friend_exchange_max = true;
      _friend_exchange_max = (int)_v_a_l_u_e[key6];
    }
    
    string key7 = null;
    if(use_schema)key7 = "7";
    else key7 = "legionz_point_random_ship";
    if(_v_a_l_u_e[key7] != null)
    {
      __isset.legionz_point_random_ship = true;
      _legionz_point_random_ship = (int)_v_a_l_u_e[key7];
    }
    
    string key8 = null;
    if(use_schema)key8 = "8";
    else key8 = "give_reward";
    if(_v_a_l_u_e[key8] != null)
    { 
      __isset.give_reward = true;
      // A fresh MsgReward is allocated on each read instead of updating the existing object, so
      // references held elsewhere keep the old value.
      _give_reward = new MsgReward();
      _give_reward.Read(_v_a_l_u_e[key8], use_schema);}
    
    string key9 = null;
    if(use_schema)key9 = "9";
    else key9 = "take_reward";
    if(_v_a_l_u_e[key9] != null)
    { 
      __isset.take_reward = true;
      _take_reward = new MsgReward();
      _take_reward.Read(_v_a_l_u_e[key9], use_schema);}
    
    string key10 = null;
    if(use_schema)key10 = "10";
    else key10 = "social_give_reward";
    if(_v_a_l_u_e[key10] != null)
    { 
      __isset.social_give_reward = true;
      _social_give_reward = new MsgReward();
      _social_give_reward.Read(_v_a_l_u_e[key10], use_schema);}
    
    string key11 = null;
    if(use_schema)key11 = "11";
    else key11 = "social_take_reward";
    if(_v_a_l_u_e[key11] != null)
    { 
      __isset.social_take_reward = true;
      _social_take_reward = new MsgReward();
      _social_take_reward.Read(_v_a_l_u_e[key11], use_schema);}
    
    string key12 = null;
    if(use_schema)key12 = "12";
    else key12 = "social_invitable_page_size";
    if(_v_a_l_u_e[key12] != null)
    {
      __isset.social_invitable_page_size = true;
      _social_invitable_page_size = (int)_v_a_l_u_e[key12];
    }
    
    string key13 = null;
    if(use_schema)key13 = "13";
    else key13 = "social_registered_page_size";
    if(_v_a_l_u_e[key13] != null)
    {
      __isset.social_registered_page_size = true;
      _social_registered_page_size = (int)_v_a_l_u_e[key13];
    }
    
    string key14 = null;
    if(use_schema)key14 = "14";
    else key14 = "social_invite_reward";
    if(_v_a_l_u_e[key14] != null)
    { 
      __isset.social_invite_reward = true;
      _social_invite_reward = new MsgReward();
      _social_invite_reward.Read(_v_a_l_u_e[key14], use_schema);}
    
    string key15 = null;
    if(use_schema)key15 = "15";
    else key15 = "social_group_invitable_page_size";
    if(_v_a_l_u_e[key15] != null)
    {
      __isset.social_group_invitable_page_size = true;
      _social_group_invitable_page_size = (int)_v_a_l_u_e[key15];
    }
    
    string key16 = null;
    if(use_schema)key16 = "16";
    else key16 = "social_group_invitable_limit";
    if(_v_a_l_u_e[key16] != null)
    {
      __isset.social_group_invitable_limit = true;
      _social_group_invitable_limit = (int)_v_a_l_u_e[key16];
    }
  }

  /// <summary>
  /// Reads fields by ID in any order until Stop. Int fields require type I32, reward fields require
  /// Struct, and field 2 requires List; a mismatched type is skipped. Every value is assigned
  /// through its property, so the flags match what was read.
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
          if (field.Type == TType.I32) {
            Legionz_point_pick = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // The list is assigned before its elements are read, so it is flagged even when
              // empty.
              Legionz_point_rewards = new List<MsgReward>();
              TList _list1 = iprot.ReadListBegin();
              for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
              {
                MsgReward _elem3;
                _elem3 = new MsgReward();
                _elem3 = new MsgReward();
                // Each reward consumes its own nested struct from the stream.
                _elem3.Read(iprot);
                Legionz_point_rewards.Add(_elem3);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Legionz_point_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Friend_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Friend_request_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Friend_exchange_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Legionz_point_random_ship = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Struct) {
            // The new reward is assigned before its nested Read runs, so if that Read throws, the
            // partly filled object is still held and flagged.
            Give_reward = new MsgReward();
            Give_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Struct) {
            Take_reward = new MsgReward();
            Take_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.Struct) {
            Social_give_reward = new MsgReward();
            Social_give_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.Struct) {
            Social_take_reward = new MsgReward();
            Social_take_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Social_invitable_page_size = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Social_registered_page_size = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.Struct) {
            Social_invite_reward = new MsgReward();
            Social_invite_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            Social_group_invitable_page_size = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            Social_group_invitable_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are consumed and ignored, so a sender with extra fields can still be parsed.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields in ascending ID order. Int fields depend only on their flag, while list and
  /// reward fields also need a non-null value. The output ends with the Stop marker that the
  /// reader's loop waits for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendSetting");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An int is written whenever flagged, even when its value is 0.
    if (__isset.legionz_point_pick) {
      field.Name = "legionz_point_pick";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Legionz_point_pick);
      oprot.WriteFieldEnd();
    }
    // An empty list is still written, as a zero-count list; a null list is left out.
    if (Legionz_point_rewards != null && __isset.legionz_point_rewards) {
      field.Name = "legionz_point_rewards";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The declared count comes from the list at this moment and must match the number of
        // rewards written next.
        oprot.WriteListBegin(new TList(TType.Struct, Legionz_point_rewards.Count));
        foreach (MsgReward _iter4 in Legionz_point_rewards)
        {
          _iter4.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.legionz_point_max) {
      field.Name = "legionz_point_max";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Legionz_point_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.friend_max) {
      field.Name = "friend_max";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Friend_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.friend_request_max) {
      field.Name = "friend_request_max";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Friend_request_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.friend_exchange_max) {
      field.Name = "friend_exchange_max";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Friend_exchange_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.legionz_point_random_ship) {
      field.Name = "legionz_point_random_ship";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Legionz_point_random_ship);
      oprot.WriteFieldEnd();
    }
    // A flagged but null reward is silently left out rather than written as an empty struct.
    if (Give_reward != null && __isset.give_reward) {
      field.Name = "give_reward";
      field.Type = TType.Struct;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      Give_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Take_reward != null && __isset.take_reward) {
      field.Name = "take_reward";
      field.Type = TType.Struct;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      Take_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Social_give_reward != null && __isset.social_give_reward) {
      field.Name = "social_give_reward";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      Social_give_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Social_take_reward != null && __isset.social_take_reward) {
      field.Name = "social_take_reward";
      field.Type = TType.Struct;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      Social_take_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.social_invitable_page_size) {
      field.Name = "social_invitable_page_size";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Social_invitable_page_size);
      oprot.WriteFieldEnd();
    }
    if (__isset.social_registered_page_size) {
      field.Name = "social_registered_page_size";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Social_registered_page_size);
      oprot.WriteFieldEnd();
    }
    if (Social_invite_reward != null && __isset.social_invite_reward) {
      field.Name = "social_invite_reward";
      field.Type = TType.Struct;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      Social_invite_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.social_group_invitable_page_size) {
      field.Name = "social_group_invitable_page_size";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Social_group_invitable_page_size);
      oprot.WriteFieldEnd();
    }
    if (__isset.social_group_invitable_limit) {
      field.Name = "social_group_invitable_limit";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Social_group_invitable_limit);
      oprot.WriteFieldEnd();
    }
    // Closes the field sequence; without this marker a reader would not know where the struct
    // ends.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all sixteen fields whatever their flags, so unset ints show as 0. Reward fields print
  /// "&lt;null&gt;" explicitly, while the list goes through Append(object), which gives its type
  /// name or nothing when null.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendSetting(");
    __sb.Append("Legionz_point_pick: ");
    __sb.Append(Legionz_point_pick);
    __sb.Append(",Legionz_point_rewards: ");
    __sb.Append(Legionz_point_rewards);
    __sb.Append(",Legionz_point_max: ");
    __sb.Append(Legionz_point_max);
    __sb.Append(",Friend_max: ");
    __sb.Append(Friend_max);
    __sb.Append(",Friend_request_max: ");
    __sb.Append(Friend_request_max);
    __sb.Append(",Friend_exchange_max: ");
    __sb.Append(Friend_exchange_max);
    __sb.Append(",Legionz_point_random_ship: ");
    __sb.Append(Legionz_point_random_ship);
    __sb.Append(",Give_reward: ");
    __sb.Append(Give_reward== null ? "<null>" : Give_reward.ToString());
    __sb.Append(",Take_reward: ");
    __sb.Append(Take_reward== null ? "<null>" : Take_reward.ToString());
    __sb.Append(",Social_give_reward: ");
    __sb.Append(Social_give_reward== null ? "<null>" : Social_give_reward.ToString());
    __sb.Append(",Social_take_reward: ");
    __sb.Append(Social_take_reward== null ? "<null>" : Social_take_reward.ToString());
    __sb.Append(",Social_invitable_page_size: ");
    __sb.Append(Social_invitable_page_size);
    __sb.Append(",Social_registered_page_size: ");
    __sb.Append(Social_registered_page_size);
    __sb.Append(",Social_invite_reward: ");
    __sb.Append(Social_invite_reward== null ? "<null>" : Social_invite_reward.ToString());
    __sb.Append(",Social_group_invitable_page_size: ");
    __sb.Append(Social_group_invitable_page_size);
    __sb.Append(",Social_group_invitable_limit: ");
    __sb.Append(Social_group_invitable_limit);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone makes a shallow copy. Ints and the Isset struct are copied by value, but the
  /// list and MsgReward objects are shared with the original, so changing a shared reward affects
  /// both. Assigning a new value to a property on the clone does not affect the original.
  /// </summary>
  public object Clone()
  {
    return MemberwiseClone();
  }
}

/// <summary>
/// Request message with one optional string, target_lord_id, sent as Thrift field ID 1, following
/// the same presence rules as the search request.
/// </summary>
[Serializable]
public class MsgFriendUnfollowRequest : TBase
{
  private string _target_lord_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool target_lord_id;
  }

  public MsgFriendUnfollowRequest() {
  }

  public string Target_lord_id
  {
    get
    {
      return _target_lord_id;
    }
    set
    {
      __isset.target_lord_id = true;
      this._target_lord_id = value;
    }
  }


  /// <summary>
  /// Uses key "1" or "target_lord_id" depending on use_schema; a missing or null entry leaves the
  /// field and its flag unchanged.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string key1 = null;
    if(use_schema)key1 = "1";
    else key1 = "target_lord_id";
    if(_v_a_l_u_e[key1] != null)
    { 
      __isset.target_lord_id = true;
      _target_lord_id = (string)_v_a_l_u_e[key1];}
  }

  /// <summary>
  /// Reads field 1 only with type String, skips everything else, and stops at the Stop marker.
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
            Target_lord_id = iprot.ReadString();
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
  /// Emits target_lord_id only when it is flagged and non-null, then the Stop marker and struct
  /// end.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendUnfollowRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Target_lord_id != null && __isset.target_lord_id) {
      field.Name = "target_lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Target_lord_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null Target_lord_id appends nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendUnfollowRequest(");
    __sb.Append("Target_lord_id: ");
    __sb.Append(Target_lord_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
