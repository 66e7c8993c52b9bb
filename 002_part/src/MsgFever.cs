/*
 * Carries three strings and two integers between LitJson, Thrift protocols and a debug string. The
 * setters flag each field in __isset and both Read methods assign through them. Write uses the
 * flags, plus a null test for strings, to choose which fields to emit. IDs and JSON schema keys 1
 * to 5 run in the order name, desc, banner_img, started_ago, expires_in.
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
public class MsgFever : TBase
{
  /// <summary>
  /// String fields start as null and integer fields start as 0. Only the __isset flags show whether
  /// a value was ever assigned.
  /// </summary>
  private string _name;
  private string _desc;
  private string _banner_img;
  private int _started_ago;
  private int _expires_in;

  public MsgFever() {
  }

  public string Name
  {
    get
    {
      return _name;
    }
    set
    {
      __isset.name = true;
      this._name = value;
    }
  }

  public string Desc
  {
    get
    {
      return _desc;
    }
    set
    {
      __isset.desc = true;
      this._desc = value;
    }
  }

  public string Banner_img
  {
    get
    {
      return _banner_img;
    }
    set
    {
      __isset.banner_img = true;
      this._banner_img = value;
    }
  }

  public int Started_ago
  {
    get
    {
      return _started_ago;
    }
    set
    {
      __isset.started_ago = true;
      this._started_ago = value;
    }
  }

  public int Expires_in
  {
    get
    {
      return _expires_in;
    }
    set
    {
      __isset.expires_in = true;
      this._expires_in = value;
    }
  }

  /// <summary>
  /// All false on a new instance. An explicit assignment sets the flag even when the value equals
  /// the default.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool name;
    public bool desc;
    public bool banner_img;
    public bool started_ago;
    public bool expires_in;
  }

  /// <summary>
  /// Reads the five keys in a fixed order and skips null entries. For example, with use_schema
  /// false, {"name":"x","expires_in":30} sets only Name and Expires_in, leaving the other three
  /// unflagged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_name = null;
    if (use_schema) {
      key_name = "1";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_desc = null;
    if (use_schema) {
      key_desc = "2";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_banner_img = null;
    if (use_schema) {
      key_banner_img = "3";
    }else {
      key_banner_img = "banner_img";
    }
    if (_value[key_banner_img] != null) {
      this.__isset.banner_img = true;
      Banner_img = (string)_value[key_banner_img];
    }
    string key_started_ago = null;
    if (use_schema) {
      key_started_ago = "4";
    }else {
      key_started_ago = "started_ago";
    }
    if (_value[key_started_ago] != null) {
      this.__isset.started_ago = true;
      // The int cast needs the JSON entry to hold an integer.
      Started_ago = (int)_value[key_started_ago];
    }
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "5";
    }else {
      key_expires_in = "expires_in";
    }
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
    }
  }

  /// <summary>
  /// IDs 1 to 3 must be String and IDs 4 and 5 must be I32. For example, a field 4 sent as I64 does
  /// not match, so it is skipped and Started_ago keeps its previous value.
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
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Banner_img = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Started_ago = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgFever");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Strings are emitted only when flagged and non-null.
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Banner_img != null && __isset.banner_img) {
      field.Name = "banner_img";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Banner_img);
      oprot.WriteFieldEnd();
    }
    // Integers are emitted whenever flagged, including an explicit 0.
    if (__isset.started_ago) {
      field.Name = "started_ago";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Started_ago);
      oprot.WriteFieldEnd();
    }
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    // The stop marker lets Read end its loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whatever its flag is. Unset strings show nothing after their label and
  /// unset integers show 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFever(");
    __sb.Append("Name: ");
    __sb.Append(Name);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Banner_img: ");
    __sb.Append(Banner_img);
    __sb.Append(",Started_ago: ");
    __sb.Append(Started_ago);
    __sb.Append(",Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(")");
    return __sb.ToString();
  }

}
