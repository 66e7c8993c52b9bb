/*
 * Transports a list of MsgChaosCube entries under field ID 1. It can be decoded from LitJson data
 * or a Thrift stream and encoded to Thrift. Decoding replaces the whole list with newly built
 * elements, and encoding sends the list only when it is non-null and its flag is set.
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
public class MsgItemChaoscubeinfoResponse : TBase
{
  private List<MsgChaosCube> _chaos_cubes;

  public MsgItemChaoscubeinfoResponse() {
  }

  public List<MsgChaosCube> Chaos_cubes
  {
    get
    {
      return _chaos_cubes;
    }
    set
    {
      __isset.chaos_cubes = true;
      this._chaos_cubes = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool chaos_cubes;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_chaos_cubes = null;
    if (use_schema) {
      key_chaos_cubes = "1";
    }else {
      key_chaos_cubes = "chaos_cubes";
    }
    if (_value[key_chaos_cubes] != null) {
      this.__isset.chaos_cubes = true;
      // An empty JSON array still raises the flag and leaves an empty list. Write then sends a
      // list header with count 0.
      Chaos_cubes = new List<MsgChaosCube>();
      JsonData _list1 = _value[key_chaos_cubes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgChaosCube _elem3;
        _elem3 = new MsgChaosCube();
        _elem3.Read(_list1[_i2], use_schema);
        Chaos_cubes.Add(_elem3);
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
          // A field 1 carrying anything other than a list is skipped, so Chaos_cubes keeps its
          // prior value.
          if (field.Type == TType.List) {
            {
              Chaos_cubes = new List<MsgChaosCube>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgChaosCube _elem6;
                _elem6 = new MsgChaosCube();
                _elem6.Read(iprot);
                Chaos_cubes.Add(_elem6);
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
    TStruct struc = new TStruct("MsgItemChaoscubeinfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Chaos_cubes != null && __isset.chaos_cubes) {
      field.Name = "chaos_cubes";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The element count is taken from the list when the header is written. Changing the list
        // while this loop is running would make the enumeration throw.
        oprot.WriteListBegin(new TList(TType.Struct, Chaos_cubes.Count));
        foreach (MsgChaosCube _iter7 in Chaos_cubes)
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
    StringBuilder __sb = new StringBuilder("MsgItemChaoscubeinfoResponse(");
    __sb.Append("Chaos_cubes: ");
    // Only the list's type name appears here; the cube entries themselves are not expanded.
    __sb.Append(Chaos_cubes);
    __sb.Append(")");
    return __sb.ToString();
  }

}
