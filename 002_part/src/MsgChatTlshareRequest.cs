/*
 * Holds a two-string message, Message and Battle_report_id, and moves it in and out of Thrift
 * protocols and LitJson trees. Each property setter raises the matching __isset flag. Both readers
 * assign through those setters, and Write reads the flags to decide what to send. The JSON reader
 * in schema mode uses the same numbers, 1 and 2, that the binary form uses as field ids, so both
 * readers share one field layout.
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
public class MsgChatTlshareRequest : TBase
{
  private string _message;
  private string _battle_report_id;

  public MsgChatTlshareRequest() {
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

  public string Battle_report_id
  {
    get
    {
      return _battle_report_id;
    }
    set
    {
      __isset.battle_report_id = true;
      this._battle_report_id = value;
    }
  }

  /// <summary>
  /// Presence flags, one per field. They stay false until a setter or reader assigns the field, and
  /// nothing here sets them back to false.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool message;
    public bool battle_report_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_message = null;
    // With use_schema the JSON keys are the field ids as strings, "1" and "2"; otherwise they are
    // the field names. The keys in the tree must follow whichever setting is passed.
    if (use_schema) {
      key_message = "1";
    }else {
      key_message = "message";
    }
    if (_value[key_message] != null) {
      this.__isset.message = true;
      Message = (string)_value[key_message];
    }
    string key_battle_report_id = null;
    if (use_schema) {
      key_battle_report_id = "2";
    }else {
      key_battle_report_id = "battle_report_id";
    }
    if (_value[key_battle_report_id] != null) {
      this.__isset.battle_report_id = true;
      Battle_report_id = (string)_value[key_battle_report_id];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // Fields are read until a Stop marker. An unknown id, or a known id whose type is not
      // String, is skipped so the stream stays aligned, and the property keeps its previous value.
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Message = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Battle_report_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgChatTlshareRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both the flag and a non-null value are needed. Setting Message to null raises the flag, but
    // the field is then left out of the output.
    if (Message != null && __isset.message) {
      field.Name = "message";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Message);
      oprot.WriteFieldEnd();
    }
    if (Battle_report_id != null && __isset.battle_report_id) {
      field.Name = "battle_report_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle_report_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgChatTlshareRequest(");
    __sb.Append("Message: ");
    __sb.Append(Message);
    __sb.Append(",Battle_report_id: ");
    __sb.Append(Battle_report_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
