/*
 * Carries a name and two integer values and converts them to and from JSON and a Thrift protocol
 * stream. Setters raise __isset flags, Write emits only flagged fields, and both Read overloads
 * fill properties through the setters, so loaded fields become flagged. Field IDs 1 to 3 double as
 * the JSON keys when use_schema is true.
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
public class MsgInvestor : TBase
{
  private string _name;
  private int _dev;
  private int _grade_bonus;

  public MsgInvestor() {
  }

  public string Name
  {
    get
    {
      return _name;
    }
    set
    {
      // Setting Name to null still raises the flag, but Write then leaves the field out because it
      // also checks for null.
      __isset.name = true;
      this._name = value;
    }
  }

  public int Dev
  {
    get
    {
      return _dev;
    }
    set
    {
      __isset.dev = true;
      this._dev = value;
    }
  }

  public int Grade_bonus
  {
    get
    {
      return _grade_bonus;
    }
    set
    {
      __isset.grade_bonus = true;
      this._grade_bonus = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool name;
    public bool dev;
    public bool grade_bonus;
  }

  /// <summary>
  /// Example: with use_schema true, {"1":"x","2":5} sets Name to "x" and Dev to 5, and leaves
  /// Grade_bonus and its flag unchanged.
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
    string key_dev = null;
    if (use_schema) {
      key_dev = "2";
    }else {
      key_dev = "dev";
    }
    if (_value[key_dev] != null) {
      this.__isset.dev = true;
      Dev = (int)_value[key_dev];
    }
    string key_grade_bonus = null;
    if (use_schema) {
      key_grade_bonus = "3";
    }else {
      key_grade_bonus = "grade_bonus";
    }
    if (_value[key_grade_bonus] != null) {
      this.__isset.grade_bonus = true;
      Grade_bonus = (int)_value[key_grade_bonus];
    }
  }

  /// <summary>
  /// Unknown IDs, and known IDs that arrive with an unexpected type, are skipped rather than
  /// rejected, so the loop always runs on to the Stop marker.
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
          if (field.Type == TType.I32) {
            Dev = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Grade_bonus = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgInvestor");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Name != null && __isset.name) {
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
    }
    // Integer fields are written whenever they are flagged, even when the value is zero.
    if (__isset.dev) {
      field.Name = "dev";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Dev);
      oprot.WriteFieldEnd();
    }
    if (__isset.grade_bonus) {
      field.Name = "grade_bonus";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Grade_bonus);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Shows all three fields regardless of their flags, so an unset Dev prints as 0, the same as a
  /// set zero.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgInvestor(");
    __sb.Append("Name: ");
    __sb.Append(Name);
    __sb.Append(",Dev: ");
    __sb.Append(Dev);
    __sb.Append(",Grade_bonus: ");
    __sb.Append(Grade_bonus);
    __sb.Append(")");
    return __sb.ToString();
  }

}
