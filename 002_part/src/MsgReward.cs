/*
 * Carries a reward record of six strings, one flag and two integers, converted between LitJson
 * data, Thrift protocols and a readable string. Each property setter raises its slot in the public
 * __isset struct, and Write checks those slots, so only values that were assigned or read are
 * sent. The JSON reader and the Thrift reader fill the same properties. With use_schema the JSON
 * keys are the Thrift field IDs as text, "1" to "9", instead of the field names. Neither reader
 * clears earlier values, so a reused instance keeps any field the new input lacks.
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
public class MsgReward : TBase
{
  /// <summary>
  /// Backing fields, in alphabetical order matching IDs 1 to 9; go through the properties so the
  /// matching __isset flag is raised, or Write will leave the value out.
  /// </summary>
  private string _desc;
  private string _grade;
  private string _id;
  private bool _is_unique;
  private int _level;
  private string _name;
  private string _title;
  private string _type_reward;
  private int _value;

  public MsgReward() {
  }

  public string Desc
  {
    get
    {
      return _desc;
    }
    set
    {
      // Assigning null still raises the flag; Write skips the field anyway because it also checks
      // for null.
      __isset.desc = true;
      this._desc = value;
    }
  }

  public string Grade
  {
    get
    {
      return _grade;
    }
    set
    {
      __isset.grade = true;
      this._grade = value;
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

  public bool Is_unique
  {
    get
    {
      return _is_unique;
    }
    set
    {
      __isset.is_unique = true;
      this._is_unique = value;
    }
  }

  public int Level
  {
    get
    {
      return _level;
    }
    set
    {
      __isset.level = true;
      this._level = value;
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

  public string Type_reward
  {
    get
    {
      return _type_reward;
    }
    set
    {
      __isset.type_reward = true;
      this._type_reward = value;
    }
  }

  public int Value
  {
    get
    {
      return _value;
    }
    set
    {
      __isset.value = true;
      this._value = value;
    }
  }

  /// <summary>
  /// One flag per field, false by default. A flag turns true on any assignment, even of 0, false or
  /// null, which is how Write tells an explicit zero from a value never set. Nothing in this class
  /// lowers a flag.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool desc;
    public bool grade;
    public bool id;
    public bool is_unique;
    public bool level;
    public bool name;
    public bool title;
    public bool type_reward;
    public bool value;
  }

  /// <summary>
  /// Copies each field whose entry in the JSON object is non-null. use_schema picks the key style:
  /// with it, Level comes from key "5", without it from "level". The casts use LitJson's explicit
  /// conversions for the stored type.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_desc = null;
    if (use_schema) {
      key_desc = "1";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      // The Desc setter raises the same flag. An entry that is null leaves both the field and its
      // flag untouched.
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_grade = null;
    if (use_schema) {
      key_grade = "2";
    }else {
      key_grade = "grade";
    }
    if (_value[key_grade] != null) {
      this.__isset.grade = true;
      Grade = (string)_value[key_grade];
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
    string key_is_unique = null;
    if (use_schema) {
      key_is_unique = "4";
    }else {
      key_is_unique = "is_unique";
    }
    if (_value[key_is_unique] != null) {
      this.__isset.is_unique = true;
      Is_unique = (bool)_value[key_is_unique];
    }
    string key_level = null;
    if (use_schema) {
      key_level = "5";
    }else {
      key_level = "level";
    }
    if (_value[key_level] != null) {
      this.__isset.level = true;
      Level = (int)_value[key_level];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "6";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_title = null;
    if (use_schema) {
      key_title = "7";
    }else {
      key_title = "title";
    }
    if (_value[key_title] != null) {
      this.__isset.title = true;
      Title = (string)_value[key_title];
    }
    string key_type_reward = null;
    if (use_schema) {
      key_type_reward = "8";
    }else {
      key_type_reward = "type_reward";
    }
    if (_value[key_type_reward] != null) {
      this.__isset.type_reward = true;
      Type_reward = (string)_value[key_type_reward];
    }
    string key_value = null;
    if (use_schema) {
      key_value = "9";
    }else {
      key_value = "value";
    }
    if (_value[key_value] != null) {
      this.__isset.value = true;
      Value = (int)_value[key_value];
    }
  }

  /// <summary>
  /// Reads field headers until the stop marker and dispatches on field ID, so fields may arrive in
  /// any order.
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
          // A known ID with an unexpected wire type is skipped whole rather than read. The stream
          // stays aligned, and the property and its flag keep their earlier state.
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Grade = iprot.ReadString();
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
          if (field.Type == TType.Bool) {
            Is_unique = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Type_reward = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Value = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped, so data from a sender with more fields still parses.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes set fields in ID order 1 to 9, then the stop marker that Read loops until. Strings need
  /// both a non-null value and a raised flag. The bool and the ints need only the flag, so a Level
  /// set to 0 is sent while a Level never set is omitted.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgReward");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused; its name, type and ID are overwritten before each
    // WriteFieldBegin.
    TField field = new TField();
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Grade != null && __isset.grade) {
      field.Name = "grade";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Grade);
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
    if (__isset.is_unique) {
      field.Name = "is_unique";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_unique);
      oprot.WriteFieldEnd();
    }
    if (__isset.level) {
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Title != null && __isset.title) {
      field.Name = "title";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Title);
      oprot.WriteFieldEnd();
    }
    if (Type_reward != null && __isset.type_reward) {
      field.Name = "type_reward";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_reward);
      oprot.WriteFieldEnd();
    }
    if (__isset.value) {
      field.Name = "value";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Value);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whatever its flag. Unset ints show 0, an unset bool shows False, and null
  /// strings add nothing after their label, giving for example "MsgReward(Desc: ,Grade: ...".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgReward(");
    __sb.Append("Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Grade: ");
    __sb.Append(Grade);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Is_unique: ");
    __sb.Append(Is_unique);
    __sb.Append(",Level: ");
    __sb.Append(Level);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(",Type_reward: ");
    __sb.Append(Type_reward);
    __sb.Append(",Value: ");
    __sb.Append(Value);
    __sb.Append(")");
    return __sb.ToString();
  }

}
