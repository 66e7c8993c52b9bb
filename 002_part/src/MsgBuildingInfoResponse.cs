/*
 * Returns a list of building records together with a resource record, converting both between
 * LitJson trees, Thrift streams and a readable string. Each list element and the resource are new
 * objects filled by their own Read, which is given the same use_schema value. When written, they
 * go through their own Write inside this struct. Each property setter raises its __isset flag, and
 * Write emits a field only when that flag is set and the value is non-null.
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
public class MsgBuildingInfoResponse : TBase
{
  private List<MsgBuilding> _buildings;
  private MsgResource _resource;

  public MsgBuildingInfoResponse() {
  }

  public List<MsgBuilding> Buildings
  {
    get
    {
      return _buildings;
    }
    set
    {
      __isset.buildings = true;
      this._buildings = value;
    }
  }

  public MsgResource Resource
  {
    get
    {
      return _resource;
    }
    set
    {
      __isset.resource = true;
      this._resource = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool buildings;
    public bool resource;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_buildings = null;
    if (use_schema) {
      key_buildings = "1";
    }else {
      key_buildings = "buildings";
    }
    // Buildings is rebuilt from scratch, so earlier entries are dropped. Each array item becomes
    // one new MsgBuilding, so a three-item array gives Count 3.
    if (_value[key_buildings] != null) {
      this.__isset.buildings = true;
      Buildings = new List<MsgBuilding>();
      JsonData _list1 = _value[key_buildings];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgBuilding _elem3;
        _elem3 = new MsgBuilding();
        _elem3.Read(_list1[_i2], use_schema);
        Buildings.Add(_elem3);
      }
    }
    string key_resource = null;
    if (use_schema) {
      key_resource = "2";
    }else {
      key_resource = "resource";
    }
    // The resource key follows the same rule as the list: "2" with use_schema and "resource"
    // otherwise, which matches Thrift field ID 2.
    if (_value[key_resource] != null) {
      this.__isset.resource = true;
      Resource = new MsgResource();
      Resource.Read(_value[key_resource], use_schema);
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
          if (field.Type == TType.List) {
            {
              // The list is replaced before any element is read. If reading an element fails,
              // Buildings holds only the elements added up to that point.
              Buildings = new List<MsgBuilding>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgBuilding _elem6;
                _elem6 = new MsgBuilding();
                _elem6.Read(iprot);
                Buildings.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Resource = new MsgResource();
            Resource.Read(iprot);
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
    TStruct struc = new TStruct("MsgBuildingInfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Buildings != null && __isset.buildings) {
      field.Name = "buildings";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and the current count. Each building is then written
        // through its own Write, in list order.
        oprot.WriteListBegin(new TList(TType.Struct, Buildings.Count));
        foreach (MsgBuilding _iter7 in Buildings)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Resource != null && __isset.resource) {
      field.Name = "resource";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Resource.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBuildingInfoResponse(");
    __sb.Append("Buildings: ");
    __sb.Append(Buildings);
    __sb.Append(",Resource: ");
    __sb.Append(Resource);
    __sb.Append(")");
    return __sb.ToString();
  }

}
