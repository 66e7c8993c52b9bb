/*
 * Carries a target id and a social type, both strings, converted to and from a Thrift stream (IDs
 * 1 and 2) or a LitJson tree. Setters raise __isset flags, and Write emits a string only when it
 * is both flagged and non-null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgFriendPresentRequest : TBase {
  private string _target_id;
  private string _social_type;

  [Serializable]
  public struct Isset {
    public bool target_id;
    public bool social_type;
  }

  public MsgFriendPresentRequest() {
  }

  /// <summary>
  /// Assigning null sets the flag but does not cause the field to be written.
  /// </summary>
  public string Target_id {
    get {
      return _target_id;
    }
    set {
      __isset.target_id = true;
      this._target_id = value;
    }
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

  public Isset __isset;

  /// <summary>
  /// use_schema true reads keys "1" and "2", otherwise "target_id" and "social_type". Fields whose
  /// key yields null keep their earlier values and flags.
  /// </summary>
  public void Read (LitJson.JsonData _value, bool use_schema) {
    string target_id_str;
    if(use_schema)
    {
        target_id_str = "1";
    }
    else
    {
        target_id_str = "target_id";
    }
  
    if (_value[target_id_str] != null) {
      __isset.target_id = true;
      // This uses LitJson's explicit string conversion, so the JSON value must be a string for
      // this cast to succeed.
      Target_id = (string)_value[target_id_str];
    }
    string social_type_str;
    if(use_schema)
    {
        social_type_str = "2";
    }
    else
    {
        social_type_str = "social_type";
    }
  
    if (_value[social_type_str] != null) {
      __isset.social_type = true;
      Social_type = (string)_value[social_type_str];
    }
  }

  public void Read (TProtocol iprot) {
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
          // Strings are accepted only with the String wire type. A mismatched type or an unknown
          // ID is skipped.
          if (field.Type == TType.String) {
            Target_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgFriendPresentRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both checks are needed: a flagged null must not reach WriteString.
    if (Target_id != null && __isset.target_id) {
      field.Name = "target_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Target_id);
      oprot.WriteFieldEnd();
    }
    if (Social_type != null && __isset.social_type) {
      field.Name = "social_type";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Social_type);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null strings add nothing after their labels, so an absent id shows as "Target_id: ".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendPresentRequest(");
    __sb.Append("Target_id: ");
    __sb.Append(Target_id);
    __sb.Append(",Social_type: ");
    __sb.Append(Social_type);
    __sb.Append(")");
    return __sb.ToString();
  }

}
