/*
 * Holds a tower id string and a list of floor id strings for the MsgTowerFloorindexRequest
 * message. It converts them between LitJson data, a Thrift protocol stream and a debug string. The
 * setters raise the __isset flags that Write checks together with a null test. Readers leave a
 * field unchanged when the input lacks it, and a list present in the input replaces the old list
 * entirely.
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
public class MsgTowerFloorindexRequest : TBase
{
  private string _tower_id;
  private List<string> _tower_floors;

  public MsgTowerFloorindexRequest() {
  }

  public string Tower_id
  {
    get
    {
      return _tower_id;
    }
    set
    {
      __isset.tower_id = true;
      this._tower_id = value;
    }
  }

  public List<string> Tower_floors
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
    public bool tower_id;
    public bool tower_floors;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // use_schema picks the numeric keys "1" and "2", which match the Thrift IDs in Write, instead
    // of the field names.
    string key_tower_id = null;
    if (use_schema) {
      key_tower_id = "1";
    }else {
      key_tower_id = "tower_id";
    }
    if (_value[key_tower_id] != null) {
      this.__isset.tower_id = true;
      Tower_id = (string)_value[key_tower_id];
    }
    string key_tower_floors = null;
    if (use_schema) {
      key_tower_floors = "2";
    }else {
      key_tower_floors = "tower_floors";
    }
    if (_value[key_tower_floors] != null) {
      this.__isset.tower_floors = true;
      // The list is rebuilt from the JSON array in order. An empty array yields an empty, flagged
      // list, which Write still sends as a list of 0.
      Tower_floors = new List<string>();
      JsonData _list1 = _value[key_tower_floors];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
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
      // ID 1 must be String and ID 2 must be List; mismatches and unknown IDs are skipped so the
      // stream stays aligned.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Tower_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Tower_floors = new List<string>();
              // Exactly the header's count of strings is read, for example 3 for a header of 3,
              // before ReadListEnd.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgTowerFloorindexRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Tower_id != null && __isset.tower_id) {
      field.Name = "tower_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Tower_id);
      oprot.WriteFieldEnd();
    }
    // A list that is set but empty is still written, with a count of 0. A null or unflagged list
    // is omitted.
    if (Tower_floors != null && __isset.tower_floors) {
      field.Name = "tower_floors";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header declares String elements and the current count, so the list must not change
        // while the loop runs.
        oprot.WriteListBegin(new TList(TType.String, Tower_floors.Count));
        foreach (string _iter7 in Tower_floors)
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
    StringBuilder __sb = new StringBuilder("MsgTowerFloorindexRequest(");
    __sb.Append("Tower_id: ");
    __sb.Append(Tower_id);
    __sb.Append(",Tower_floors: ");
    // This prints the list's type name, not the floor ids.
    __sb.Append(Tower_floors);
    __sb.Append(")");
    return __sb.ToString();
  }

}
