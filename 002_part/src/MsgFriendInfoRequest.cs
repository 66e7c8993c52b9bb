/*
 * Holds a request carrying one list of string ids and converts it to and from Thrift protocols and
 * LitJson trees. The setter and both Read methods raise the __isset flag. Write sends the list
 * only when that flag is set and the list is non-null. Field ID 1 is also the JSON key when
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
public class MsgFriendInfoRequest : TBase
{
  private List<string> _target_lord_ids;

  // Isset structure - nullable = true
  [Serializable]
  public struct Isset {
    public bool target_lord_ids;
  }
  public Isset __isset;

  public MsgFriendInfoRequest() {
  }

  public List<string> Target_lord_ids {
    get {
      return _target_lord_ids;
    }
    set {
      __isset.target_lord_ids = true;
      this._target_lord_ids = value;
    }
  }

  /// <summary>
  /// Looks up key "1" when use_schema is true, else "target_lord_ids"; e.g. {"1":["a","b","c"]}
  /// gives three ids.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema) {
		string _velrono_field_name_1 = null;
		if (use_schema) {
			_velrono_field_name_1 = "1";
		} else {
			_velrono_field_name_1 = "target_lord_ids";
		}
		// When the lookup is null the field and its flag keep whatever they held before.
		if( _v_a_l_u_e[_velrono_field_name_1] != null) {
      __isset.target_lord_ids = true;
      this._target_lord_ids = new List<string>();
      JsonData _tlist_39 = _v_a_l_u_e[_velrono_field_name_1];
      for (int _i_lis_40 = 0; _i_lis_40 < _tlist_39.Count; _i_lis_40++)
        {
          string _o_list_41;
          _o_list_41 = ((string)_tlist_39[_i_lis_40]);
          this._target_lord_ids.Add(_o_list_41);
        }
		}
  }

  /// <summary>
  /// Reads until the Stop marker; anything but a list under ID 1, and every other ID, is skipped.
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
            // A new list replaces any earlier one before the elements are added.
            Target_lord_ids = new List<string>();
            TList _list_18 = iprot.ReadListBegin();
            for( int _i_lis_19 = 0; _i_lis_19 < _list_18.Count; ++_i_lis_19)
            {
              string _list_element_20;
              _list_element_20 = null;
              _list_element_20 = iprot.ReadString();
              Target_lord_ids.Add(_list_element_20);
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
    TStruct struc = new TStruct("MsgFriendInfoRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A null list assigned through the setter has its flag raised, so the null check keeps it from
    // being written.
    if (Target_lord_ids != null && __isset.target_lord_ids) {
      field.Name = "target_lord_ids";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The header count comes from the list as it is now, followed by that many strings.
      oprot.WriteListBegin(new TList(TType.String, Target_lord_ids.Count));
      foreach (string _iter133 in Target_lord_ids)
      {
        oprot.WriteString(_iter133);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A List prints its type name, not its ids; null prints nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendInfoRequest(");
    __sb.Append("Target_lord_ids: ");
    __sb.Append(Target_lord_ids);
    __sb.Append(")");
    return __sb.ToString();
  }
}
