/*
 * Holds one record of seven optional fields (four strings, two ints and one bool) and converts it
 * to and from a LitJson tree and the Thrift protocol. Setters raise the matching __isset flag and
 * both readers go through them. Write emits only flagged fields, skipping null strings, in ID
 * order 1 to 7, then a stop marker that ends the Thrift reader's loop.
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
public class MsgTactic : TBase
{
  private string _desc;
  private string _effect;
  /// <summary>
  /// Defaults to false, which only __isset.is_equipped distinguishes from an assigned false.
  /// </summary>
  private bool _is_equipped;
  private string _name;
  private int _need_morale;
  private int _need_rune;
  private string _type_tactic;

  public MsgTactic() {
  }

  public string Desc
  {
    get
    {
      return _desc;
    }
    set
    {
      // The flag is raised even for null, but Write skips a null string regardless.
      __isset.desc = true;
      this._desc = value;
    }
  }

  public string Effect
  {
    get
    {
      return _effect;
    }
    set
    {
      __isset.effect = true;
      this._effect = value;
    }
  }

  public bool Is_equipped
  {
    get
    {
      return _is_equipped;
    }
    set
    {
      __isset.is_equipped = true;
      this._is_equipped = value;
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

  public int Need_morale
  {
    get
    {
      return _need_morale;
    }
    set
    {
      __isset.need_morale = true;
      this._need_morale = value;
    }
  }

  public int Need_rune
  {
    get
    {
      return _need_rune;
    }
    set
    {
      __isset.need_rune = true;
      this._need_rune = value;
    }
  }

  public string Type_tactic
  {
    get
    {
      return _type_tactic;
    }
    set
    {
      __isset.type_tactic = true;
      this._type_tactic = value;
    }
  }

  /// <summary>
  /// All flags start false; together they decide which fields Write emits.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool desc;
    public bool effect;
    public bool is_equipped;
    public bool name;
    public bool need_morale;
    public bool need_rune;
    public bool type_tactic;
  }

  /// <summary>
  /// Keys are "1" to "7" in schema mode or the lowercase field names otherwise. For example
  /// {"effect":"x","need_rune":2} without schema sets Effect and Need_rune and raises just those
  /// two flags.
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
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_effect = null;
    if (use_schema) {
      key_effect = "2";
    }else {
      key_effect = "effect";
    }
    if (_value[key_effect] != null) {
      this.__isset.effect = true;
      Effect = (string)_value[key_effect];
    }
    string key_is_equipped = null;
    if (use_schema) {
      key_is_equipped = "3";
    }else {
      key_is_equipped = "is_equipped";
    }
    if (_value[key_is_equipped] != null) {
      this.__isset.is_equipped = true;
      // The JSON value has to hold a boolean for this cast.
      Is_equipped = (bool)_value[key_is_equipped];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "4";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_need_morale = null;
    if (use_schema) {
      key_need_morale = "5";
    }else {
      key_need_morale = "need_morale";
    }
    if (_value[key_need_morale] != null) {
      this.__isset.need_morale = true;
      // The JSON value has to hold an integer for this cast; Need_rune below works the same way.
      Need_morale = (int)_value[key_need_morale];
    }
    string key_need_rune = null;
    if (use_schema) {
      key_need_rune = "6";
    }else {
      key_need_rune = "need_rune";
    }
    if (_value[key_need_rune] != null) {
      this.__isset.need_rune = true;
      Need_rune = (int)_value[key_need_rune];
    }
    string key_type_tactic = null;
    if (use_schema) {
      key_type_tactic = "7";
    }else {
      key_type_tactic = "type_tactic";
    }
    if (_value[key_type_tactic] != null) {
      this.__isset.type_tactic = true;
      Type_tactic = (string)_value[key_type_tactic];
    }
  }

  /// <summary>
  /// Reads fields until Stop, in any order. A known ID with the wrong wire type, or an unknown ID,
  /// is skipped so the following fields stay aligned.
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
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Effect = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // Only a Bool-typed field is accepted; the same ID arriving as I32, for instance, is
          // skipped and Is_equipped keeps its old value.
          if (field.Type == TType.Bool) {
            Is_equipped = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Need_morale = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Need_rune = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Type_tactic = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every field, skipped or not, pairing each ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// One TField is reused for every field, with its Name, Type and ID overwritten each time.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTactic");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Effect != null && __isset.effect) {
      field.Name = "effect";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Effect);
      oprot.WriteFieldEnd();
    }
    // Bool and int fields depend only on their flag, so an assigned false or 0 is still written.
    if (__isset.is_equipped) {
      field.Name = "is_equipped";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_equipped);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_morale) {
      field.Name = "need_morale";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_morale);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_rune) {
      field.Name = "need_rune";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_rune);
      oprot.WriteFieldEnd();
    }
    if (Type_tactic != null && __isset.type_tactic) {
      field.Name = "type_tactic";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_tactic);
      oprot.WriteFieldEnd();
    }
    // Terminates the field list; the reader loop breaks only on this marker.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Produces a one-line debug string; null strings append nothing and the bool shows as True or
  /// False.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTactic(");
    __sb.Append("Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Effect: ");
    __sb.Append(Effect);
    __sb.Append(",Is_equipped: ");
    __sb.Append(Is_equipped);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Need_morale: ");
    __sb.Append(Need_morale);
    __sb.Append(",Need_rune: ");
    __sb.Append(Need_rune);
    __sb.Append(",Type_tactic: ");
    __sb.Append(Type_tactic);
    __sb.Append(")");
    return __sb.ToString();
  }

}
