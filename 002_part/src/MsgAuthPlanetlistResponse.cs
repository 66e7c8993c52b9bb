/*
 * Carries an optional list of MsgPlanet records and converts it between Thrift protocol streams
 * and LitJson trees. Both readers allocate a new list and hand each element to MsgPlanet's Read.
 * On the JSON path they pass use_schema down, so nested keys follow the same naming choice. Write
 * produces field 1 as a list of structs, prefixing it with the element count and then writing each
 * planet in list order. The list is emitted only when __isset.planet_list is set and Planet_list
 * is non-null.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

namespace TTypes
{
  [Serializable]
  public class MsgAuthPlanetlistResponse : TBase
  {
    private List<MsgPlanet> _planet_list;

    public MsgAuthPlanetlistResponse() {
    }

    public List<MsgPlanet> Planet_list
    {
      get
      {
        return _planet_list;
      }
      set
      {
        __isset.planet_list = true;
        this._planet_list = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool planet_list;
    }

    public void Read (JsonData _value, bool use_schema)
    {
      string key_planet_list = null;
      if (use_schema) {
        key_planet_list = "1";
      }else {
        key_planet_list = "planet_list";
      }
      if (_value[key_planet_list] != null) {
        this.__isset.planet_list = true;
        // Assigning through the property also sets the flag, and the new list discards any planets
        // from an earlier read.
        Planet_list = new List<MsgPlanet>();
        JsonData _list1 = _value[key_planet_list];
        // Elements are read by position, so for a three-element array the indices 0, 1 and 2 each
        // produce one MsgPlanet in the same order.
        for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
          MsgPlanet _elem3;
          _elem3 = new MsgPlanet();
          _elem3.Read(_list1[_i2], use_schema);
          Planet_list.Add(_elem3);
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
                Planet_list = new List<MsgPlanet>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  MsgPlanet _elem6;
                  _elem6 = new MsgPlanet();
                  _elem6.Read(iprot);
                  Planet_list.Add(_elem6);
                }
                // ReadListEnd follows the last element so the protocol can close the list before
                // the field itself is ended.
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
      TStruct struc = new TStruct("MsgAuthPlanetlistResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Planet_list != null && __isset.planet_list) {
        field.Name = "planet_list";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Planet_list.Count));
          foreach (MsgPlanet _iter7 in Planet_list)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthPlanetlistResponse(");
      __sb.Append("Planet_list: ");
      __sb.Append(Planet_list);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
