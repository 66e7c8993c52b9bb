/*
 * Carries an int channel id and a string message, and converts them to and from LitJson data and a
 * Thrift protocol stream. Setting either property marks it in __isset. Write emits Channel_id
 * whenever it is flagged, even as 0, and emits Message only when it is flagged and non-null.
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
public class MsgChatChpostRequest : TBase
{
  private int _channel_id;
  private string _message;

  public MsgChatChpostRequest() {
  }

  public int Channel_id
  {
    get
    {
      return _channel_id;
    }
    set
    {
      __isset.channel_id = true;
      this._channel_id = value;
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
    public bool channel_id;
    public bool message;
  }

  /// <summary>
  /// In schema mode the keys are "1" for channel_id and "2" for message; otherwise they are the
  /// field names. A key whose lookup gives null leaves its field unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_channel_id = null;
    if (use_schema) {
      key_channel_id = "1";
    }else {
      key_channel_id = "channel_id";
    }
    if (_value[key_channel_id] != null) {
      this.__isset.channel_id = true;
      Channel_id = (int)_value[key_channel_id];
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

  /// <summary>
  /// Reads fields until Stop. Id 1 must be I32 and id 2 must be String to be taken; other fields
  /// are skipped.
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
            Channel_id = iprot.ReadI32();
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

  /// <summary>
  /// For example, with Channel_id = 0 set and Message never assigned, only field 1 with value 0 is
  /// written, followed by Stop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgChatChpostRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.channel_id) {
      field.Name = "channel_id";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Channel_id);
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgChatChpostRequest(");
    __sb.Append("Channel_id: ");
    __sb.Append(Channel_id);
    __sb.Append(",Message: ");
    __sb.Append(Message);
    __sb.Append(")");
    return __sb.ToString();
  }

}
