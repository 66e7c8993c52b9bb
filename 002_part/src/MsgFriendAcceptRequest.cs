/*
 * Carries one optional string, applicant_id, and moves it between memory, LitJson data and Thrift
 * protocol streams. Setting Applicant_id raises its __isset flag. Write checks that flag and a
 * non-null value before it emits field 1.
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
public class MsgFriendAcceptRequest : TBase
{
  private string _applicant_id;

  public MsgFriendAcceptRequest() {
  }

  public string Applicant_id
  {
    get
    {
      return _applicant_id;
    }
    set
    {
      __isset.applicant_id = true;
      this._applicant_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool applicant_id;
  }

  /// <summary>
  /// With use_schema the key is "1", otherwise "applicant_id"; a null value at that key leaves the
  /// property unset.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_applicant_id = null;
    if (use_schema) {
      key_applicant_id = "1";
    }else {
      key_applicant_id = "applicant_id";
    }
    if (_value[key_applicant_id] != null) {
      this.__isset.applicant_id = true;
      Applicant_id = (string)_value[key_applicant_id];
    }
  }

  /// <summary>
  /// Keeps only a String-typed field 1; any other type or id is skipped so later fields stay
  /// readable. A struct with no fields ends at once, leaving Applicant_id null and unflagged.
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
            Applicant_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgFriendAcceptRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An empty string is non-null and is written; only null, or a value never set, is left out.
    if (Applicant_id != null && __isset.applicant_id) {
      field.Name = "applicant_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Applicant_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendAcceptRequest(");
    __sb.Append("Applicant_id: ");
    __sb.Append(Applicant_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
