/*
 * Carries a list of MsgTower entries under field ID 1, with the same fields, JSON keys and wire
 * layout as MsgTowerIndexResponse. The JSON Read builds a new list from a LitJson array. The
 * Thrift Read builds one from a list header and per-element reads. Write sends the list only when
 * Towers is non-null and its setter has raised the flag.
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
public class MsgTowerResetResponse : TBase
{
  private List<MsgTower> _towers;

  public MsgTowerResetResponse() {
  }

  public List<MsgTower> Towers
  {
    get
    {
      return _towers;
    }
    set
    {
      __isset.towers = true;
      this._towers = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool towers;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_towers = null;
    if (use_schema) {
      key_towers = "1";
    }else {
      key_towers = "towers";
    }
    if (_value[key_towers] != null) {
      this.__isset.towers = true;
      Towers = new List<MsgTower>();
      JsonData _list1 = _value[key_towers];
      // The loop runs over the JSON array's Count; an empty array gives an empty but flagged list,
      // which Write still sends as a zero-length list.
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgTower _elem3;
        _elem3 = new MsgTower();
        _elem3.Read(_list1[_i2], use_schema);
        Towers.Add(_elem3);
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
              Towers = new List<MsgTower>();
              // The list header gives the element count, and each MsgTower then reads its own
              // struct from the stream in sequence.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgTower _elem6;
                _elem6 = new MsgTower();
                _elem6.Read(iprot);
                Towers.Add(_elem6);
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
    TStruct struc = new TStruct("MsgTowerResetResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Towers != null && __isset.towers) {
      field.Name = "towers";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header carries the struct element type and the count before any element, matching
        // what the Thrift Read consumes.
        oprot.WriteListBegin(new TList(TType.Struct, Towers.Count));
        foreach (MsgTower _iter7 in Towers)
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
    StringBuilder __sb = new StringBuilder("MsgTowerResetResponse(");
    __sb.Append("Towers: ");
    __sb.Append(Towers);
    __sb.Append(")");
    return __sb.ToString();
  }

}
