/*
 * Returns the repaired building and the lord record after a repair, converting them between
 * LitJson trees, Thrift streams and a readable string. Each reader builds a new nested object and
 * lets its own Read fill it, passing use_schema down in the JSON case. Write hands each nested
 * object to its own Write. A nested field is sent only when it is non-null and its __isset flag is
 * set. Field IDs 1 and 2 are shared by the Thrift format and the schema-keyed JSON.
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
public class MsgBuildingRepairResponse : TBase
{
  private MsgBuilding _building;
  private MsgLord _lord;

  public MsgBuildingRepairResponse() {
  }

  public MsgBuilding Building
  {
    get
    {
      return _building;
    }
    set
    {
      __isset.building = true;
      this._building = value;
    }
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool building;
    public bool lord;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_building = null;
    if (use_schema) {
      key_building = "1";
    }else {
      key_building = "building";
    }
    // A new MsgBuilding replaces any previous one, so nothing from an earlier read survives in it.
    if (_value[key_building] != null) {
      this.__isset.building = true;
      Building = new MsgBuilding();
      Building.Read(_value[key_building], use_schema);
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "2";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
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
          if (field.Type == TType.Struct) {
            // The wire type is checked before reading. A field 1 with any other type is skipped,
            // and Building is left as it was.
            Building = new MsgBuilding();
            Building.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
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
    TStruct struc = new TStruct("MsgBuildingRepairResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Building != null && __isset.building) {
      field.Name = "building";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Building.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Building and Lord are checked separately and written in ID order, so either one can be
    // missing from the output.
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBuildingRepairResponse(");
    __sb.Append("Building: ");
    // A null nested object appends nothing, so its label is followed directly by the separator.
    __sb.Append(Building);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(")");
    return __sb.ToString();
  }

}
