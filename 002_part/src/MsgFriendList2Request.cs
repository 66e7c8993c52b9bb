/*
 * Holds a request carrying one list of strings and converts it to and from Thrift protocols and
 * LitJson trees. The setter and both Read methods raise the __isset flag. Write sends the list
 * only when that flag is set and the list is non-null. Field ID 1 is also the JSON key used when
 * use_schema is true.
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
public class MsgFriendList2Request : TBase
{
  private List<string> _facebook_friends;

  // Isset structure - nullable = true
  [Serializable]
  public struct Isset {
    public bool facebook_friends;
  }
  public Isset __isset;

  public MsgFriendList2Request() {
  }

  public List<string> Facebook_friends {
    get {
      return _facebook_friends;
    }
    set {
      __isset.facebook_friends = true;
      this._facebook_friends = value;
    }
  }

  /// <summary>
  /// Looks up "1" when use_schema is true, else "facebook_friends"; e.g.
  /// {"facebook_friends":["a","b"]} without schema gives two entries.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema) {
		string _velrono_field_name_1 = null;
		if (use_schema) {
			_velrono_field_name_1 = "1";
		} else {
			_velrono_field_name_1 = "facebook_friends";
		}
		// A null lookup leaves the field and its flag untouched, so earlier values survive on a
		// reused object.
		if( _v_a_l_u_e[_velrono_field_name_1] != null) {
      __isset.facebook_friends = true;
      this._facebook_friends = new List<string>();
      JsonData _tlist_54 = _v_a_l_u_e[_velrono_field_name_1];
      for (int _i_lis_55 = 0; _i_lis_55 < _tlist_54.Count; _i_lis_55++)
        {
          string _o_list_56;
          // Each element goes through an explicit string conversion, so the JSON array is expected
          // to hold strings.
          _o_list_56 = ((string)_tlist_54[_i_lis_55]);
          this._facebook_friends.Add(_o_list_56);
        }
		}
  }

  /// <summary>
  /// Reads until the Stop marker, skipping any other ID and any non-list data under ID 1.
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
            // The new list replaces any earlier one before elements are added.
            Facebook_friends = new List<string>();
            TList _list_27 = iprot.ReadListBegin();
            for( int _i_lis_28 = 0; _i_lis_28 < _list_27.Count; ++_i_lis_28)
            {
              string _list_element_29;
              _list_element_29 = null;
              _list_element_29 = iprot.ReadString();
              Facebook_friends.Add(_list_element_29);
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
    TStruct struc = new TStruct("MsgFriendList2Request");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null set through the setter still raises the flag, so the null check is needed.
    if (Facebook_friends != null && __isset.facebook_friends) {
      field.Name = "facebook_friends";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The header holds the current count, followed by that many strings.
      oprot.WriteListBegin(new TList(TType.String, Facebook_friends.Count));
      foreach (string _iter145 in Facebook_friends)
      {
        oprot.WriteString(_iter145);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A List prints its type name, not its entries; null prints nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendList2Request(");
    __sb.Append("Facebook_friends: ");
    __sb.Append(Facebook_friends);
    __sb.Append(")");
    return __sb.ToString();
  }
}
