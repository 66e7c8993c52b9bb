/*
 * Holds a request made of a string social_type and a list of string ids, and converts it to and
 * from Thrift protocols and LitJson trees. Property setters and both Read methods raise the
 * matching __isset flag. Write emits a field only when its flag is set and its value is non-null.
 * Field IDs 1 and 2 match the numeric JSON keys used when use_schema is true.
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
public class MsgFriendFollowerlistRequest : TBase
{
  private string _social_type;
  private List<string> _social_ids;

  // Isset structure - nullable = true
  [Serializable]
  public struct Isset {
    public bool social_type;
    public bool social_ids;
  }
  /// <summary>
  /// Presence flags, one per field; the code here only ever sets them to true, so a raised flag
  /// stays raised.
  /// </summary>
  public Isset __isset;

  public MsgFriendFollowerlistRequest() {
  }

  public string Social_type {
    get {
      return _social_type;
    }
    set {
      __isset.social_type = true;
      this._social_type = value;
    }
  }

  public List<string> Social_ids {
    get {
      return _social_ids;
    }
    set {
      __isset.social_ids = true;
      this._social_ids = value;
    }
  }

  /// <summary>
  /// Keys are field IDs when use_schema is true and field names otherwise; e.g.
  /// {"1":"x","2":["a","b"]} with use_schema gives Social_type "x" and two ids.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema) {
		string _velrono_field_name_1 = null;
		if (use_schema) {
			_velrono_field_name_1 = "1";
		} else {
			_velrono_field_name_1 = "social_type";
		}
		// A key whose lookup is null is left alone, so a reused object keeps its earlier value and
		// flag for that field.
		if( _v_a_l_u_e[_velrono_field_name_1] != null) {
      __isset.social_type = true;
      this._social_type = ((string)_v_a_l_u_e[_velrono_field_name_1]);
		}
		string _velrono_field_name_2 = null;
		if (use_schema) {
			_velrono_field_name_2 = "2";
		} else {
			_velrono_field_name_2 = "social_ids";
		}
		if( _v_a_l_u_e[_velrono_field_name_2] != null) {
      __isset.social_ids = true;
      this._social_ids = new List<string>();
      JsonData _tlist_1 = _v_a_l_u_e[_velrono_field_name_2];
      for (int _i_lis_2 = 0; _i_lis_2 < _tlist_1.Count; _i_lis_2++)
        {
          string _o_list_3;
          _o_list_3 = ((string)_tlist_1[_i_lis_2]);
          this._social_ids.Add(_o_list_3);
        }
		}
  }

  /// <summary>
  /// Reads until the Stop marker; an unknown ID or a known ID with an unexpected wire type is
  /// skipped, keeping the stream aligned.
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
          if (field.Type == TType.String) {
            Social_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            Social_ids = new List<string>();
            TList _list_9 = iprot.ReadListBegin();
            for( int _i_lis_10 = 0; _i_lis_10 < _list_9.Count; ++_i_lis_10)
            {
              string _list_element_11;
              _list_element_11 = null;
              _list_element_11 = iprot.ReadString();
              Social_ids.Add(_list_element_11);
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
    TStruct struc = new TStruct("MsgFriendFollowerlistRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Assigning null through the setter still raises the flag, so both checks are needed.
    if (Social_type != null && __isset.social_type) {
      field.Name = "social_type";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Social_type);
      oprot.WriteFieldEnd();
    }
    if (Social_ids != null && __isset.social_ids) {
      field.Name = "social_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      // The header count is taken here, e.g. 3 ids give a String list of 3 followed by three
      // strings.
      oprot.WriteListBegin(new TList(TType.String, Social_ids.Count));
      foreach (string _iter87 in Social_ids)
      {
        oprot.WriteString(_iter87);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A List appends its type name, not its items, and a null value appends nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendFollowerlistRequest(");
    __sb.Append("Social_type: ");
    __sb.Append(Social_type);
    __sb.Append(",Social_ids: ");
    __sb.Append(Social_ids);
    __sb.Append(")");
    return __sb.ToString();
  }
}
