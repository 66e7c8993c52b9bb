/*
 * Holds a single optional visitor_id string and converts it between a LitJson tree and a Thrift
 * stream. The JSON key is "1" with use_schema and "visitor_id" without; on the stream it is field
 * ID 1 of type String. Assigning Visitor_id, even to null, raises __isset.visitor_id, yet Write
 * still leaves the field out when the value is null.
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
public class MsgLegionVisitorhistoryRequest : TBase
{
  private string _visitor_id;

  public MsgLegionVisitorhistoryRequest() {
  }

  public string Visitor_id
  {
    get
    {
      return _visitor_id;
    }
    set
    {
      __isset.visitor_id = true;
      this._visitor_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool visitor_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_visitor_id = null;
    if (use_schema) {
      key_visitor_id = "1";
    }else {
      key_visitor_id = "visitor_id";
    }
    if (_value[key_visitor_id] != null) {
      this.__isset.visitor_id = true;
      // The value goes through JsonData's explicit string conversion, so the JSON value has to
      // hold a string for the cast to succeed.
      Visitor_id = (string)_value[key_visitor_id];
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
          // A field 1 sent with any other type is skipped, leaving Visitor_id and its flag
          // untouched.
          if (field.Type == TType.String) {
            Visitor_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionVisitorhistoryRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both checks are needed: the flag alone would let a flagged null reach WriteString.
    if (Visitor_id != null && __isset.visitor_id) {
      field.Name = "visitor_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Visitor_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionVisitorhistoryRequest(");
    __sb.Append("Visitor_id: ");
    __sb.Append(Visitor_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
