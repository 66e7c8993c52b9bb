/*
 * Carries a list of MsgResearch entries and converts it to and from a LitJson array or a Thrift
 * list, delegating each element to MsgResearch's own Read and Write. Each reader builds a new list
 * when the field is present, so a read replaces any earlier list rather than appending to it.
 * Setting the property raises __isset.researches, and Write sends the list only when flagged and
 * non-null.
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
public class MsgResearchIndexResponse : TBase
{
  private List<MsgResearch> _researches;

  public MsgResearchIndexResponse() {
  }

  public List<MsgResearch> Researches
  {
    get
    {
      return _researches;
    }
    set
    {
      __isset.researches = true;
      this._researches = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool researches;
  }

  /// <summary>
  /// The JSON value is walked by index as an array; each element becomes a fresh MsgResearch read
  /// with the same use_schema, so an empty array yields an empty but flagged list.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_researches = null;
    if (use_schema) {
      key_researches = "1";
    }else {
      key_researches = "researches";
    }
    if (_value[key_researches] != null) {
      this.__isset.researches = true;
      Researches = new List<MsgResearch>();
      JsonData _list1 = _value[key_researches];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgResearch _elem3;
        _elem3 = new MsgResearch();
        _elem3.Read(_list1[_i2], use_schema);
        Researches.Add(_elem3);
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
              Researches = new List<MsgResearch>();
              // The list header gives the element count, and exactly that many MsgResearch structs
              // are read before ReadListEnd.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgResearch _elem6;
                _elem6 = new MsgResearch();
                _elem6.Read(iprot);
                Researches.Add(_elem6);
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
    TStruct struc = new TStruct("MsgResearchIndexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Researches != null && __isset.researches) {
      field.Name = "researches";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and the current Count, so a reader knows how many
        // nested structs follow; each entry then writes its own struct frame.
        oprot.WriteListBegin(new TList(TType.Struct, Researches.Count));
        foreach (MsgResearch _iter7 in Researches)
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
  /// The list is appended through its own ToString, so its entries are not expanded here.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgResearchIndexResponse(");
    __sb.Append("Researches: ");
    __sb.Append(Researches);
    __sb.Append(")");
    return __sb.ToString();
  }

}
