/*
 * Holds one report record of fourteen fields (eight strings, five ints and one bool) and converts
 * it to and from JSON or a Thrift protocol. Field IDs run 1 to 14 in declaration order, and the
 * same numbers serve as JSON keys when schema mode is on. Every setter raises a matching __isset
 * flag. Write emits the eight string fields only when they are flagged and non-null, and the int
 * and bool fields whenever they are flagged. Both readers assign through the setters, so decoded
 * fields round-trip through Write, while keys missing from the input leave earlier values in
 * place.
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
public class MsgReport : TBase
{
  /// <summary>
  /// Fields 1 to 8 are strings, and each is written only when it is flagged and non-null.
  /// </summary>
  private string _id;
  private string _type_report;
  private string _type_party;
  private string _type_sentiment;
  private string _title;
  private string _desc;
  private string _link_id;
  private string _legion_id;
  /// <summary>
  /// Fields 9 to 14 are value types, so an unset one reads as 0 or false, and Write decides by the
  /// flag alone.
  /// </summary>
  private int _created_at;
  private bool _is_revengable;
  /// <summary>
  /// Revenge_morale and the three pillage counts are plain ints with no range check in this class.
  /// </summary>
  private int _revenge_morale;
  private int _pillage_gold;
  private int _pillage_food;
  private int _pillage_medal;

  public MsgReport() {
  }

  public string Id
  {
    get
    {
      return _id;
    }
    // Like every setter below, this raises its flag even for null or 0. Assigning null here marks
    // the field as set, yet Write still omits it.
    set
    {
      __isset.id = true;
      this._id = value;
    }
  }

  public string Type_report
  {
    get
    {
      return _type_report;
    }
    set
    {
      __isset.type_report = true;
      this._type_report = value;
    }
  }

  public string Type_party
  {
    get
    {
      return _type_party;
    }
    set
    {
      __isset.type_party = true;
      this._type_party = value;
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

  /// <summary>
  /// Field 7. MsgReportBattleRequest also has a string field named link_id, as its field 2.
  /// </summary>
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

  /// <summary>
  /// A 32-bit int sent with wire type I32 as field 9. Both readers assign it through this setter.
  /// </summary>
  public int Created_at
  {
    get
    {
      return _created_at;
    }
    set
    {
      __isset.created_at = true;
      this._created_at = value;
    }
  }

  /// <summary>
  /// Assigning false still raises the flag, so an explicit false is written while an untouched one
  /// is not.
  /// </summary>
  public bool Is_revengable
  {
    get
    {
      return _is_revengable;
    }
    set
    {
      __isset.is_revengable = true;
      this._is_revengable = value;
    }
  }

  public int Revenge_morale
  {
    get
    {
      return _revenge_morale;
    }
    set
    {
      __isset.revenge_morale = true;
      this._revenge_morale = value;
    }
  }

  public int Pillage_gold
  {
    get
    {
      return _pillage_gold;
    }
    set
    {
      __isset.pillage_gold = true;
      this._pillage_gold = value;
    }
  }

  public int Pillage_food
  {
    get
    {
      return _pillage_food;
    }
    set
    {
      __isset.pillage_food = true;
      this._pillage_food = value;
    }
  }

  public int Pillage_medal
  {
    get
    {
      return _pillage_medal;
    }
    set
    {
      __isset.pillage_medal = true;
      this._pillage_medal = value;
    }
  }

  /// <summary>
  /// Fourteen flags, one per field in the same order. Because the struct is public, clearing a flag
  /// directly drops that field from Write without changing its value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool type_report;
    public bool type_party;
    public bool type_sentiment;
    public bool title;
    public bool desc;
    public bool link_id;
    public bool legion_id;
    public bool created_at;
    public bool is_revengable;
    public bool revenge_morale;
    public bool pillage_gold;
    public bool pillage_food;
    public bool pillage_medal;
  }

  /// <summary>
  /// Each field follows the same pattern: pick the key by mode, test for presence, then cast and
  /// assign. With use_schema the keys are "1" to "14"; otherwise they are the snake_case field
  /// names. Example: use_schema false with {"title":"x","pillage_gold":120} sets Title and
  /// Pillage_gold only, and the other twelve fields and flags stay as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_id = null;
    if (use_schema) {
      key_id = "1";
    }else {
      key_id = "id";
    }
    // The field is taken only when the lookup gives a non-null value; both the flag line and the
    // setter mark it as set.
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_type_report = null;
    if (use_schema) {
      key_type_report = "2";
    }else {
      key_type_report = "type_report";
    }
    if (_value[key_type_report] != null) {
      this.__isset.type_report = true;
      Type_report = (string)_value[key_type_report];
    }
    string key_type_party = null;
    if (use_schema) {
      key_type_party = "3";
    }else {
      key_type_party = "type_party";
    }
    if (_value[key_type_party] != null) {
      this.__isset.type_party = true;
      Type_party = (string)_value[key_type_party];
    }
    string key_type_sentiment = null;
    if (use_schema) {
      key_type_sentiment = "4";
    }else {
      key_type_sentiment = "type_sentiment";
    }
    if (_value[key_type_sentiment] != null) {
      this.__isset.type_sentiment = true;
      Type_sentiment = (string)_value[key_type_sentiment];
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
    string key_desc = null;
    if (use_schema) {
      key_desc = "6";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_link_id = null;
    if (use_schema) {
      key_link_id = "7";
    }else {
      key_link_id = "link_id";
    }
    if (_value[key_link_id] != null) {
      this.__isset.link_id = true;
      Link_id = (string)_value[key_link_id];
    }
    string key_legion_id = null;
    if (use_schema) {
      key_legion_id = "8";
    }else {
      key_legion_id = "legion_id";
    }
    if (_value[key_legion_id] != null) {
      this.__isset.legion_id = true;
      Legion_id = (string)_value[key_legion_id];
    }
    string key_created_at = null;
    if (use_schema) {
      key_created_at = "9";
    }else {
      key_created_at = "created_at";
    }
    if (_value[key_created_at] != null) {
      this.__isset.created_at = true;
      Created_at = (int)_value[key_created_at];
    }
    // Key "10" in schema mode. From here the numeric keys have two digits and still equal the
    // Thrift field IDs.
    string key_is_revengable = null;
    if (use_schema) {
      key_is_revengable = "10";
    }else {
      key_is_revengable = "is_revengable";
    }
    // Is_revengable uses the bool cast, and keys 11 to 14 below go back to int casts.
    if (_value[key_is_revengable] != null) {
      this.__isset.is_revengable = true;
      Is_revengable = (bool)_value[key_is_revengable];
    }
    string key_revenge_morale = null;
    if (use_schema) {
      key_revenge_morale = "11";
    }else {
      key_revenge_morale = "revenge_morale";
    }
    if (_value[key_revenge_morale] != null) {
      this.__isset.revenge_morale = true;
      Revenge_morale = (int)_value[key_revenge_morale];
    }
    string key_pillage_gold = null;
    if (use_schema) {
      key_pillage_gold = "12";
    }else {
      key_pillage_gold = "pillage_gold";
    }
    if (_value[key_pillage_gold] != null) {
      this.__isset.pillage_gold = true;
      Pillage_gold = (int)_value[key_pillage_gold];
    }
    string key_pillage_food = null;
    if (use_schema) {
      key_pillage_food = "13";
    }else {
      key_pillage_food = "pillage_food";
    }
    if (_value[key_pillage_food] != null) {
      this.__isset.pillage_food = true;
      Pillage_food = (int)_value[key_pillage_food];
    }
    string key_pillage_medal = null;
    if (use_schema) {
      key_pillage_medal = "14";
    }else {
      key_pillage_medal = "pillage_medal";
    }
    if (_value[key_pillage_medal] != null) {
      this.__isset.pillage_medal = true;
      Pillage_medal = (int)_value[key_pillage_medal];
    }
  }

  /// <summary>
  /// Each incoming ID is matched here and its wire type checked: String for 1 to 8, I32 for 9 and
  /// 11 to 14, and Bool for 10. A mismatched type or an unknown ID is passed over with
  /// TProtocolUtil.Skip.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Loops until the Stop marker, and a repeated ID overwrites the value read earlier.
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
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Type_report = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Type_party = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Type_sentiment = iprot.ReadString();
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
        case 6:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Link_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Created_at must arrive as I32; any other wire type for ID 9 is skipped.
        case 9:
          if (field.Type == TType.I32) {
            Created_at = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // ID 10 is the only Bool field. If it arrives with another wire type it is skipped, and
        // Is_revengable keeps its earlier value.
        case 10:
          if (field.Type == TType.Bool) {
            Is_revengable = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Revenge_morale = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Pillage_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            Pillage_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            Pillage_medal = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 14 are consumed whole by Skip, so the stream stays aligned for the next
        // field header.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Fields are emitted in ID order from 1 to 14, followed by the Stop marker that the Thrift
  /// reader loops on.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgReport");
    oprot.WriteStructBegin(struc);
    // A single TField is reused, so every block must reset Name, Type and ID before
    // WriteFieldBegin, or it would carry the previous field's values.
    TField field = new TField();
    // String blocks check for null as well as the flag, so a flagged null string is omitted.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Type_report != null && __isset.type_report) {
      field.Name = "type_report";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_report);
      oprot.WriteFieldEnd();
    }
    if (Type_party != null && __isset.type_party) {
      field.Name = "type_party";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_party);
      oprot.WriteFieldEnd();
    }
    if (Type_sentiment != null && __isset.type_sentiment) {
      field.Name = "type_sentiment";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_sentiment);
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
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (Link_id != null && __isset.link_id) {
      field.Name = "link_id";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Link_id);
      oprot.WriteFieldEnd();
    }
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    // Value-type blocks check the flag alone. Example: a report with only Title = "t" and
    // Pillage_gold = 0 assigned writes field 5 and field 12 (value 0), then Stop.
    if (__isset.created_at) {
      field.Name = "created_at";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Created_at);
      oprot.WriteFieldEnd();
    }
    // The bool goes out with WriteBool under ID 10, which matches the Bool check in the Thrift
    // reader.
    if (__isset.is_revengable) {
      field.Name = "is_revengable";
      field.Type = TType.Bool;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_revengable);
      oprot.WriteFieldEnd();
    }
    if (__isset.revenge_morale) {
      field.Name = "revenge_morale";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Revenge_morale);
      oprot.WriteFieldEnd();
    }
    if (__isset.pillage_gold) {
      field.Name = "pillage_gold";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pillage_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.pillage_food) {
      field.Name = "pillage_food";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pillage_food);
      oprot.WriteFieldEnd();
    }
    if (__isset.pillage_medal) {
      field.Name = "pillage_medal";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Pillage_medal);
      oprot.WriteFieldEnd();
    }
    // WriteFieldStop ends the field list, and it is the marker the reading loop breaks on.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists all fourteen fields in declaration order regardless of their flags. A null string
  /// appends nothing, and an unset int shows as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgReport(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Type_report: ");
    __sb.Append(Type_report);
    __sb.Append(",Type_party: ");
    __sb.Append(Type_party);
    __sb.Append(",Type_sentiment: ");
    __sb.Append(Type_sentiment);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",Link_id: ");
    __sb.Append(Link_id);
    __sb.Append(",Legion_id: ");
    __sb.Append(Legion_id);
    __sb.Append(",Created_at: ");
    __sb.Append(Created_at);
    __sb.Append(",Is_revengable: ");
    __sb.Append(Is_revengable);
    __sb.Append(",Revenge_morale: ");
    __sb.Append(Revenge_morale);
    __sb.Append(",Pillage_gold: ");
    __sb.Append(Pillage_gold);
    __sb.Append(",Pillage_food: ");
    __sb.Append(Pillage_food);
    __sb.Append(",Pillage_medal: ");
    __sb.Append(Pillage_medal);
    __sb.Append(")");
    return __sb.ToString();
  }

}
