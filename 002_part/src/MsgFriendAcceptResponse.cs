/*
 * Holds a single optional bool, is_success, which can be read from LitJson data or a Thrift stream
 * and written to a Thrift stream. A bool cannot be null, so the __isset flag alone records whether
 * the field was supplied.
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
public class MsgFriendAcceptResponse : TBase
{
  private bool _is_success;

  public MsgFriendAcceptResponse() {
  }

  public bool Is_success
  {
    get
    {
      return _is_success;
    }
    set
    {
      __isset.is_success = true;
      this._is_success = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool is_success;
  }

  /// <summary>
  /// The key is "1" or "is_success", depending on use_schema. The bool cast requires the JSON value
  /// to be a boolean.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_is_success = null;
    if (use_schema) {
      key_is_success = "1";
    }else {
      key_is_success = "is_success";
    }
    if (_value[key_is_success] != null) {
      this.__isset.is_success = true;
      Is_success = (bool)_value[key_is_success];
    }
  }

  /// <summary>
  /// Only a Bool-typed field 1 is accepted. If the peer omits it, Is_success stays false and its
  /// flag stays unset, so callers can use __isset to tell "not sent" from "false".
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
          if (field.Type == TType.Bool) {
            Is_success = iprot.ReadBool();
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
    TStruct struc = new TStruct("MsgFriendAcceptResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An explicit false is written once it has been set; an untouched default is not.
    if (__isset.is_success) {
      field.Name = "is_success";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_success);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendAcceptResponse(");
    __sb.Append("Is_success: ");
    __sb.Append(Is_success);
    __sb.Append(")");
    return __sb.ToString();
  }

}
