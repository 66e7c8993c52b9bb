/*
 * Defines a serializable record of four optional strings for a unit summary. It can be read from
 * LitJson data or a Thrift protocol, written back to Thrift, and printed. Setters raise per-field
 * __isset flags. Write emits a field only when its flag is raised and its value is non-null. The
 * readers change only the fields found in the input.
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
public class MsgUnitSimple : TBase
{
  /// <summary>
  /// All four strings start as null and their flags start as false.
  /// </summary>
  private string _name;
  private string _type_unit;
  private string _unit_id;
  private string _icon_id;

  public MsgUnitSimple() {
  }

  public string Name
  {
    get
    {
      return _name;
    }
    // Assigning null still raises the flag, but Write skips a null value anyway, so the field is
    // simply absent from the output.
    set
    {
      __isset.name = true;
      this._name = value;
    }
  }

  public string Type_unit
  {
    get
    {
      return _type_unit;
    }
    set
    {
      __isset.type_unit = true;
      this._type_unit = value;
    }
  }

  public string Unit_id
  {
    get
    {
      return _unit_id;
    }
    set
    {
      __isset.unit_id = true;
      this._unit_id = value;
    }
  }

  public string Icon_id
  {
    get
    {
      return _icon_id;
    }
    set
    {
      __isset.icon_id = true;
      this._icon_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool name;
    public bool type_unit;
    public bool unit_id;
    public bool icon_id;
  }

  /// <summary>
  /// With use_schema true the keys are "1" to "4" in declaration order. Otherwise they are the
  /// snake_case field names. A key that is missing leaves its field untouched.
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
      // The string cast relies on LitJson's conversion, so the JSON value is expected to be a
      // string.
      Name = (string)_value[key_name];
    }
    string key_type_unit = null;
    if (use_schema) {
      key_type_unit = "2";
    }else {
      key_type_unit = "type_unit";
    }
    if (_value[key_type_unit] != null) {
      this.__isset.type_unit = true;
      Type_unit = (string)_value[key_type_unit];
    }
    string key_unit_id = null;
    if (use_schema) {
      key_unit_id = "3";
    }else {
      key_unit_id = "unit_id";
    }
    if (_value[key_unit_id] != null) {
      this.__isset.unit_id = true;
      Unit_id = (string)_value[key_unit_id];
    }
    string key_icon_id = null;
    if (use_schema) {
      key_icon_id = "4";
    }else {
      key_icon_id = "icon_id";
    }
    if (_value[key_icon_id] != null) {
      this.__isset.icon_id = true;
      Icon_id = (string)_value[key_icon_id];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker. A string field whose wire type is not String, or any
  /// unknown ID, is skipped so that the reader stays aligned with the stream.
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
            Type_unit = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Unit_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Icon_id = iprot.ReadString();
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
  /// Each field needs both a non-null value and a raised flag. A value assigned directly through
  /// __isset without the setter still needs to be non-null.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgUnitSimple");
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
    if (Type_unit != null && __isset.type_unit) {
      field.Name = "type_unit";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_unit);
      oprot.WriteFieldEnd();
    }
    if (Unit_id != null && __isset.unit_id) {
      field.Name = "unit_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Unit_id);
      oprot.WriteFieldEnd();
    }
    if (Icon_id != null && __isset.icon_id) {
      field.Name = "icon_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Icon_id);
      oprot.WriteFieldEnd();
    }
    // The Stop marker ends the struct for Read's loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// StringBuilder appends nothing for a null string, so unset fields appear as an empty value
  /// after their label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgUnitSimple(");
    __sb.Append("Name: ");
    __sb.Append(Name);
    __sb.Append(",Type_unit: ");
    __sb.Append(Type_unit);
    __sb.Append(",Unit_id: ");
    __sb.Append(Unit_id);
    __sb.Append(",Icon_id: ");
    __sb.Append(Icon_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
