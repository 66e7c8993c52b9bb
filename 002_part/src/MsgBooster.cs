/*
 * Holds three strings and four 32-bit integers for one booster entry, and converts them to and
 * from JSON and a Thrift protocol. Every property setter raises its flag in __isset, and both
 * readers assign through the setters. Write emits only flagged fields, in field-number order 1 to
 * 7. The strings must also be non-null to be written, while the integers are written whenever
 * flagged. The same numbering serves as binary field IDs and as JSON keys when use_schema is true.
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
public class MsgBooster : TBase
{
  private string _type_booster;
  private string _name;
  private string _desc;
  private int _item_count;
  private int _boost_rate;
  private int _started_ago;
  private int _expires_in;

  public MsgBooster() {
  }

  public string Type_booster
  {
    get
    {
      return _type_booster;
    }
    set
    {
      __isset.type_booster = true;
      this._type_booster = value;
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

  public int Item_count
  {
    get
    {
      return _item_count;
    }
    set
    {
      __isset.item_count = true;
      this._item_count = value;
    }
  }

  public int Boost_rate
  {
    get
    {
      return _boost_rate;
    }
    set
    {
      __isset.boost_rate = true;
      this._boost_rate = value;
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
  /// Because Isset is a struct, copying this field copies the flags. A new MsgBooster starts with
  /// all seven flags false.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_booster;
    public bool name;
    public bool desc;
    public bool item_count;
    public bool boost_rate;
    public bool started_ago;
    public bool expires_in;
  }

  /// <summary>
  /// For each of the seven fields, picks the key ("1" to "7" in schema mode, the field name
  /// otherwise) and copies a non-null entry through an explicit conversion to string or int. Fields
  /// whose entries are null keep their previous values and flags. For example, with use_schema
  /// false, an object whose only non-null entry is item_count with the value 3 leaves just
  /// Item_count set, to 3.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_type_booster = null;
    if (use_schema) {
      key_type_booster = "1";
    }else {
      key_type_booster = "type_booster";
    }
    // Setting the flag here and then assigning through the setter both raise it; either one alone
    // would leave it true.
    if (_value[key_type_booster] != null) {
      this.__isset.type_booster = true;
      Type_booster = (string)_value[key_type_booster];
    }
    string key_name = null;
    if (use_schema) {
      key_name = "2";
    }else {
      key_name = "name";
    }
    if (_value[key_name] != null) {
      this.__isset.name = true;
      Name = (string)_value[key_name];
    }
    string key_desc = null;
    if (use_schema) {
      key_desc = "3";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_item_count = null;
    if (use_schema) {
      key_item_count = "4";
    }else {
      key_item_count = "item_count";
    }
    if (_value[key_item_count] != null) {
      this.__isset.item_count = true;
      Item_count = (int)_value[key_item_count];
    }
    string key_boost_rate = null;
    if (use_schema) {
      key_boost_rate = "5";
    }else {
      key_boost_rate = "boost_rate";
    }
    if (_value[key_boost_rate] != null) {
      this.__isset.boost_rate = true;
      Boost_rate = (int)_value[key_boost_rate];
    }
    string key_started_ago = null;
    if (use_schema) {
      key_started_ago = "6";
    }else {
      key_started_ago = "started_ago";
    }
    if (_value[key_started_ago] != null) {
      this.__isset.started_ago = true;
      Started_ago = (int)_value[key_started_ago];
    }
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "7";
    }else {
      key_expires_in = "expires_in";
    }
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
    }
  }

  /// <summary>
  /// Reads field headers until Stop. Fields 1 to 3 must arrive as String and fields 4 to 7 as I32;
  /// any other combination, like an unknown ID, is consumed by TProtocolUtil.Skip. A field that
  /// appears twice keeps its last value.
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
            Type_booster = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Item_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Boost_rate = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Started_ago = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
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
    TStruct struc = new TStruct("MsgBooster");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Strings need both the flag and a non-null value. A flagged null is left out, so a reader
    // sees that field as absent.
    if (Type_booster != null && __isset.type_booster) {
      field.Name = "type_booster";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_booster);
      oprot.WriteFieldEnd();
    }
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    // Integers depend only on the flag: an Item_count set to 0 is sent as 0, while an Item_count
    // never set is not sent at all.
    if (__isset.item_count) {
      field.Name = "item_count";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Item_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.boost_rate) {
      field.Name = "boost_rate";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Boost_rate);
      oprot.WriteFieldEnd();
    }
    if (__isset.started_ago) {
      field.Name = "started_ago";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Started_ago);
      oprot.WriteFieldEnd();
    }
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    // The stop marker after field 7 is what ends the reader's loop; without it, the reader would
    // take the following bytes as another field header.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all seven values whether or not they are flagged. Null strings leave nothing after
  /// their labels, and unset integers show 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBooster(");
    __sb.Append("Type_booster: ");
    __sb.Append(Type_booster);
    __sb.Append(",Name: ");
    __sb.Append(Name);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Item_count: ");
    __sb.Append(Item_count);
    __sb.Append(",Boost_rate: ");
    __sb.Append(Boost_rate);
    __sb.Append(",Started_ago: ");
    __sb.Append(Started_ago);
    __sb.Append(",Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(")");
    return __sb.ToString();
  }

}
