/*
 * A request holding four optional values: a legion id string, a channel id, a timeline tail string
 * and a timeline size. It has readers for a LitJson tree and a Thrift stream, and a writer for the
 * stream. Field numbers 1 to 4 serve both as the JSON schema keys and as the Thrift ids, so the
 * two formats must change together. Every property setter raises its __isset flag, and Write tests
 * those flags, also requiring a non-null value for the two strings.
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
public class MsgChatRecentRequest : TBase
{
  private string _legion_id;
  private int _channel_id;
  private string _timeline_tail;
  private int _timeline_size;

  public MsgChatRecentRequest() {
  }

  public string Legion_id
  {
    get
    {
      return _legion_id;
    }
    set
    {
      __isset.legion_id = true;
      this._legion_id = value;
    }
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

  public string Timeline_tail
  {
    get
    {
      return _timeline_tail;
    }
    set
    {
      __isset.timeline_tail = true;
      this._timeline_tail = value;
    }
  }

  public int Timeline_size
  {
    get
    {
      return _timeline_size;
    }
    set
    {
      __isset.timeline_size = true;
      this._timeline_size = value;
    }
  }

  /// <summary>
  /// Presence flags, one per field, false until the matching property is assigned. For the two int
  /// fields these flags are the only way to tell an assigned 0 from an absent value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legion_id;
    public bool channel_id;
    public bool timeline_tail;
    public bool timeline_size;
  }

  /// <summary>
  /// With use_schema true the keys are the field numbers as strings ("1" to "4"); otherwise they
  /// are the field names. Each key is checked on its own, so a null entry leaves that property at
  /// its default with its flag false.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_legion_id = null;
    if (use_schema) {
      key_legion_id = "1";
    }else {
      key_legion_id = "legion_id";
    }
    if (_value[key_legion_id] != null) {
      this.__isset.legion_id = true;
      Legion_id = (string)_value[key_legion_id];
    }
    string key_channel_id = null;
    if (use_schema) {
      key_channel_id = "2";
    }else {
      key_channel_id = "channel_id";
    }
    if (_value[key_channel_id] != null) {
      this.__isset.channel_id = true;
      Channel_id = (int)_value[key_channel_id];
    }
    string key_timeline_tail = null;
    if (use_schema) {
      key_timeline_tail = "3";
    }else {
      key_timeline_tail = "timeline_tail";
    }
    if (_value[key_timeline_tail] != null) {
      this.__isset.timeline_tail = true;
      Timeline_tail = (string)_value[key_timeline_tail];
    }
    string key_timeline_size = null;
    if (use_schema) {
      key_timeline_size = "4";
    }else {
      key_timeline_size = "timeline_size";
    }
    if (_value[key_timeline_size] != null) {
      this.__isset.timeline_size = true;
      Timeline_size = (int)_value[key_timeline_size];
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
      // Each id is accepted only with its expected wire type: String for ids 1 and 3, I32 for ids
      // 2 and 4. A mismatch is skipped like an unknown id, leaving the property and its flag
      // untouched.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Channel_id = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Timeline_tail = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Timeline_size = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgChatRecentRequest");
    oprot.WriteStructBegin(struc);
    // One TField is reused for all four fields, with Name, Type and ID overwritten before each
    // WriteFieldBegin.
    TField field = new TField();
    // A legion id that was assigned null is omitted even though its flag is set.
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    // Int fields depend only on the flag, so a Channel_id explicitly set to 0 is written as 0.
    if (__isset.channel_id) {
      field.Name = "channel_id";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Channel_id);
      oprot.WriteFieldEnd();
    }
    if (Timeline_tail != null && __isset.timeline_tail) {
      field.Name = "timeline_tail";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Timeline_tail);
      oprot.WriteFieldEnd();
    }
    if (__isset.timeline_size) {
      field.Name = "timeline_size";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Timeline_size);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field regardless of its flag. An unset channel id or size shows as 0, and an
  /// unset string appends nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgChatRecentRequest(");
    __sb.Append("Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Channel_id: ");
    __sb.Append(Channel_id);
    __sb.Append(",Timeline_tail: ");
    __sb.Append(Timeline_tail);
    __sb.Append(",Timeline_size: ");
    __sb.Append(Timeline_size);
    __sb.Append(")");
    return __sb.ToString();
  }

}
