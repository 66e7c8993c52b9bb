/*
 * Carries one string of message text in a request. It converts that text to and from a LitJson
 * tree, keyed by "1" when use_schema is true and by "message" otherwise, and a Thrift protocol
 * stream as field 1 of type String. Setting the property marks it present, and Write emits the
 * field only when it is present and non-null. An instance that was never assigned serializes as a
 * struct holding just the Stop marker.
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
public class MsgLegionMessagepostRequest : TBase
{
  private string _message;

  public MsgLegionMessagepostRequest() {
  }

  public string Message
  {
    get
    {
      return _message;
    }
    set
    {
      __isset.message = true;
      this._message = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool message;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_message = null;
    if (use_schema) {
      key_message = "1";
    }else {
      key_message = "message";
    }
    if (_value[key_message] != null) {
      this.__isset.message = true;
      Message = (string)_value[key_message];
    }
  }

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
        // Only a String-typed field 1 is taken. Any other type under ID 1 is skipped, and Message
        // keeps its earlier value.
        case 1:
          if (field.Type == TType.String) {
            Message = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionMessagepostRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Message != null && __isset.message) {
      field.Name = "message";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Message);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionMessagepostRequest(");
    __sb.Append("Message: ");
    __sb.Append(Message);
    __sb.Append(")");
    return __sb.ToString();
  }

}
