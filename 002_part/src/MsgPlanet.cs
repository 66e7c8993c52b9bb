/*
 * Holds four planet fields, two integers and two strings, and moves them between LitJson data and
 * a Thrift protocol stream. Every property setter records in __isset that its field was assigned,
 * and Write checks those flags so that only assigned fields reach the stream. Both Read overloads
 * fill the same properties, so the flags end up set whichever path is used. Neither Read clears
 * earlier values, so a reused instance keeps any field the new input omits.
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
public class MsgPlanet : TBase
{
  private int _id;
  private int _lord_level;
  private string _name;
  private string _user_id;

  public MsgPlanet() {
  }

  /// <summary>
  /// Assigning any value, zero included, marks the field as present. A field that was never
  /// assigned still reads back as 0, but Write leaves it out.
  /// </summary>
  public int Id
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

  public int Lord_level
  {
    get
    {
      return _lord_level;
    }
    set
    {
      __isset.lord_level = true;
      this._lord_level = value;
    }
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

  public string User_id
  {
    get
    {
      return _user_id;
    }
    set
    {
      __isset.user_id = true;
      this._user_id = value;
    }
  }

  /// <summary>
  /// Holds one presence flag per field. In a default struct every flag is false, so a fresh
  /// MsgPlanet writes an empty struct holding only the stop marker.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool lord_level;
    public bool name;
    public bool user_id;
  }

  /// <summary>
  /// With use_schema the JSON keys are the field numbers as strings, otherwise they are the field
  /// names. For example, {"1": 7, "3": "Terra"} under use_schema sets Id to 7 and Name to "Terra"
  /// and leaves Lord_level and User_id unset.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_id = null;
    if (use_schema) {
      key_id = "1";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (int)_value[key_id];
    }
    string key_lord_level = null;
    if (use_schema) {
      key_lord_level = "2";
    }else {
      key_lord_level = "lord_level";
    }
    if (_value[key_lord_level] != null) {
      this.__isset.lord_level = true;
      Lord_level = (int)_value[key_lord_level];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "3";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_user_id = null;
    if (use_schema) {
      key_user_id = "4";
    }else {
      key_user_id = "user_id";
    }
    if (_value[key_user_id] != null) {
      this.__isset.user_id = true;
      User_id = (string)_value[key_user_id];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Fields are matched by ID, not by position, so they may arrive in any order. If an ID appears
    // twice the later value is kept, and the loop ends only at the Stop marker.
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
            Id = iprot.ReadI32();
          } else { 
            // When a known ID carries an unexpected wire type, its value is skipped rather than
            // read, and the property and its flag stay as they were.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Lord_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            User_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped, so data that carries extra fields still reads.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPlanet");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field, so each block must set Name, Type and ID before
    // calling WriteFieldBegin.
    TField field = new TField();
    if (__isset.id) {
      field.Name = "id";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Id);
      oprot.WriteFieldEnd();
    }
    if (__isset.lord_level) {
      field.Name = "lord_level";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lord_level);
      oprot.WriteFieldEnd();
    }
    // A string field also needs a non-null value, so a Name assigned null keeps its flag but is
    // omitted.
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (User_id != null && __isset.user_id) {
      field.Name = "user_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(User_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whatever its flag says; a null string appends nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPlanet(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Lord_level: ");
    __sb.Append(Lord_level);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",User_id: ");
    __sb.Append(User_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
