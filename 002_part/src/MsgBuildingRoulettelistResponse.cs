/*
 * Holds a list of roulette records and converts it between a LitJson array, a Thrift list field
 * and a readable string. Both readers discard any earlier list and build a new one, whose entries
 * are filled by MsgRoulette's own Read. Write sends the list as field 1, with its element type and
 * count followed by each entry, but only when the list is non-null and flagged in __isset.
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
public class MsgBuildingRoulettelistResponse : TBase
{
  private List<MsgRoulette> _roulettes;

  public MsgBuildingRoulettelistResponse() {
  }

  public List<MsgRoulette> Roulettes
  {
    get
    {
      return _roulettes;
    }
    set
    {
      __isset.roulettes = true;
      this._roulettes = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool roulettes;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_roulettes = null;
    if (use_schema) {
      key_roulettes = "1";
    }else {
      key_roulettes = "roulettes";
    }
    // With use_schema the key is "1", otherwise it is "roulettes". Nested entries are read with
    // the same setting, so the key style must be the same throughout the tree.
    if (_value[key_roulettes] != null) {
      this.__isset.roulettes = true;
      Roulettes = new List<MsgRoulette>();
      JsonData _list1 = _value[key_roulettes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgRoulette _elem3;
        _elem3 = new MsgRoulette();
        _elem3.Read(_list1[_i2], use_schema);
        Roulettes.Add(_elem3);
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
          // Only a List wire type is accepted for ID 1. Any other type is skipped, and the
          // existing Roulettes value and its flag stay as they were.
          if (field.Type == TType.List) {
            {
              Roulettes = new List<MsgRoulette>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgRoulette _elem6;
                _elem6 = new MsgRoulette();
                _elem6.Read(iprot);
                Roulettes.Add(_elem6);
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
    TStruct struc = new TStruct("MsgBuildingRoulettelistResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Roulettes != null && __isset.roulettes) {
      field.Name = "roulettes";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The count in the header must equal the number of entries that follow, which holds as
        // long as the list is not modified during the loop.
        oprot.WriteListBegin(new TList(TType.Struct, Roulettes.Count));
        foreach (MsgRoulette _iter7 in Roulettes)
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
    StringBuilder __sb = new StringBuilder("MsgBuildingRoulettelistResponse(");
    __sb.Append("Roulettes: ");
    __sb.Append(Roulettes);
    __sb.Append(")");
    return __sb.ToString();
  }

}
