/*
 * Holds one optional int, delete_count, which is read from LitJson data or a Thrift stream and
 * written to a Thrift stream. An int has no null, so Write uses the __isset.delete_count flag
 * raised by the setter to decide whether field 1 is sent.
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
public class MsgFriendUnfollowResponse : TBase
{
  private int _delete_count;

  public MsgFriendUnfollowResponse() {
  }

  public int Delete_count
  {
    get
    {
      return _delete_count;
    }
    set
    {
      __isset.delete_count = true;
      this._delete_count = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool delete_count;
  }

  /// <summary>
  /// The key is "1" when use_schema is true, else "delete_count"; the JSON value must convert to
  /// int for the cast.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_delete_count = null;
    if (use_schema) {
      key_delete_count = "1";
    }else {
      key_delete_count = "delete_count";
    }
    if (_value[key_delete_count] != null) {
      this.__isset.delete_count = true;
      Delete_count = (int)_value[key_delete_count];
    }
  }

  /// <summary>
  /// Field 1 is taken only when tagged I32. If the field is missing, Delete_count stays 0 and its
  /// flag stays false.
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
            Delete_count = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgFriendUnfollowResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A count of 0 that has been set is still written; only an unset count is left out.
    if (__isset.delete_count) {
      field.Name = "delete_count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Delete_count);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendUnfollowResponse(");
    __sb.Append("Delete_count: ");
    __sb.Append(Delete_count);
    __sb.Append(")");
    return __sb.ToString();
  }

}
