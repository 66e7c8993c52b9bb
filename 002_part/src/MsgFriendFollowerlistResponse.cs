/*
 * Holds a response with four counters and three lists of nested structs, and converts it to and
 * from Thrift protocols and LitJson trees. Setters and both Read methods raise the matching
 * __isset flag, and Write consults those flags to decide which fields go out. The int fields use
 * the flag alone, while the list fields also need a non-null value. Nested elements are read and
 * written by their own Read and Write methods, and the JSON path passes its use_schema flag down
 * to them. Field IDs 1 to 7 are shared by the binary form and the numeric JSON keys.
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
public class MsgFriendFollowerlistResponse : TBase
{
  /// <summary>
  /// An unset int reads as 0, which matches a real 0, so only its __isset flag tells the two apart.
  /// </summary>
  private int _exchange_count;
  private int _delete_count;
  private List<MsgFriend> _friends;
  private List<MsgLegionMember> _recommend_friends;
  private List<MsgSocialFriend> _social_friends;
  private int _delete_count_max;
  private int _followees_count;

  // Isset structure - nullable = true
  [Serializable]
  public struct Isset {
    public bool exchange_count;
    public bool delete_count;
    public bool friends;
    public bool recommend_friends;
    public bool social_friends;
    public bool delete_count_max;
    public bool followees_count;
  }
  /// <summary>
  /// Presence flags, one per field; nothing in this class resets them to false.
  /// </summary>
  public Isset __isset;

  public MsgFriendFollowerlistResponse() {
  }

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

  public List<MsgFriend> Friends {
    get {
      return _friends;
    }
    set {
      __isset.friends = true;
      this._friends = value;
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

  public List<MsgSocialFriend> Social_friends {
    get {
      return _social_friends;
    }
    set {
      __isset.social_friends = true;
      this._social_friends = value;
    }
  }

  public int Delete_count_max {
    get {
      return _delete_count_max;
    }
    set {
      __isset.delete_count_max = true;
      this._delete_count_max = value;
    }
  }

  public int Followees_count {
    get {
      return _followees_count;
    }
    set {
      __isset.followees_count = true;
      this._followees_count = value;
    }
  }

  /// <summary>
  /// Each of the seven fields is looked up under its ID string ("1" to "7") when use_schema is
  /// true, or under its name otherwise, and fields whose lookup is null keep their previous value
  /// and flag.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema) {
		string _velrono_field_name_1 = null;
		if (use_schema) {
			_velrono_field_name_1 = "1";
		} else {
			_velrono_field_name_1 = "exchange_count";
		}
		if( _v_a_l_u_e[_velrono_field_name_1] != null) {
      __isset.exchange_count = true;
      // The explicit conversion expects a JSON number; it is stored straight into the backing
      // field with the flag set by hand, giving the same result as the setter.
      this._exchange_count = ((int)_v_a_l_u_e[_velrono_field_name_1]);
		}
		string _velrono_field_name_2 = null;
		if (use_schema) {
			_velrono_field_name_2 = "2";
		} else {
			_velrono_field_name_2 = "delete_count";
		}
		if( _v_a_l_u_e[_velrono_field_name_2] != null) {
      __isset.delete_count = true;
      this._delete_count = ((int)_v_a_l_u_e[_velrono_field_name_2]);
		}
		string _velrono_field_name_3 = null;
		if (use_schema) {
			_velrono_field_name_3 = "3";
		} else {
			_velrono_field_name_3 = "friends";
		}
		if( _v_a_l_u_e[_velrono_field_name_3] != null) {
      __isset.friends = true;
      // A fresh list replaces any earlier one, so reading twice does not merge entries.
      this._friends = new List<MsgFriend>();
      JsonData _tlist_60 = _v_a_l_u_e[_velrono_field_name_3];
      for (int _i_lis_61 = 0; _i_lis_61 < _tlist_60.Count; _i_lis_61++)
        {
          MsgFriend _o_list_62;
          _o_list_62 = new MsgFriend();
          // Each element gets the same use_schema flag, so nested objects must use the same key
          // style as this one.
          _o_list_62.Read(_tlist_60[_i_lis_61],use_schema);
          this._friends.Add(_o_list_62);
        }
		}
		string _velrono_field_name_4 = null;
		if (use_schema) {
			_velrono_field_name_4 = "4";
		} else {
			_velrono_field_name_4 = "recommend_friends";
		}
		if( _v_a_l_u_e[_velrono_field_name_4] != null) {
      __isset.recommend_friends = true;
      this._recommend_friends = new List<MsgLegionMember>();
      JsonData _tlist_63 = _v_a_l_u_e[_velrono_field_name_4];
      for (int _i_lis_64 = 0; _i_lis_64 < _tlist_63.Count; _i_lis_64++)
        {
          MsgLegionMember _o_list_65;
          _o_list_65 = new MsgLegionMember();
          _o_list_65.Read(_tlist_63[_i_lis_64],use_schema);
          this._recommend_friends.Add(_o_list_65);
        }
		}
		string _velrono_field_name_5 = null;
		if (use_schema) {
			_velrono_field_name_5 = "5";
		} else {
			_velrono_field_name_5 = "social_friends";
		}
		if( _v_a_l_u_e[_velrono_field_name_5] != null) {
      __isset.social_friends = true;
      this._social_friends = new List<MsgSocialFriend>();
      JsonData _tlist_66 = _v_a_l_u_e[_velrono_field_name_5];
      for (int _i_lis_67 = 0; _i_lis_67 < _tlist_66.Count; _i_lis_67++)
        {
          MsgSocialFriend _o_list_68;
          _o_list_68 = new MsgSocialFriend();
          _o_list_68.Read(_tlist_66[_i_lis_67],use_schema);
          this._social_friends.Add(_o_list_68);
        }
		}
		string _velrono_field_name_6 = null;
		if (use_schema) {
			_velrono_field_name_6 = "6";
		} else {
			_velrono_field_name_6 = "delete_count_max";
		}
		if( _v_a_l_u_e[_velrono_field_name_6] != null) {
      __isset.delete_count_max = true;
      this._delete_count_max = ((int)_v_a_l_u_e[_velrono_field_name_6]);
		}
		string _velrono_field_name_7 = null;
		if (use_schema) {
			_velrono_field_name_7 = "7";
		} else {
			_velrono_field_name_7 = "followees_count";
		}
		if( _v_a_l_u_e[_velrono_field_name_7] != null) {
      __isset.followees_count = true;
      this._followees_count = ((int)_v_a_l_u_e[_velrono_field_name_7]);
		}
  }

  /// <summary>
  /// Loops over fields until the Stop marker, in whatever order they arrive; a field with an
  /// unknown ID or an unexpected wire type is skipped so the next field starts at the right place.
  /// </summary>
  public void Read (TProtocol iprot) {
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
            // The new list is assigned before its elements are read, so if an element read throws,
            // Friends holds the elements read so far.
            Friends = new List<MsgFriend>();
            TList _list_1 = iprot.ReadListBegin();
            for( int _i_lis_2 = 0; _i_lis_2 < _list_1.Count; ++_i_lis_2)
            {
              MsgFriend _list_element_3;
              _list_element_3 = new MsgFriend();
              _list_element_3 = new MsgFriend();
              // The element's Read consumes its whole nested struct, leaving the protocol at the
              // next list item.
              _list_element_3.Read(iprot);
              Friends.Add(_list_element_3);
            }
            iprot.ReadListEnd();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            Recommend_friends = new List<MsgLegionMember>();
            TList _list_4 = iprot.ReadListBegin();
            for( int _i_lis_5 = 0; _i_lis_5 < _list_4.Count; ++_i_lis_5)
            {
              MsgLegionMember _list_element_6;
              _list_element_6 = new MsgLegionMember();
              _list_element_6 = new MsgLegionMember();
              _list_element_6.Read(iprot);
              Recommend_friends.Add(_list_element_6);
            }
            iprot.ReadListEnd();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            Social_friends = new List<MsgSocialFriend>();
            TList _list_7 = iprot.ReadListBegin();
            for( int _i_lis_8 = 0; _i_lis_8 < _list_7.Count; ++_i_lis_8)
            {
              MsgSocialFriend _list_element_9;
              _list_element_9 = new MsgSocialFriend();
              _list_element_9 = new MsgSocialFriend();
              _list_element_9.Read(iprot);
              Social_friends.Add(_list_element_9);
            }
            iprot.ReadListEnd();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Delete_count_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Followees_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // Unknown IDs are skipped rather than rejected, so data carrying extra fields can still
          // be read.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd follows each field, skipped or not, keeping begin and end calls paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Fields are written in ID order, 1 to 7, and each is preceded by its own header.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendFollowerlistResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused; every block sets its Name, Type and ID before writing, so no value
    // carries over.
    TField field = new TField();
    // The flag alone decides, so a counter set to 0 is still written, while one never set is left
    // out.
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
      // The header declares Struct elements and the list's current count, e.g. 4 friends give a
      // Struct list of 4 followed by four nested structs.
      oprot.WriteListBegin(new TList(TType.Struct, Friends.Count));
      foreach (MsgFriend _iter151 in Friends)
      {
        _iter151.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    if (Recommend_friends != null && __isset.recommend_friends) {
      field.Name = "recommend_friends";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteListBegin(new TList(TType.Struct, Recommend_friends.Count));
      foreach (MsgLegionMember _iter152 in Recommend_friends)
      {
        _iter152.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    if (Social_friends != null && __isset.social_friends) {
      field.Name = "social_friends";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteListBegin(new TList(TType.Struct, Social_friends.Count));
      foreach (MsgSocialFriend _iter153 in Social_friends)
      {
        _iter153.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    if (__isset.delete_count_max) {
      field.Name = "delete_count_max";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Delete_count_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.followees_count) {
      field.Name = "followees_count";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Followees_count);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the reader's field loop, so it must come after the last field.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Counters print 0 when unset; the lists print their type name, or nothing when null.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendFollowerlistResponse(");
    __sb.Append("Exchange_count: ");
    __sb.Append(Exchange_count);
    __sb.Append(",Delete_count: ");
    __sb.Append(Delete_count);
    __sb.Append(",Friends: ");
    __sb.Append(Friends);
    __sb.Append(",Recommend_friends: ");
    __sb.Append(Recommend_friends);
    __sb.Append(",Social_friends: ");
    __sb.Append(Social_friends);
    __sb.Append(",Delete_count_max: ");
    __sb.Append(Delete_count_max);
    __sb.Append(",Followees_count: ");
    __sb.Append(Followees_count);
    __sb.Append(")");
    return __sb.ToString();
  }
}
