/*
 * Holds a response carrying one list of nested structs and converts it to and from Thrift
 * protocols and LitJson trees. The setter and both Read methods raise the __isset flag, and Write
 * sends the list only when that flag is set and the list is non-null. Each element is parsed and
 * emitted by its own Read and Write methods. Field ID 1 is also the JSON key when use_schema is
 * true.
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
public class MsgFriendInfoResponse : TBase
{
  private List<MsgLegionMember> _friends;

  // Isset structure - nullable = true
  [Serializable]
  public struct Isset {
    public bool friends;
  }
  public Isset __isset;

  public MsgFriendInfoResponse() {
  }

  public List<MsgLegionMember> Friends {
    get {
      return _friends;
    }
    set {
      __isset.friends = true;
      this._friends = value;
    }
  }

  /// <summary>
  /// Uses key "1" when use_schema is true, else "friends"; an absent key leaves the field and its
  /// flag as they were.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema) {
		string _velrono_field_name_1 = null;
		if (use_schema) {
			_velrono_field_name_1 = "1";
		} else {
			_velrono_field_name_1 = "friends";
		}
		if( _v_a_l_u_e[_velrono_field_name_1] != null) {
      __isset.friends = true;
      // A fresh list replaces any earlier one, so entries from a previous read are dropped.
      this._friends = new List<MsgLegionMember>();
      JsonData _tlist_44 = _v_a_l_u_e[_velrono_field_name_1];
      for (int _i_lis_45 = 0; _i_lis_45 < _tlist_44.Count; _i_lis_45++)
        {
          MsgLegionMember _o_list_46;
          _o_list_46 = new MsgLegionMember();
          // The same use_schema flag is passed to each element, so nested objects must use the
          // same key style.
          _o_list_46.Read(_tlist_44[_i_lis_45],use_schema);
          this._friends.Add(_o_list_46);
        }
		}
  }

  /// <summary>
  /// Reads until the Stop marker; non-list data under ID 1 and any other ID are skipped to keep the
  /// stream aligned.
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
          if (field.Type == TType.List) {
            Friends = new List<MsgLegionMember>();
            TList _list_21 = iprot.ReadListBegin();
            for( int _i_lis_22 = 0; _i_lis_22 < _list_21.Count; ++_i_lis_22)
            {
              MsgLegionMember _list_element_23;
              _list_element_23 = new MsgLegionMember();
              _list_element_23 = new MsgLegionMember();
              // The element's Read consumes its whole nested struct before the next item.
              _list_element_23.Read(iprot);
              Friends.Add(_list_element_23);
            }
            iprot.ReadListEnd();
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
    TStruct struc = new TStruct("MsgFriendInfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Friends != null && __isset.friends) {
      field.Name = "friends";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The header declares Struct elements and the current count, e.g. 2 friends give a Struct
      // list of 2.
      oprot.WriteListBegin(new TList(TType.Struct, Friends.Count));
      foreach (MsgLegionMember _iter139 in Friends)
      {
        _iter139.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A List prints its type name, not its elements; null prints nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendInfoResponse(");
    __sb.Append("Friends: ");
    __sb.Append(Friends);
    __sb.Append(")");
    return __sb.ToString();
  }
}
