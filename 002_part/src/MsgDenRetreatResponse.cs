/*
 * Carries a list of MsgHero entries and reads or writes it through Thrift or LitJson, with field
 * number 1 used in both. Each element is handled by MsgHero's own Read or Write, which gets the
 * same protocol or the same use_schema choice. Write sends the list only when Heroes is non-null
 * and flagged as set. An empty but set list is still written, as a list header with count 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

[Serializable]
public class MsgDenRetreatResponse : TBase
{
  private List<MsgHero> _heroes;

  // Isset
  [Serializable]
  public struct Isset {
    public bool heroes;
  }
  public Isset __isset;

  public MsgDenRetreatResponse() {
  }

  public List<MsgHero> Heroes
  {
    get
    {
      return _heroes;
    }
    set
    {
      __isset.heroes = true;
      this._heroes = value;
    }
  }

  public void Read (JsonData _val, bool use_schema)
  {
    string heroes_key = null;
    if (use_schema) { heroes_key = "1"; } else { heroes_key = "heroes"; }
    if (null != _val[heroes_key]) {
      __isset.heroes = true;
      // A new list replaces any earlier one rather than appending, so reading twice keeps only the
      // heroes from the second input.
      Heroes = new List<MsgHero>();
      JsonData _info = _val[heroes_key];
      // Elements are read in index order, so the list keeps the order of the JSON array.
      for (int _i = 0; _i < _info.Count; ++_i)
      {
        MsgHero _item = new MsgHero();
        _item.Read(_info[_i], use_schema);
        Heroes.Add(_item);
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
          // The list header gives the element count, and exactly that many structs are read before
          // ReadListEnd.
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              TList _list20 = iprot.ReadListBegin();
              for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
              {
                MsgHero _elem22 = new MsgHero();
                _elem22 = new MsgHero();
                _elem22.Read(iprot);
                Heroes.Add(_elem22);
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
    TStruct struc = new TStruct("MsgDenRetreatResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header records the element type as Struct and the current count, so the list must
        // not change while the loop below runs.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter23 in Heroes)
        {
          _iter23.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDenRetreatResponse(");
    __sb.Append("Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(")");
    return __sb.ToString();
  }

}
