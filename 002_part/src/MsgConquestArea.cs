/*
 * Wraps a list of MsgConquestFort entries and converts it between LitJson data and a Thrift
 * protocol stream, passing each element to MsgConquestFort's own Read and Write. The Forts setter
 * marks presence. Both Read methods build a fresh list and add the elements in source order,
 * replacing any earlier list. Write emits the list only when it is both marked and non-null.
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
public class MsgConquestArea : TBase
{
  private List<MsgConquestFort> _forts;

  public MsgConquestArea() {
  }

  public List<MsgConquestFort> Forts
  {
    get
    {
      return _forts;
    }
    set
    {
      __isset.forts = true;
      this._forts = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool forts;
  }

  /// <summary>
  /// The key is "1" with use_schema, otherwise "forts". The value is walked by index as a JSON
  /// array, so three entries give three forts in the same order.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_forts = null;
    if (use_schema) {
      key_forts = "1";
    }else {
      key_forts = "forts";
    }
    if (_value[key_forts] != null) {
      this.__isset.forts = true;
      Forts = new List<MsgConquestFort>();
      JsonData _list1 = _value[key_forts];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgConquestFort _elem3;
        _elem3 = new MsgConquestFort();
        _elem3.Read(_list1[_i2], use_schema);
        Forts.Add(_elem3);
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
          // The list header gives the element count. Exactly that many structs are read before
          // ReadListEnd, which keeps the stream in step for the next field.
          if (field.Type == TType.List) {
            {
              Forts = new List<MsgConquestFort>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgConquestFort _elem6;
                _elem6 = new MsgConquestFort();
                _elem6.Read(iprot);
                Forts.Add(_elem6);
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
    TStruct struc = new TStruct("MsgConquestArea");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An empty list is still written, as a header with count 0. It reads back as an empty, marked
    // list rather than an absent one.
    if (Forts != null && __isset.forts) {
      field.Name = "forts";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Forts.Count));
        foreach (MsgConquestFort _iter7 in Forts)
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

  /// <summary>
  /// Appending the list calls List&lt;T&gt;.ToString, which shows the type name rather than the
  /// forts.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestArea(");
    __sb.Append("Forts: ");
    __sb.Append(Forts);
    __sb.Append(")");
    return __sb.ToString();
  }

}
