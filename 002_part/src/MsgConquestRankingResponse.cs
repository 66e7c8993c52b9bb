/*
 * Returns a ranking as a list of MsgColosseumRanker entries, converting it between LitJson data
 * and a Thrift protocol stream. Each entry is read and written by MsgColosseumRanker itself, so
 * its member and win count follow that type's presence rules. The Rankers setter marks presence.
 * Both Read methods replace the list with a new one filled in source order, and Write emits it
 * only when it is marked and non-null.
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
public class MsgConquestRankingResponse : TBase
{
  private List<MsgColosseumRanker> _rankers;

  public MsgConquestRankingResponse() {
  }

  public List<MsgColosseumRanker> Rankers
  {
    get
    {
      return _rankers;
    }
    set
    {
      __isset.rankers = true;
      this._rankers = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool rankers;
  }

  /// <summary>
  /// The key is "1" with use_schema, otherwise "rankers". The same use_schema value is passed to
  /// each entry, so with names an entry looks like {"member": {...}, "win_count": 4}.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_rankers = null;
    if (use_schema) {
      key_rankers = "1";
    }else {
      key_rankers = "rankers";
    }
    if (_value[key_rankers] != null) {
      this.__isset.rankers = true;
      Rankers = new List<MsgColosseumRanker>();
      JsonData _list1 = _value[key_rankers];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgColosseumRanker _elem3;
        _elem3 = new MsgColosseumRanker();
        _elem3.Read(_list1[_i2], use_schema);
        Rankers.Add(_elem3);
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
              Rankers = new List<MsgColosseumRanker>();
              // The header count sets how many ranker structs are read. For a count of 2, two
              // entries are appended before ReadListEnd.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgColosseumRanker _elem6;
                _elem6 = new MsgColosseumRanker();
                _elem6.Read(iprot);
                Rankers.Add(_elem6);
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
    TStruct struc = new TStruct("MsgConquestRankingResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An empty list is still written with count 0. A null list is left out even though its flag is
    // set.
    if (Rankers != null && __isset.rankers) {
      field.Name = "rankers";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Rankers.Count));
        foreach (MsgColosseumRanker _iter7 in Rankers)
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
  /// The list is shown by its type name, so the entries do not appear.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestRankingResponse(");
    __sb.Append("Rankers: ");
    __sb.Append(Rankers);
    __sb.Append(")");
    return __sb.ToString();
  }

}
