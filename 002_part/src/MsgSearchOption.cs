/*
 * Describes one search option with seven optional fields: four strings with IDs 1 to 4, and the
 * integers need_gold, need_time and tavern_lv with IDs 5 to 7. It converts them to and from a
 * LitJson tree or a Thrift protocol stream, and MsgSearch also reads and writes it as a list
 * element. Both Read methods assign through the setters, which mark presence in __isset, and Write
 * emits only flagged fields, so a read-then-write round trip keeps the same set of present fields.
 * The grade values stay strings and are never parsed or compared here.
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
public class MsgSearchOption : TBase
{
  private string _grade_max_advanced;
  private string _grade_max_regular;
  private string _grade_min_advanced;
  private string _grade_min_regular;
  private int _need_gold;
  private int _need_time;
  private int _tavern_lv;

  public MsgSearchOption() {
  }

  public string Grade_max_advanced
  {
    get
    {
      return _grade_max_advanced;
    }
    set
    {
      __isset.grade_max_advanced = true;
      this._grade_max_advanced = value;
    }
  }

  public string Grade_max_regular
  {
    get
    {
      return _grade_max_regular;
    }
    set
    {
      __isset.grade_max_regular = true;
      this._grade_max_regular = value;
    }
  }

  public string Grade_min_advanced
  {
    get
    {
      return _grade_min_advanced;
    }
    set
    {
      __isset.grade_min_advanced = true;
      this._grade_min_advanced = value;
    }
  }

  public string Grade_min_regular
  {
    get
    {
      return _grade_min_regular;
    }
    set
    {
      __isset.grade_min_regular = true;
      this._grade_min_regular = value;
    }
  }

  public int Need_gold
  {
    get
    {
      return _need_gold;
    }
    set
    {
      __isset.need_gold = true;
      this._need_gold = value;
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

  public int Tavern_lv
  {
    get
    {
      return _tavern_lv;
    }
    set
    {
      __isset.tavern_lv = true;
      this._tavern_lv = value;
    }
  }

  /// <summary>
  /// One flag per field. Setters raise them and nothing here lowers them, so a field once loaded
  /// stays marked until a caller clears its flag in place.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool grade_max_advanced;
    public bool grade_max_regular;
    public bool grade_min_advanced;
    public bool grade_min_regular;
    public bool need_gold;
    public bool need_time;
    public bool tavern_lv;
  }

  /// <summary>
  /// Keys are the field IDs as strings ("1" to "7") when use_schema is true and the field names
  /// otherwise. The key style is chosen once per call, so only keys of that style are read.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_grade_max_advanced = null;
    if (use_schema) {
      key_grade_max_advanced = "1";
    }else {
      key_grade_max_advanced = "grade_max_advanced";
    }
    if (_value[key_grade_max_advanced] != null) {
      this.__isset.grade_max_advanced = true;
      Grade_max_advanced = (string)_value[key_grade_max_advanced];
    }
    string key_grade_max_regular = null;
    if (use_schema) {
      key_grade_max_regular = "2";
    }else {
      key_grade_max_regular = "grade_max_regular";
    }
    if (_value[key_grade_max_regular] != null) {
      this.__isset.grade_max_regular = true;
      Grade_max_regular = (string)_value[key_grade_max_regular];
    }
    string key_grade_min_advanced = null;
    if (use_schema) {
      key_grade_min_advanced = "3";
    }else {
      key_grade_min_advanced = "grade_min_advanced";
    }
    if (_value[key_grade_min_advanced] != null) {
      this.__isset.grade_min_advanced = true;
      Grade_min_advanced = (string)_value[key_grade_min_advanced];
    }
    string key_grade_min_regular = null;
    if (use_schema) {
      key_grade_min_regular = "4";
    }else {
      key_grade_min_regular = "grade_min_regular";
    }
    if (_value[key_grade_min_regular] != null) {
      this.__isset.grade_min_regular = true;
      Grade_min_regular = (string)_value[key_grade_min_regular];
    }
    string key_need_gold = null;
    if (use_schema) {
      key_need_gold = "5";
    }else {
      key_need_gold = "need_gold";
    }
    // Only a non-null lookup assigns the field; otherwise the earlier value and flag stay. For
    // example, reading {"need_gold":50} with use_schema false into an object with Tavern_lv 3 sets
    // Need_gold to 50 and leaves Tavern_lv at 3.
    if (_value[key_need_gold] != null) {
      this.__isset.need_gold = true;
      Need_gold = (int)_value[key_need_gold];
    }
    string key_need_time = null;
    if (use_schema) {
      key_need_time = "6";
    }else {
      key_need_time = "need_time";
    }
    if (_value[key_need_time] != null) {
      this.__isset.need_time = true;
      Need_time = (int)_value[key_need_time];
    }
    string key_tavern_lv = null;
    if (use_schema) {
      key_tavern_lv = "7";
    }else {
      key_tavern_lv = "tavern_lv";
    }
    if (_value[key_tavern_lv] != null) {
      this.__isset.tavern_lv = true;
      Tavern_lv = (int)_value[key_tavern_lv];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // The loop ends only at the Stop field header. Fields may come in any order, and a repeated ID
    // keeps the last value read.
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // Each case checks the wire type as well as the ID, e.g. field 1 sent as I32 is skipped
          // and Grade_max_advanced keeps its prior value.
          if (field.Type == TType.String) {
            Grade_max_advanced = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Grade_max_regular = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Grade_min_advanced = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Grade_min_regular = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Need_gold = iprot.ReadI32();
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
            Tavern_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs other than 1 to 7 are skipped with their full contents, so a peer that sends extra
        // fields does not break this reader.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgSearchOption");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field, and each block sets name, type and ID before
    // WriteFieldBegin, so nothing carries over from the previous field.
    TField field = new TField();
    // String fields need a set flag and a non-null value, so assigning null to a grade property
    // omits that field.
    if (Grade_max_advanced != null && __isset.grade_max_advanced) {
      field.Name = "grade_max_advanced";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Grade_max_advanced);
      oprot.WriteFieldEnd();
    }
    if (Grade_max_regular != null && __isset.grade_max_regular) {
      field.Name = "grade_max_regular";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Grade_max_regular);
      oprot.WriteFieldEnd();
    }
    if (Grade_min_advanced != null && __isset.grade_min_advanced) {
      field.Name = "grade_min_advanced";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Grade_min_advanced);
      oprot.WriteFieldEnd();
    }
    if (Grade_min_regular != null && __isset.grade_min_regular) {
      field.Name = "grade_min_regular";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Grade_min_regular);
      oprot.WriteFieldEnd();
    }
    // Integer fields depend on the flag alone, so Need_gold = 0 writes field 5 with value 0, while
    // a never-set Need_gold writes nothing.
    if (__isset.need_gold) {
      field.Name = "need_gold";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_gold);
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
    if (__isset.tavern_lv) {
      field.Name = "tavern_lv";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Tavern_lv);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the struct for the reader loop, which is how MsgSearch's list reader
    // finds where one element ends and the next begins.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field in ID order whether set or not: unset integers show 0 and null strings show
  /// nothing, e.g. a fresh option gives MsgSearchOption(Grade_max_advanced: ,Grade_max_regular:
  /// ,Grade_min_advanced: ,Grade_min_regular: ,Need_gold: 0,Need_time: 0,Tavern_lv: 0).
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSearchOption(");
    __sb.Append("Grade_max_advanced: ");
    __sb.Append(Grade_max_advanced);
    __sb.Append(",Grade_max_regular: ");
    __sb.Append(Grade_max_regular);
    __sb.Append(",Grade_min_advanced: ");
    __sb.Append(Grade_min_advanced);
    __sb.Append(",Grade_min_regular: ");
    __sb.Append(Grade_min_regular);
    __sb.Append(",Need_gold: ");
    __sb.Append(Need_gold);
    __sb.Append(",Need_time: ");
    __sb.Append(Need_time);
    __sb.Append(",Tavern_lv: ");
    __sb.Append(Tavern_lv);
    __sb.Append(")");
    return __sb.ToString();
  }

}
