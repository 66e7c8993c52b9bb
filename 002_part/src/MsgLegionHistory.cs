/*
 * Holds one legion history entry, an integer Created_ago plus four strings, and converts it
 * between a LitJson tree, a Thrift stream and a debug string. Field ids run 1 to 5 in declared
 * order, and the JSON keys are either those ids as strings or the field names, depending on
 * use_schema. Setters raise presence flags that Write checks. Each of the four strings must also
 * be non-null to be written.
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
public class MsgLegionHistory : TBase
{
  /// <summary>
  /// Created_ago is the only value-typed field, so it is the only one written on its flag alone,
  /// including when it is 0.
  /// </summary>
  private int _created_ago;
  private string _link_id;
  private string _message;
  private string _type_history;
  private string _type_sentiment;

  public MsgLegionHistory() {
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

  public string Link_id
  {
    get
    {
      return _link_id;
    }
    set
    {
      __isset.link_id = true;
      this._link_id = value;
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

  public string Type_history
  {
    get
    {
      return _type_history;
    }
    set
    {
      __isset.type_history = true;
      this._type_history = value;
    }
  }

  public string Type_sentiment
  {
    get
    {
      return _type_sentiment;
    }
    set
    {
      __isset.type_sentiment = true;
      this._type_sentiment = value;
    }
  }

  /// <summary>
  /// A flag can be cleared directly to omit a field from Write while keeping its value for
  /// ToString.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool created_ago;
    public bool link_id;
    public bool message;
    public bool type_history;
    public bool type_sentiment;
  }

  /// <summary>
  /// For example, with use_schema true, {"1": 30, "3": "hi"} sets Created_ago to 30 and Message to
  /// "hi" and flags both. The other three fields keep their previous values and flags.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_created_ago = null;
    if (use_schema) {
      key_created_ago = "1";
    }else {
      key_created_ago = "created_ago";
    }
    // The int cast expects a JSON integer here, and the string casts below expect JSON strings.
    if (_value[key_created_ago] != null) {
      this.__isset.created_ago = true;
      Created_ago = (int)_value[key_created_ago];
    }
    string key_link_id = null;
    if (use_schema) {
      key_link_id = "2";
    }else {
      key_link_id = "link_id";
    }
    if (_value[key_link_id] != null) {
      this.__isset.link_id = true;
      Link_id = (string)_value[key_link_id];
    }
    string key_message = null;
    if (use_schema) {
      key_message = "3";
    }else {
      key_message = "message";
    }
    if (_value[key_message] != null) {
      this.__isset.message = true;
      Message = (string)_value[key_message];
    }
    string key_type_history = null;
    if (use_schema) {
      key_type_history = "4";
    }else {
      key_type_history = "type_history";
    }
    if (_value[key_type_history] != null) {
      this.__isset.type_history = true;
      Type_history = (string)_value[key_type_history];
    }
    string key_type_sentiment = null;
    if (use_schema) {
      key_type_sentiment = "5";
    }else {
      key_type_sentiment = "type_sentiment";
    }
    if (_value[key_type_sentiment] != null) {
      this.__isset.type_sentiment = true;
      Type_sentiment = (string)_value[key_type_sentiment];
    }
  }

  /// <summary>
  /// Accepts fields in whatever order the stream gives them, matching id 1 to I32 and ids 2 to 5 to
  /// String. Mismatched types and unknown ids are skipped until Stop.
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
            Created_ago = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Link_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Message = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Type_history = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Type_sentiment = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Each field is closed, whether it was read or skipped, before the next one is begun.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes only the flagged fields in id order 1 to 5 and then Stop, reusing one TField for every
  /// header.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionHistory");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.created_ago) {
      field.Name = "created_ago";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Created_ago);
      oprot.WriteFieldEnd();
    }
    // A null string is dropped even when flagged, so an entry with Message = null carries no field
    // 3.
    if (Link_id != null && __isset.link_id) {
      field.Name = "link_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Link_id);
      oprot.WriteFieldEnd();
    }
    if (Message != null && __isset.message) {
      field.Name = "message";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Message);
      oprot.WriteFieldEnd();
    }
    if (Type_history != null && __isset.type_history) {
      field.Name = "type_history";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_history);
      oprot.WriteFieldEnd();
    }
    if (Type_sentiment != null && __isset.type_sentiment) {
      field.Name = "type_sentiment";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_sentiment);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Shows all five values whatever their flags, and a null string leaves its label empty.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionHistory(");
    __sb.Append("Created_ago: ");
    __sb.Append(Created_ago);
    __sb.Append(",Link_id: ");
    __sb.Append(Link_id);
    __sb.Append(",Message: ");
    __sb.Append(Message);
    __sb.Append(",Type_history: ");
    __sb.Append(Type_history);
    __sb.Append(",Type_sentiment: ");
    __sb.Append(Type_sentiment);
    __sb.Append(")");
    return __sb.ToString();
  }

}
