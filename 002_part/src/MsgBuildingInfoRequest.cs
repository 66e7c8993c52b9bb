/*
 * Carries a list of building-type strings for an info request and converts it between a LitJson
 * array, a Thrift list field and a readable string. Both readers replace the list with a new one
 * and add the elements in input order. Write emits a list header with the element count, followed
 * by each string, but only when the list is non-null and its flag is set.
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
public class MsgBuildingInfoRequest : TBase
{
  private List<string> _type_buildings;

  public MsgBuildingInfoRequest() {
  }

  public List<string> Type_buildings
  {
    get
    {
      return _type_buildings;
    }
    set
    {
      __isset.type_buildings = true;
      this._type_buildings = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_buildings;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_type_buildings = null;
    if (use_schema) {
      key_type_buildings = "1";
    }else {
      key_type_buildings = "type_buildings";
    }
    // The JSON node is indexed by position from 0 to Count-1, so ["a","b"] yields a two-element
    // list. An empty array still sets the flag and produces an empty list, which Write then sends
    // as a zero-length list.
    if (_value[key_type_buildings] != null) {
      this.__isset.type_buildings = true;
      Type_buildings = new List<string>();
      JsonData _list1 = _value[key_type_buildings];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Type_buildings.Add(_elem3);
      }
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
              // The element count comes from the list header, so exactly that many strings are
              // read before ReadListEnd.
              Type_buildings = new List<string>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
                Type_buildings.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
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
    TStruct struc = new TStruct("MsgBuildingInfoRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Type_buildings != null && __isset.type_buildings) {
      field.Name = "type_buildings";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header count is taken before the loop. The list must not be changed while it is
        // being written, or the header and the number of strings sent would disagree.
        oprot.WriteListBegin(new TList(TType.String, Type_buildings.Count));
        foreach (string _iter7 in Type_buildings)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBuildingInfoRequest(");
    __sb.Append("Type_buildings: ");
    __sb.Append(Type_buildings);
    __sb.Append(")");
    return __sb.ToString();
  }

}
