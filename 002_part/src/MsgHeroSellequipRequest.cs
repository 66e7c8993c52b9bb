/*
 * Holds a list of equipment id strings and converts it between LitJson data, Thrift protocol input
 * and Thrift protocol output. Assigning Equip_ids sets __isset.equip_ids. Write checks that flag
 * together with a null test before emitting field 1. Both Read paths build a fresh list from their
 * source, and JSON lookups use "1" or "equip_ids" as chosen by use_schema.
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
public class MsgHeroSellequipRequest : TBase
{
  private List<string> _equip_ids;

  public MsgHeroSellequipRequest() {
  }

  public List<string> Equip_ids
  {
    get
    {
      return _equip_ids;
    }
    set
    {
      // The flag is raised for any assignment, so setting null still counts as set but writes
      // nothing.
      __isset.equip_ids = true;
      this._equip_ids = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool equip_ids;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_equip_ids = null;
    if (use_schema) {
      key_equip_ids = "1";
    }else {
      key_equip_ids = "equip_ids";
    }
    if (_value[key_equip_ids] != null) {
      this.__isset.equip_ids = true;
      // Each read starts a new list; for ["e1","e2"] the result has two items in that order.
      Equip_ids = new List<string>();
      JsonData _list1 = _value[key_equip_ids];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Equip_ids.Add(_elem3);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Loops over fields until the Stop type. Fields that never appear keep the instance's prior
    // values, so reusing an object can carry old data forward.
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
              // If field 1 appears twice, the second list replaces the first.
              Equip_ids = new List<string>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
                Equip_ids.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            // When field 1 has the wrong wire type it is skipped, and Equip_ids is left unchanged.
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
    TStruct struc = new TStruct("MsgHeroSellequipRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Written only when flagged and non-null; an empty list is still written, with a count of 0.
    if (Equip_ids != null && __isset.equip_ids) {
      field.Name = "equip_ids";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Equip_ids.Count));
        foreach (string _iter7 in Equip_ids)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // This is the stop marker that Read(TProtocol) waits for.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroSellequipRequest(");
    __sb.Append("Equip_ids: ");
    // Shows the List type name rather than the ids, or nothing after the label when the list is
    // null.
    __sb.Append(Equip_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}
