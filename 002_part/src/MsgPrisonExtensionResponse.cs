/*
 * Pairs a MsgLord struct (field 1) with a message string (field 2), and moves them between LitJson
 * data, Thrift protocols and text. The lord is rebuilt as a new MsgLord and filled by its own
 * Read, which in JSON receives the same use_schema choice. The message is taken directly from the
 * input. Setters flag presence, and Write sends only flagged, non-null fields before the stop
 * marker.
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
public class MsgPrisonExtensionResponse : TBase
{
  private MsgLord _lord;
  private string _message;

  public MsgPrisonExtensionResponse() {
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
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
    public bool lord;
    public bool message;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_lord = null;
    if (use_schema) {
      key_lord = "1";
    }else {
      key_lord = "lord";
    }
    // A lord entry replaces Lord with a fresh object, so values from any earlier Lord are not
    // merged in.
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_message = null;
    if (use_schema) {
      key_message = "2";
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
        case 1:
          // Only a struct-typed field 1 is decoded. Otherwise its bytes are skipped and Lord is
          // left unchanged.
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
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
    TStruct struc = new TStruct("MsgPrisonExtensionResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Message != null && __isset.message) {
      field.Name = "message";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Message);
      oprot.WriteFieldEnd();
    }
    // WriteFieldStop closes the field list even when neither field was written, which produces an
    // empty struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPrisonExtensionResponse(");
    __sb.Append("Lord: ");
    // A null Lord or Message adds nothing after its label.
    __sb.Append(Lord);
    __sb.Append(",Message: ");
    __sb.Append(Message);
    __sb.Append(")");
    return __sb.ToString();
  }

}
