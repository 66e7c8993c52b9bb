/*
 * Holds five notice fields (three strings, a bool and an int) and converts them to and from
 * LitJson data, Thrift protocols and text. Each setter raises the field's __isset flag. Both Read
 * overloads write through the setters and so flag whatever they load. Write sends only flagged
 * fields and skips flagged strings that are null. Field IDs 1 to 5 fix the binary order and double
 * as the JSON keys when use_schema is true.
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
public class MsgNotice : TBase
{
  private string _body;
  private bool _is_new;
  private int _posted_ago;
  private string _sender_name;
  private string _title;

  public MsgNotice() {
  }

  public string Body
  {
    get
    {
      return _body;
    }
    set
    {
      __isset.body = true;
      this._body = value;
    }
  }

  public bool Is_new
  {
    get
    {
      return _is_new;
    }
    set
    {
      __isset.is_new = true;
      this._is_new = value;
    }
  }

  public int Posted_ago
  {
    get
    {
      return _posted_ago;
    }
    set
    {
      __isset.posted_ago = true;
      this._posted_ago = value;
    }
  }

  public string Sender_name
  {
    get
    {
      return _sender_name;
    }
    set
    {
      __isset.sender_name = true;
      this._sender_name = value;
    }
  }

  public string Title
  {
    get
    {
      return _title;
    }
    set
    {
      __isset.title = true;
      this._title = value;
    }
  }

  /// <summary>
  /// The flags are public and independent of the values. Clearing is_new hides an assigned Is_new
  /// from Write, but not from the getter or ToString.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool body;
    public bool is_new;
    public bool posted_ago;
    public bool sender_name;
    public bool title;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_body = null;
    if (use_schema) {
      key_body = "1";
    }else {
      key_body = "body";
    }
    if (_value[key_body] != null) {
      this.__isset.body = true;
      Body = (string)_value[key_body];
    }
    string key_is_new = null;
    if (use_schema) {
      key_is_new = "2";
    }else {
      key_is_new = "is_new";
    }
    // Is_new and Posted_ago go through LitJson's explicit (bool) and (int) conversions. The nodes
    // under "2"/"is_new" and "3"/"posted_ago" must therefore hold those kinds of value.
    if (_value[key_is_new] != null) {
      this.__isset.is_new = true;
      Is_new = (bool)_value[key_is_new];
    }
    string key_posted_ago = null;
    if (use_schema) {
      key_posted_ago = "3";
    }else {
      key_posted_ago = "posted_ago";
    }
    if (_value[key_posted_ago] != null) {
      this.__isset.posted_ago = true;
      Posted_ago = (int)_value[key_posted_ago];
    }
    string key_sender_name = null;
    if (use_schema) {
      key_sender_name = "4";
    }else {
      key_sender_name = "sender_name";
    }
    if (_value[key_sender_name] != null) {
      this.__isset.sender_name = true;
      Sender_name = (string)_value[key_sender_name];
    }
    string key_title = null;
    if (use_schema) {
      key_title = "5";
    }else {
      key_title = "title";
    }
    if (_value[key_title] != null) {
      this.__isset.title = true;
      Title = (string)_value[key_title];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // Each pass reads one field header, and TType.Stop, which Write puts last, ends the loop.
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Body = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // The wire type must match as well. An I32 arriving under ID 2 is skipped, leaving Is_new
        // and its flag unchanged.
        case 2:
          if (field.Type == TType.Bool) {
            Is_new = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Posted_ago = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Sender_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs for every field, skipped or not, so the protocol is in step before the next header.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgNotice");
    oprot.WriteStructBegin(struc);
    // A shared header object; each block below sets its Name, Type and ID in full before writing.
    TField field = new TField();
    if (Body != null && __isset.body) {
      field.Name = "body";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Body);
      oprot.WriteFieldEnd();
    }
    // Value-type fields are written on the flag alone. An explicit Is_new = false is sent, while
    // one that was never set is not.
    if (__isset.is_new) {
      field.Name = "is_new";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_new);
      oprot.WriteFieldEnd();
    }
    if (__isset.posted_ago) {
      field.Name = "posted_ago";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Posted_ago);
      oprot.WriteFieldEnd();
    }
    // A string passes only when it is flagged and non-null. For example, Title = null after a read
    // still writes nothing for ID 5.
    if (Sender_name != null && __isset.sender_name) {
      field.Name = "sender_name";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Sender_name);
      oprot.WriteFieldEnd();
    }
    if (Title != null && __isset.title) {
      field.Name = "title";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Title);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Every field is printed regardless of its flag. A null string adds nothing after its label, and
  /// unset Is_new and Posted_ago show False and 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgNotice(");
    __sb.Append("Body: ");
    __sb.Append(Body);
    __sb.Append(",Is_new: ");
    __sb.Append(Is_new);
    __sb.Append(",Posted_ago: ");
    __sb.Append(Posted_ago);
    __sb.Append(",Sender_name: ");
    __sb.Append(Sender_name);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(")");
    return __sb.ToString();
  }

}
