/*
 * Carries one string identifier naming a message in a request. It converts that identifier to and
 * from a LitJson tree, keyed by "1" with use_schema and by "message_id" without, and a Thrift
 * protocol stream as field 1 of type String. The setter marks the field present, and Write emits
 * it only when it is both present and non-null. Read over the protocol skips any field other than
 * a String-typed ID 1 until the Stop marker.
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
public class MsgLegionMessagedeleteRequest : TBase
{
  private string _message_id;

  public MsgLegionMessagedeleteRequest() {
  }

  public string Message_id
  {
    get
    {
      return _message_id;
    }
    set
    {
      __isset.message_id = true;
      this._message_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool message_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_message_id = null;
    if (use_schema) {
      key_message_id = "1";
    }else {
      key_message_id = "message_id";
    }
    // A missing key leaves Message_id and its flag unchanged. When the key is present, the flag is
    // set here and again by the setter.
    if (_value[key_message_id] != null) {
      this.__isset.message_id = true;
      Message_id = (string)_value[key_message_id];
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
        case 1:
          if (field.Type == TType.String) {
            Message_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionMessagedeleteRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Message_id != null && __isset.message_id) {
      field.Name = "message_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Message_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionMessagedeleteRequest(");
    // Prints the label even when Message_id is null, with nothing after it.
    __sb.Append("Message_id: ");
    __sb.Append(Message_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
