/*
 * Carries one optional 32-bit channel id and converts it to and from a LitJson tree and a Thrift
 * protocol stream. In the JSON tree the key is either the field number or the field name. In the
 * Thrift stream it is field 1. The property setter marks the value present in __isset, and Write
 * emits the field only when that flag is set.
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
public class MsgChatChrecentRequest : TBase
{
  private int _channel_id;

  public MsgChatChrecentRequest() {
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

  /// <summary>
  /// Presence flags, each false until its property is assigned. A channel id that keeps the int
  /// default 0 without being assigned is left out by Write.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool channel_id;
  }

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
          // A field 1 that arrives with any wire type other than I32 is skipped, so the rest of
          // the struct still parses.
          if (field.Type == TType.I32) {
            Channel_id = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgChatChrecentRequest");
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgChatChrecentRequest(");
    __sb.Append("Channel_id: ");
    __sb.Append(Channel_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
