/*
 * Holds a list of MsgTowerFloor structs for the MsgTowerFloorindexResponse message. Each reader
 * builds a new MsgTowerFloor per element and lets it parse its own part of the same LitJson array
 * or Thrift stream. Write emits a Struct list header and then each floor's own Write. The setter
 * raises the flag that Write checks, and a missing field leaves the existing list untouched.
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
public class MsgTowerFloorindexResponse : TBase
{
  private List<MsgTowerFloor> _tower_floors;

  public MsgTowerFloorindexResponse() {
  }

  public List<MsgTowerFloor> Tower_floors
  {
    get
    {
      return _tower_floors;
    }
    set
    {
      __isset.tower_floors = true;
      this._tower_floors = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool tower_floors;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // The key is "1" under use_schema, otherwise "tower_floors". Each element receives the same
    // use_schema choice.
    string key_tower_floors = null;
    if (use_schema) {
      key_tower_floors = "1";
    }else {
      key_tower_floors = "tower_floors";
    }
    if (_value[key_tower_floors] != null) {
      this.__isset.tower_floors = true;
      // A new list replaces the old one, and floors keep their array order, so element 0 of the
      // JSON array becomes Tower_floors[0].
      Tower_floors = new List<MsgTowerFloor>();
      JsonData _list1 = _value[key_tower_floors];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgTowerFloor _elem3;
        _elem3 = new MsgTowerFloor();
        _elem3.Read(_list1[_i2], use_schema);
        Tower_floors.Add(_elem3);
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
          // A field with ID 1 that is not a List is skipped entirely, leaving Tower_floors as it
          // was.
          if (field.Type == TType.List) {
            {
              Tower_floors = new List<MsgTowerFloor>();
              // The header count decides how many floor structs are read. Each floor reads up to
              // its own Stop marker before the next one begins.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgTowerFloor _elem6;
                _elem6 = new MsgTowerFloor();
                _elem6.Read(iprot);
                Tower_floors.Add(_elem6);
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
    TStruct struc = new TStruct("MsgTowerFloorindexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Tower_floors != null && __isset.tower_floors) {
      field.Name = "tower_floors";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header records the count taken here, so the list must not change while the loop
        // writes each floor.
        oprot.WriteListBegin(new TList(TType.Struct, Tower_floors.Count));
        foreach (MsgTowerFloor _iter7 in Tower_floors)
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
    StringBuilder __sb = new StringBuilder("MsgTowerFloorindexResponse(");
    __sb.Append("Tower_floors: ");
    // This prints the list's type name, not the floors.
    __sb.Append(Tower_floors);
    __sb.Append(")");
    return __sb.ToString();
  }

}
