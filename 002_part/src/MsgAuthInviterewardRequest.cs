/*
 * Carries the invite-reward request (two lists of strings and one string) and converts it between
 * LitJson trees and Thrift protocols. Setters and both Read methods raise __isset flags, and Write
 * checks them. Every field here is a reference type, so Write requires each one to be both flagged
 * and non-null. Nothing here checks that the two lists have the same length or that their entries
 * line up.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

[Serializable]
public class MsgAuthInviterewardRequest : TBase
{
  /// <summary>
  /// All three fields start null, and their matching __isset flags start false.
  /// </summary>
  private List<string> _invite_friends_social_id;
  private List<string> _invite_friends_social_invite_token;
  private string _social_type;

  [Serializable]
  public struct Isset {
    public bool invite_friends_social_id;
    public bool invite_friends_social_invite_token;
    public bool social_type;
  }

  public List<string> Invite_friends_social_id {
    get
    {
      return _invite_friends_social_id;
    }
    // Even a null assignment raises the flag; Write then omits the field because it also tests for
    // null.
    set
    {
      __isset.invite_friends_social_id = true;
      this._invite_friends_social_id = value;
    }
  }

  public List<string> Invite_friends_social_invite_token {
    get
    {
      return _invite_friends_social_invite_token;
    }
    set
    {
      __isset.invite_friends_social_invite_token = true;
      this._invite_friends_social_invite_token = value;
    }
  }

  public string Social_type {
    get
    {
      return _social_type;
    }
    set
    {
      __isset.social_type = true;
      this._social_type = value;
    }
  }

  public Isset __isset;

  /// <summary>
  /// With use_schema true the keys are "1" to "3", matching the Thrift IDs used in Write; otherwise
  /// they are the field names.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) 
  {
    string key;
    if (use_schema) { key = "1"; }
    else { key = "invite_friends_social_id"; }
    if (_value[key] != null)
    {
      __isset.invite_friends_social_id = true;
      _invite_friends_social_id = new List<string>();
      JsonData _list = _value[key];
      for (int _i = 0; _i < _list.Count; ++_i)
      {
        // Each element goes through LitJson's explicit string conversion. For example, ["a","b"]
        // under key "1" yields a two-item list and sets the flag.
        _invite_friends_social_id.Add((string)(_list[_i]));
      }
    }
    if (use_schema) { key = "2"; }
    else { key = "invite_friends_social_invite_token"; }
    if (_value[key] != null)
    {
      __isset.invite_friends_social_invite_token = true;
      _invite_friends_social_invite_token = new List<string>();
      JsonData _list = _value[key];
      for (int _i = 0; _i < _list.Count; ++_i)
      {
        _invite_friends_social_invite_token.Add((string)(_list[_i]));
      }
    }
    if (use_schema) { key = "3"; }
    else { key = "social_type"; }
    if (_value[key] != null)
    {
      __isset.social_type = true;
      _social_type = (string)_value[key];
    }
  }

  /// <summary>
  /// Loops over incoming fields until Stop. Any ID or wire type not expected here is skipped so the
  /// following fields still parse.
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
            // The property setter raises the flag and replaces any earlier list before the
            // elements are read.
            Invite_friends_social_id = new List<string>();
            {
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                // Strings are read one at a time in list order, so the list keeps the sender's
                // order.
                string _elem15 = null;
                _elem15 = iprot.ReadString();
                Invite_friends_social_id.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            Invite_friends_social_invite_token = new List<string>();
            {
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                string _elem18 = null;
                _elem18 = iprot.ReadString();
                Invite_friends_social_invite_token.Add(_elem18);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // A social_type sent with another wire type is skipped, and any earlier value stays in
          // place.
          if (field.Type == TType.String) {
            Social_type = iprot.ReadString();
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
  /// Writes fields in ID order 1 to 3, followed by the Stop marker the reader's loop waits for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgAuthInviterewardRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Invite_friends_social_id != null && __isset.invite_friends_social_id) {
      field.Name = "invite_friends_social_id";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header records element type String and the current count, so the list must not
        // change while it is being written.
        oprot.WriteListBegin(new TList(TType.String, Invite_friends_social_id.Count));
        foreach (string _iter19 in Invite_friends_social_id)
        {
          oprot.WriteString(_iter19);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Invite_friends_social_invite_token != null && __isset.invite_friends_social_invite_token) {
      field.Name = "invite_friends_social_invite_token";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Invite_friends_social_invite_token.Count));
        foreach (string _iter20 in Invite_friends_social_invite_token)
        {
          oprot.WriteString(_iter20);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Social_type != null && __isset.social_type) {
      field.Name = "social_type";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Social_type);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all three fields regardless of their flags. Null values append nothing, and lists show
  /// their type name rather than their items.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthInviterewardRequest(");
    __sb.Append("Invite_friends_social_id: ");
    __sb.Append(Invite_friends_social_id);
    __sb.Append(",Invite_friends_social_invite_token: ");
    __sb.Append(Invite_friends_social_invite_token);
    __sb.Append(",Social_type: ");
    __sb.Append(Social_type);
    __sb.Append(")");
    return __sb.ToString();
  }

}
