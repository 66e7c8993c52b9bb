/*
 * Carries the building-type string for a repair request and converts it between a LitJson tree, a
 * Thrift stream and a readable string. Both readers store the value through the property, which
 * also raises its __isset flag. Write sends field 1 only if the value is non-null and the flag is
 * set, so a new, untouched instance writes an empty struct.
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
public class MsgBuildingRepairRequest : TBase
{
  private string _type_building;

  public MsgBuildingRepairRequest() {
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

  /// <summary>
  /// Assigning null through the property sets the flag, but Write still leaves the field out
  /// because it also checks for null.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_building;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_type_building = null;
    // Under use_schema the key is the field ID "1", otherwise it is "type_building". The choice
    // must match the style in which the JSON was written.
    if (use_schema) {
      key_type_building = "1";
    }else {
      key_type_building = "type_building";
    }
    if (_value[key_type_building] != null) {
      this.__isset.type_building = true;
      Type_building = (string)_value[key_type_building];
    }
  }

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
          // A field 1 of any type other than String is skipped, so Type_building keeps its
          // previous value.
          if (field.Type == TType.String) {
            Type_building = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgBuildingRepairRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Type_building != null && __isset.type_building) {
      field.Name = "type_building";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_building);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBuildingRepairRequest(");
    __sb.Append("Type_building: ");
    __sb.Append(Type_building);
    __sb.Append(")");
    return __sb.ToString();
  }

}
