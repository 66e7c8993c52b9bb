/*
 * Defines four message structs that move the same data between objects, Thrift's field-tagged
 * binary encoding and LitJson trees. Each property setter stores its value and raises a matching
 * flag in the struct's Isset field. The readers fill properties through those setters, and Write
 * checks the flags so that only assigned fields go onto the wire. On the Thrift side fields are
 * matched by numeric ID; on the JSON side they are matched either by that ID as a string or by the
 * field's snake_case name, chosen per call. MsgMissionIndexResponse nests a list of MsgMission and
 * hands each element's encoding and decoding to that type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Holds three string fields with Thrift IDs 1 to 3. A newly constructed instance has all three
/// null and every flag false, so Write on it emits only the stop marker.
/// </summary>
[Serializable]
public class MsgMessageSendRequest : TBase
{
  private string _target_lord_id;
  private string _title;
  private string _contents;

  /// <summary>
  /// __isset is a public struct held by value, so a copy taken from it is a snapshot. Only changes
  /// made through this field or through the setters affect what Write emits.
  /// </summary>
  public Isset __isset;
  /// <summary>
  /// One flag per field, all false by default. A flag records that a value was assigned, even null;
  /// Write treats that case differently for strings than for ints.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool target_lord_id;
    public bool title;
    public bool contents;
  }

  /// <summary>
  /// Leaves all fields at their defaults and all flags false. Values arrive through the setters or
  /// through one of the Read overloads.
  /// </summary>
  public MsgMessageSendRequest() {
  }

  /// <summary>
  /// Maps to Thrift field ID 1 and, in JSON, to key "1" or "target_lord_id" depending on
  /// use_schema.
  /// </summary>
  public string Target_lord_id
  {
    get
    {
      return _target_lord_id;
    }
    // Assigning any value, null included, marks the field as set. Nothing in the class clears the
    // flag again; only a direct write to __isset can.
    set
    {
      __isset.target_lord_id = true;
      this._target_lord_id = value;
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

  public string Contents
  {
    get
    {
      return _contents;
    }
    set
    {
      __isset.contents = true;
      this._contents = value;
    }
  }

  /// <summary>
  /// Fills fields from a JSON object. With use_schema true the keys are the field IDs as strings
  /// ("1", "2", "3"); otherwise they are the snake_case names. A field is assigned only when the
  /// indexer yields a non-null JsonData, so the other fields keep their previous values and flags.
  /// Example: with use_schema false and "title" holding "hi", Title becomes "hi" and __isset.title
  /// is true.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field_name;
    if(use_schema) field_name = "1";
    else field_name = "target_lord_id";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.target_lord_id = true;
      // The explicit cast goes through JsonData's conversion to string, so the JSON value must
      // hold a string.
      Target_lord_id = (string)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "2";
    else field_name = "title";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.title = true;
      Title = (string)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "3";
    else field_name = "contents";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.contents = true;
      Contents = (string)_v_a_l_u_e[field_name];
    }
  }

  /// <summary>
  /// Decodes a struct from a Thrift protocol by looping over field headers until the Stop marker. A
  /// known ID is accepted only with its expected wire type. A type mismatch or an unknown ID is
  /// passed to TProtocolUtil.Skip, which keeps the stream aligned for the next header. Fields
  /// absent from the stream keep their current values, and if an ID repeats, the later value wins.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Target_lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Contents = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every field, skipped ones included, so each ReadFieldBegin is balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields in ascending ID order. Each string is written only when it has been assigned and
  /// is non-null, so a field set to null is left out just like one never set. The one TField is
  /// refilled for each field before WriteFieldBegin is called with it.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgMessageSendRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Target_lord_id != null && __isset.target_lord_id) {
      field.Name = "target_lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Target_lord_id);
      oprot.WriteFieldEnd();
    }
    if (Title != null && __isset.title) {
      field.Name = "title";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Title);
      oprot.WriteFieldEnd();
    }
    if (Contents != null && __isset.contents) {
      field.Name = "contents";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Contents);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the struct; the binary Read loop needs it to terminate.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a debug string of all three values whatever their flags say. A null string appends
  /// nothing, so an empty request prints "MsgMessageSendRequest(Target_lord_id: ,Title: ,Contents:
  /// )".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMessageSendRequest(");
    __sb.Append("Target_lord_id: ");
    __sb.Append(Target_lord_id);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(",Contents: ");
    __sb.Append(Contents);
    __sb.Append(")");
    return __sb.ToString();
  }

}

/// <summary>
/// Pairs a string Grade (ID 1) with an int Need_might (ID 2) and adds Clone.
/// </summary>
[Serializable]
public class MsgMightGrade : TBase, ICloneable
{
  /// <summary>
  /// Need_might defaults to 0. Only __isset.need_might tells that default apart from an assigned 0.
  /// </summary>
  private string _grade;
  private int _need_might;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool grade;
    public bool need_might;
  }

  public MsgMightGrade() {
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

  public int Need_might
  {
    get
    {
      return _need_might;
    }
    set
    {
      __isset.need_might = true;
      this._need_might = value;
    }
  }

  /// <summary>
  /// Uses the same key scheme as the other JSON readers: "1" and "2" with use_schema, otherwise
  /// "grade" and "need_might".
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field_name;
    if(use_schema) field_name = "1";
    else field_name = "grade";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.grade = true;
      Grade = (string)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "2";
    else field_name = "need_might";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.need_might = true;
      // The int cast needs the JSON value to hold an int; a number stored as a string will not
      // convert here.
      Need_might = (int)_v_a_l_u_e[field_name];
    }
  }

  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Grade = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // ID 2 is accepted only with an I32 header. Any other type, I64 included, is skipped and
          // Need_might stays unchanged.
          if (field.Type == TType.I32) {
            Need_might = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgMightGrade");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Grade != null && __isset.grade) {
      field.Name = "grade";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Grade);
      oprot.WriteFieldEnd();
    }
    // Ints have no null, so the flag alone decides. A Need_might never assigned stays 0 and is
    // left out, while one explicitly set to 0 is written as 0.
    if (__isset.need_might) {
      field.Name = "need_might";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_might);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMightGrade(");
    __sb.Append("Grade: ");
    __sb.Append(Grade);
    __sb.Append(",Need_might: ");
    __sb.Append(Need_might);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone makes a shallow copy. The Isset struct is copied by value, so the clone's
  /// flags change independently of the original's. The Grade reference is shared, and since strings
  /// cannot be changed in place, edits to one object never show in the other.
  /// </summary>
  public object Clone() {
    return this.MemberwiseClone();
  }

}

/// <summary>
/// Twelve fields with IDs 1 to 12: five strings and seven ints. Strings are written only when set
/// and non-null; ints are written whenever their flag is set.
/// </summary>
[Serializable]
public class MsgMission : TBase, ICloneable
{
  private string _id;
  private string _title;
  private int _need_level;
  private string _type_stat;
  private int _need_stat_val;
  private int _need_time;
  private int _reward_gold;
  private int _reward_food;
  private string _drop_item_id;
  private int _drop_item_pct;
  private string _drop_item_desc;
  private int _need_vip_level;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool title;
    public bool need_level;
    public bool type_stat;
    public bool need_stat_val;
    public bool need_time;
    public bool reward_gold;
    public bool reward_food;
    public bool drop_item_id;
    public bool drop_item_pct;
    public bool drop_item_desc;
    public bool need_vip_level;
  }

  /// <summary>
  /// Starts with every string null, every int 0 and every flag false.
  /// </summary>
  public MsgMission() {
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

  public int Need_level
  {
    get
    {
      return _need_level;
    }
    set
    {
      __isset.need_level = true;
      this._need_level = value;
    }
  }

  public string Type_stat
  {
    get
    {
      return _type_stat;
    }
    set
    {
      __isset.type_stat = true;
      this._type_stat = value;
    }
  }

  public int Need_stat_val
  {
    get
    {
      return _need_stat_val;
    }
    set
    {
      __isset.need_stat_val = true;
      this._need_stat_val = value;
    }
  }

  public int Need_time
  {
    get
    {
      return _need_time;
    }
    set
    {
      __isset.need_time = true;
      this._need_time = value;
    }
  }

  public int Reward_gold
  {
    get
    {
      return _reward_gold;
    }
    set
    {
      __isset.reward_gold = true;
      this._reward_gold = value;
    }
  }

  public int Reward_food
  {
    get
    {
      return _reward_food;
    }
    set
    {
      __isset.reward_food = true;
      this._reward_food = value;
    }
  }

  public string Drop_item_id
  {
    get
    {
      return _drop_item_id;
    }
    set
    {
      __isset.drop_item_id = true;
      this._drop_item_id = value;
    }
  }

  public int Drop_item_pct
  {
    get
    {
      return _drop_item_pct;
    }
    set
    {
      __isset.drop_item_pct = true;
      this._drop_item_pct = value;
    }
  }

  public string Drop_item_desc
  {
    get
    {
      return _drop_item_desc;
    }
    set
    {
      __isset.drop_item_desc = true;
      this._drop_item_desc = value;
    }
  }

  public int Need_vip_level
  {
    get
    {
      return _need_vip_level;
    }
    set
    {
      __isset.need_vip_level = true;
      this._need_vip_level = value;
    }
  }

  /// <summary>
  /// Reads the twelve fields in ID order. With use_schema the keys run "1" to "12" as strings, so
  /// "10" to "12" are two-character keys. Example: a mission holding "m1" under "1" and 5 under
  /// "3", read with use_schema true, gets Id "m1" and Need_level 5, with both flags raised.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field_name;
    if(use_schema) field_name = "1";
    else field_name = "id";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.id = true;
      Id = (string)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "2";
    else field_name = "title";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.title = true;
      Title = (string)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "3";
    else field_name = "need_level";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.need_level = true;
      Need_level = (int)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "4";
    else field_name = "type_stat";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.type_stat = true;
      Type_stat = (string)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "5";
    else field_name = "need_stat_val";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.need_stat_val = true;
      Need_stat_val = (int)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "6";
    else field_name = "need_time";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.need_time = true;
      Need_time = (int)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "7";
    else field_name = "reward_gold";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.reward_gold = true;
      Reward_gold = (int)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "8";
    else field_name = "reward_food";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.reward_food = true;
      Reward_food = (int)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "9";
    else field_name = "drop_item_id";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.drop_item_id = true;
      Drop_item_id = (string)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "10";
    else field_name = "drop_item_pct";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.drop_item_pct = true;
      Drop_item_pct = (int)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "11";
    else field_name = "drop_item_desc";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.drop_item_desc = true;
      Drop_item_desc = (string)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "12";
    else field_name = "need_vip_level";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.need_vip_level = true;
      Need_vip_level = (int)_v_a_l_u_e[field_name];
    }
  }

  /// <summary>
  /// Uses the same loop as the other binary readers. Each case pairs an ID with its wire type:
  /// String for IDs 1, 2, 4, 9 and 11, and I32 for IDs 3, 5, 6, 7, 8, 10 and 12.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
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
            Title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Need_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Type_stat = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Need_stat_val = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Need_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Reward_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Reward_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Drop_item_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Drop_item_pct = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            Drop_item_desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Need_vip_level = iprot.ReadI32();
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

  /// <summary>
  /// Continuing the example, if only Id and Need_level were assigned, this writes field 1 as a
  /// String and field 3 as an I32, then the stop marker. The other ten are left out because their
  /// flags are false.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgMission");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Title != null && __isset.title) {
      field.Name = "title";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Title);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_level) {
      field.Name = "need_level";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_level);
      oprot.WriteFieldEnd();
    }
    if (Type_stat != null && __isset.type_stat) {
      field.Name = "type_stat";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_stat);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_stat_val) {
      field.Name = "need_stat_val";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_stat_val);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_time) {
      field.Name = "need_time";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_gold) {
      field.Name = "reward_gold";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_food) {
      field.Name = "reward_food";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_food);
      oprot.WriteFieldEnd();
    }
    if (Drop_item_id != null && __isset.drop_item_id) {
      field.Name = "drop_item_id";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Drop_item_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.drop_item_pct) {
      field.Name = "drop_item_pct";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Drop_item_pct);
      oprot.WriteFieldEnd();
    }
    if (Drop_item_desc != null && __isset.drop_item_desc) {
      field.Name = "drop_item_desc";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Drop_item_desc);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_vip_level) {
      field.Name = "need_vip_level";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_vip_level);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all twelve values in ID order. An unset int shows as 0, which looks the same as an
  /// explicit 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMission(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(",Need_level: ");
    __sb.Append(Need_level);
    __sb.Append(",Type_stat: ");
    __sb.Append(Type_stat);
    __sb.Append(",Need_stat_val: ");
    __sb.Append(Need_stat_val);
    __sb.Append(",Need_time: ");
    __sb.Append(Need_time);
    __sb.Append(",Reward_gold: ");
    __sb.Append(Reward_gold);
    __sb.Append(",Reward_food: ");
    __sb.Append(Reward_food);
    __sb.Append(",Drop_item_id: ");
    __sb.Append(Drop_item_id);
    __sb.Append(",Drop_item_pct: ");
    __sb.Append(Drop_item_pct);
    __sb.Append(",Drop_item_desc: ");
    __sb.Append(Drop_item_desc);
    __sb.Append(",Need_vip_level: ");
    __sb.Append(Need_vip_level);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Makes a shallow copy like MsgMightGrade.Clone. Every member is a string, an int or the Isset
  /// struct, so the copy shares no changeable state with the original.
  /// </summary>
  public object Clone() {
    return this.MemberwiseClone();
  }

}

/// <summary>
/// Carries four scalar fields plus a list of MsgMission under ID 4, and has no Clone. The Missions
/// getter returns the stored List itself, so a caller that changes the list changes this response.
/// </summary>
[Serializable]
public class MsgMissionIndexResponse : TBase
{
  private string _status_mission;
  private string _hero_id;
  private int _remain_time;
  /// <summary>
  /// Stays null until Missions is assigned or filled by a reader.
  /// </summary>
  private System.Collections.Generic.List<MsgMission> _missions;
  private int _remain_chance;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool status_mission;
    public bool hero_id;
    public bool remain_time;
    public bool missions;
    public bool remain_chance;
  }

  public MsgMissionIndexResponse() {
  }

  public string Status_mission
  {
    get
    {
      return _status_mission;
    }
    set
    {
      __isset.status_mission = true;
      this._status_mission = value;
    }
  }

  public string Hero_id
  {
    get
    {
      return _hero_id;
    }
    set
    {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public int Remain_time
  {
    get
    {
      return _remain_time;
    }
    set
    {
      __isset.remain_time = true;
      this._remain_time = value;
    }
  }

  public System.Collections.Generic.List<MsgMission> Missions
  {
    get
    {
      return _missions;
    }
    set
    {
      __isset.missions = true;
      this._missions = value;
    }
  }

  public int Remain_chance
  {
    get
    {
      return _remain_chance;
    }
    set
    {
      __isset.remain_chance = true;
      this._remain_chance = value;
    }
  }

  /// <summary>
  /// Reads the scalars like the other JSON readers and treats the "missions" key (or "4") as an
  /// array of mission objects. Each element is read by MsgMission.Read with the same use_schema, so
  /// nested objects must use the same key style as the outer one.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string field_name;
    if(use_schema) field_name = "1";
    else field_name = "status_mission";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.status_mission = true;
      Status_mission = (string)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "2";
    else field_name = "hero_id";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.hero_id = true;
      Hero_id = (string)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "3";
    else field_name = "remain_time";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.remain_time = true;
      Remain_time = (int)_v_a_l_u_e[field_name];
    }
    if(use_schema) field_name = "4";
    else field_name = "missions";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.missions = true;
      // A fresh list replaces any earlier one, so repeated reads do not add to previous results.
      // An empty JSON array gives an empty, non-null list with the flag set.
      Missions = new System.Collections.Generic.List<MsgMission>();
      for(int _i_1 = 0; _i_1 < _v_a_l_u_e[field_name].Count; _i_1++)
      {
          MsgMission _list_item_2 = new MsgMission();
          // Each element is indexed by position and decoded into a new MsgMission before being
          // added, so list order follows the JSON array order.
          _list_item_2.Read(_v_a_l_u_e[field_name][_i_1], use_schema);
          Missions.Add(_list_item_2);
      }
    }
    if(use_schema) field_name = "5";
    else field_name = "remain_chance";
    if(_v_a_l_u_e[field_name] != null)
    {
      __isset.remain_chance = true;
      Remain_chance = (int)_v_a_l_u_e[field_name];
    }
  }

  /// <summary>
  /// Performs the binary decode as in the other structs, with field 4 holding a nested list of
  /// structs.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Status_mission = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Remain_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // The list header gives the element count. Each element is decoded by MsgMission.Read,
          // which consumes that struct up to its own stop marker, so the outer loop resumes at the
          // next field header.
          if (field.Type == TType.List) {
            {
              // A new list replaces any previous one, so if field 4 repeats, only its last
              // occurrence is kept.
              Missions = new System.Collections.Generic.List<MsgMission>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgMission _elem6;
                _elem6 = new MsgMission();
                _elem6.Read(iprot);
                Missions.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Remain_chance = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgMissionIndexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Status_mission != null && __isset.status_mission) {
      field.Name = "status_mission";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_mission);
      oprot.WriteFieldEnd();
    }
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.remain_time) {
      field.Name = "remain_time";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_time);
      oprot.WriteFieldEnd();
    }
    // The list is written only when non-null and flagged. An empty list still produces the field
    // with a zero-count list header.
    if (Missions != null && __isset.missions) {
      field.Name = "missions";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and the count before any element is written. Each
        // MsgMission.Write then emits its own fields and stop marker.
        oprot.WriteListBegin(new TList(TType.Struct, Missions.Count));
        foreach (MsgMission _iter7 in Missions)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.remain_chance) {
      field.Name = "remain_chance";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_chance);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Missions is appended through List's ToString, which gives the type name, so element contents
  /// do not appear in this string.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMissionIndexResponse(");
    __sb.Append("Status_mission: ");
    __sb.Append(Status_mission);
    __sb.Append(",Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Remain_time: ");
    __sb.Append(Remain_time);
    __sb.Append(",Missions: ");
    __sb.Append(Missions);
    __sb.Append(",Remain_chance: ");
    __sb.Append(Remain_chance);
    __sb.Append(")");
    return __sb.ToString();
  }

}
