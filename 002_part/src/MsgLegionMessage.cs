/*
 * Describes one message record with seven fields, two integers and five strings, and converts it
 * to and from a LitJson tree and a Thrift protocol stream. Each property setter raises the
 * matching flag in __isset, and these flags decide what Write emits. String fields need a set flag
 * and a non-null value, while the int fields Created_ago and Lord_lv need only the flag. Field
 * numbers 1 to 7 follow the declaration order, and the same numbers serve as JSON keys when
 * use_schema is true. The response messages read and write lists of these records element by
 * element through these methods.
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
public class MsgLegionMessage : TBase
{
  private string _card_id;
  /// <summary>
  /// Stays 0 until assigned. A 0 on a never-assigned instance is not written, while an assigned 0
  /// is.
  /// </summary>
  private int _created_ago;
  private string _id;
  private string _lord_id;
  private int _lord_lv;
  private string _lord_name;
  private string _message;

  public MsgLegionMessage() {
  }

  public string Card_id
  {
    get
    {
      return _card_id;
    }
    set
    {
      __isset.card_id = true;
      this._card_id = value;
    }
  }

  public int Created_ago
  {
    get
    {
      return _created_ago;
    }
    set
    {
      __isset.created_ago = true;
      this._created_ago = value;
    }
  }

  public string Id
  {
    get
    {
      return _id;
    }
    set
    {
      __isset.id = true;
      this._id = value;
    }
  }

  public string Lord_id
  {
    get
    {
      return _lord_id;
    }
    set
    {
      __isset.lord_id = true;
      this._lord_id = value;
    }
  }

  public int Lord_lv
  {
    get
    {
      return _lord_lv;
    }
    set
    {
      __isset.lord_lv = true;
      this._lord_lv = value;
    }
  }

  public string Lord_name
  {
    get
    {
      return _lord_name;
    }
    set
    {
      __isset.lord_name = true;
      this._lord_name = value;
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

  /// <summary>
  /// Holds one presence flag per field and starts with every flag false because it is a struct
  /// field. The Read methods set the flags both directly and through the setters.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool card_id;
    public bool created_ago;
    public bool id;
    public bool lord_id;
    public bool lord_lv;
    public bool lord_name;
    public bool message;
  }

  /// <summary>
  /// Looks up each field independently, so a JSON object that holds only some of the keys sets only
  /// those fields and leaves the rest, and their flags, untouched. With use_schema true the keys
  /// are the field numbers as strings, from "1" for card_id through "7" for message.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "1";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_created_ago = null;
    if (use_schema) {
      key_created_ago = "2";
    }else {
      key_created_ago = "created_ago";
    }
    if (_value[key_created_ago] != null) {
      this.__isset.created_ago = true;
      // The explicit JsonData-to-int conversion needs the JSON value at this key to be an integer.
      Created_ago = (int)_value[key_created_ago];
    }
    string key_id = null;
    if (use_schema) {
      key_id = "3";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_lord_id = null;
    if (use_schema) {
      key_lord_id = "4";
    }else {
      key_lord_id = "lord_id";
    }
    if (_value[key_lord_id] != null) {
      this.__isset.lord_id = true;
      Lord_id = (string)_value[key_lord_id];
    }
    string key_lord_lv = null;
    if (use_schema) {
      key_lord_lv = "5";
    }else {
      key_lord_lv = "lord_lv";
    }
    if (_value[key_lord_lv] != null) {
      this.__isset.lord_lv = true;
      Lord_lv = (int)_value[key_lord_lv];
    }
    string key_lord_name = null;
    if (use_schema) {
      key_lord_name = "6";
    }else {
      key_lord_name = "lord_name";
    }
    if (_value[key_lord_name] != null) {
      this.__isset.lord_name = true;
      Lord_name = (string)_value[key_lord_name];
    }
    string key_message = null;
    if (use_schema) {
      key_message = "7";
    }else {
      key_message = "message";
    }
    if (_value[key_message] != null) {
      this.__isset.message = true;
      Message = (string)_value[key_message];
    }
  }

  /// <summary>
  /// Reads fields in whatever order the stream gives them until the Stop marker, matching on field
  /// ID. A known ID with the wrong wire type and any unknown ID are skipped with
  /// TProtocolUtil.Skip, which keeps the stream aligned. Fields absent from the stream keep their
  /// previous values.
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
          if (field.Type == TType.String) {
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // Created_ago is accepted only as a 32-bit integer. For example, a field 2 sent as a
          // string is skipped and Created_ago keeps its value.
          if (field.Type == TType.I32) {
            Created_ago = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Lord_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Lord_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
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
    TStruct struc = new TStruct("MsgLegionMessage");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field, and each block overwrites Name, Type and ID
    // before WriteFieldBegin.
    TField field = new TField();
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    // There is no null check here because an int cannot be null, so presence rests on the flag
    // alone.
    if (__isset.created_ago) {
      field.Name = "created_ago";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Created_ago);
      oprot.WriteFieldEnd();
    }
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Lord_id != null && __isset.lord_id) {
      field.Name = "lord_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.lord_lv) {
      field.Name = "lord_lv";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lord_lv);
      oprot.WriteFieldEnd();
    }
    if (Lord_name != null && __isset.lord_name) {
      field.Name = "lord_name";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_name);
      oprot.WriteFieldEnd();
    }
    if (Message != null && __isset.message) {
      field.Name = "message";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Message);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the struct, and Read relies on it to leave its loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field regardless of its flag, so an unset int shows as 0 and an unset string
  /// shows as nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionMessage(");
    __sb.Append("Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Created_ago: ");
    __sb.Append(Created_ago);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Lord_id: ");
    __sb.Append(Lord_id);
    __sb.Append(",Lord_lv: ");
    __sb.Append(Lord_lv);
    __sb.Append(",Lord_name: ");
    __sb.Append(Lord_name);
    __sb.Append(",Message: ");
    __sb.Append(Message);
    __sb.Append(")");
    return __sb.ToString();
  }

}
