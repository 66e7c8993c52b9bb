/*
 * Carries a single list of MsgLegion entries and converts it between a LitJson array, a Thrift
 * list field and a log string. MsgLegion's own methods read and write each element, and the
 * Legions setter raises the flag that Write checks.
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
public class MsgRankingLegionResponse : TBase
{
  private List<MsgLegion> _legions;

  public MsgRankingLegionResponse() {
  }

  /// <summary>
  /// The list is held by reference, so changes made to it after assignment are what Write will
  /// send.
  /// </summary>
  public List<MsgLegion> Legions
  {
    get
    {
      return _legions;
    }
    set
    {
      __isset.legions = true;
      this._legions = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legions;
  }

  /// <summary>
  /// Reads the array under key "1" or "legions" and rebuilds the list from scratch. It creates one
  /// new MsgLegion per element in array order and passes use_schema down to each.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_legions = null;
    if (use_schema) {
      key_legions = "1";
    }else {
      key_legions = "legions";
    }
    if (_value[key_legions] != null) {
      this.__isset.legions = true;
      Legions = new List<MsgLegion>();
      JsonData _list1 = _value[key_legions];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgLegion _elem3;
        _elem3 = new MsgLegion();
        _elem3.Read(_list1[_i2], use_schema);
        Legions.Add(_elem3);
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
          // A List field is read as a count header followed by that many MsgLegion structs. Any
          // other wire type is skipped whole.
          if (field.Type == TType.List) {
            {
              Legions = new List<MsgLegion>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgLegion _elem6;
                _elem6 = new MsgLegion();
                _elem6.Read(iprot);
                Legions.Add(_elem6);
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
    TStruct struc = new TStruct("MsgRankingLegionResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Writing needs both the flag and a non-null list; an empty list is still written, with a
    // count of 0.
    if (Legions != null && __isset.legions) {
      field.Name = "legions";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Legions.Count));
        foreach (MsgLegion _iter7 in Legions)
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
    StringBuilder __sb = new StringBuilder("MsgRankingLegionResponse(");
    __sb.Append("Legions: ");
    __sb.Append(Legions);
    __sb.Append(")");
    return __sb.ToString();
  }

}
