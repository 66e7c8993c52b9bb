/*
 * Carries a quest id, two integer times and two type strings, and converts them to and from JSON
 * trees, Thrift protocol streams and a string form. Each property setter raises its own flag in
 * the shared __isset struct. Both Read methods assign through those setters, and Write checks the
 * flags so that only assigned fields are emitted. Reading either form leaves fields that are
 * absent from the input untouched, so a reused instance keeps its earlier values. Write emits
 * fields in ID order 1 to 5 and ends with the stop marker that Read's loop waits for.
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
public class MsgMissionQuestSimple : TBase
{
  private string _quest_id;
  /// <summary>
  /// Defaults to 0 until assigned, and the same holds for _total_time; only the __isset flag tells
  /// an assigned 0 from an unset one when writing.
  /// </summary>
  private int _remain_time;
  private string _type_building;
  private string _type_status;
  private int _total_time;

  public MsgMissionQuestSimple() {
  }

  public string Quest_id
  {
    get
    {
      return _quest_id;
    }
    // Any assignment raises the flag, even null; Write still leaves out a null string because it
    // also checks the reference.
    set
    {
      __isset.quest_id = true;
      this._quest_id = value;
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

  public string Type_building
  {
    get
    {
      return _type_building;
    }
    set
    {
      __isset.type_building = true;
      this._type_building = value;
    }
  }

  public string Type_status
  {
    get
    {
      return _type_status;
    }
    set
    {
      __isset.type_status = true;
      this._type_status = value;
    }
  }

  public int Total_time
  {
    get
    {
      return _total_time;
    }
    set
    {
      __isset.total_time = true;
      this._total_time = value;
    }
  }

  /// <summary>
  /// Per-field presence flags. As a struct field it starts all false on a new instance, and
  /// clearing a flag directly drops that field from the next Write without changing the stored
  /// value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool quest_id;
    public bool remain_time;
    public bool type_building;
    public bool type_status;
    public bool total_time;
  }

  /// <summary>
  /// use_schema picks the key style: true looks each field up by its Thrift ID as text, so Quest_id
  /// comes from key "1" and Total_time from "5"; false uses the field names, such as "quest_id". A
  /// field is assigned only when the lookup yields a non-null JsonData, and the two integer fields
  /// go through JsonData's explicit int conversion.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_quest_id = null;
    if (use_schema) {
      key_quest_id = "1";
    }else {
      key_quest_id = "quest_id";
    }
    if (_value[key_quest_id] != null) {
      this.__isset.quest_id = true;
      Quest_id = (string)_value[key_quest_id];
    }
    string key_remain_time = null;
    if (use_schema) {
      key_remain_time = "2";
    }else {
      key_remain_time = "remain_time";
    }
    if (_value[key_remain_time] != null) {
      this.__isset.remain_time = true;
      Remain_time = (int)_value[key_remain_time];
    }
    string key_type_building = null;
    if (use_schema) {
      key_type_building = "3";
    }else {
      key_type_building = "type_building";
    }
    if (_value[key_type_building] != null) {
      this.__isset.type_building = true;
      Type_building = (string)_value[key_type_building];
    }
    string key_type_status = null;
    if (use_schema) {
      key_type_status = "4";
    }else {
      key_type_status = "type_status";
    }
    if (_value[key_type_status] != null) {
      this.__isset.type_status = true;
      Type_status = (string)_value[key_type_status];
    }
    string key_total_time = null;
    if (use_schema) {
      key_total_time = "5";
    }else {
      key_total_time = "total_time";
    }
    if (_value[key_total_time] != null) {
      this.__isset.total_time = true;
      Total_time = (int)_value[key_total_time];
    }
  }

  /// <summary>
  /// Reads field headers until one has type Stop. A known ID is accepted only when its wire type
  /// matches: string for 1, 3 and 4, I32 for 2 and 5. Otherwise the value is skipped so the next
  /// header starts at the right place. Example: field 2 arriving as a string is skipped, and
  /// Remain_time keeps its prior value.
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
            Quest_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Remain_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Type_building = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Type_status = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Total_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Every field is closed here, skipped ones included, before the next header is read.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgMissionQuestSimple");
    oprot.WriteStructBegin(struc);
    // A single TField is reused; each block below overwrites Name, Type and ID before calling
    // WriteFieldBegin.
    TField field = new TField();
    if (Quest_id != null && __isset.quest_id) {
      field.Name = "quest_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Quest_id);
      oprot.WriteFieldEnd();
    }
    // Integer fields need only the flag, so an explicitly assigned 0 is written while a
    // never-assigned 0 is not.
    if (__isset.remain_time) {
      field.Name = "remain_time";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_time);
      oprot.WriteFieldEnd();
    }
    if (Type_building != null && __isset.type_building) {
      field.Name = "type_building";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_building);
      oprot.WriteFieldEnd();
    }
    if (Type_status != null && __isset.type_status) {
      field.Name = "type_status";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_status);
      oprot.WriteFieldEnd();
    }
    if (__isset.total_time) {
      field.Name = "total_time";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Total_time);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the field list; a reader's loop keeps reading headers until it sees
    // one.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null strings append as empty text, and the integers print whether or not their __isset flags
  /// are set.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMissionQuestSimple(");
    __sb.Append("Quest_id: ");
    __sb.Append(Quest_id);
    __sb.Append(",Remain_time: ");
    __sb.Append(Remain_time);
    __sb.Append(",Type_building: ");
    __sb.Append(Type_building);
    __sb.Append(",Type_status: ");
    __sb.Append(Type_status);
    __sb.Append(",Total_time: ");
    __sb.Append(Total_time);
    __sb.Append(")");
    return __sb.ToString();
  }

}
