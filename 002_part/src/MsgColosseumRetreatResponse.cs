/*
 * Holds a retreat reply made of one colosseum object and a list of heroes, and converts it to and
 * from LitJson trees and Thrift protocols. The setters and both Read methods record presence in
 * __isset. Write sends only flagged, non-null fields, colosseum as field 1 and heroes as field 2,
 * then a stop marker.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgColosseumRetreatResponse : TBase
{
  private MsgColosseum _colosseum;
  private List<MsgHero> _heroes;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool colosseum;
    public bool heroes;
  }

  public MsgColosseumRetreatResponse() {
  }

  public MsgColosseum Colosseum {
    get {
      return _colosseum;
    }
    set {
      __isset.colosseum = true;
      this._colosseum = value;
    }
  }

  public List<MsgHero> Heroes {
    get {
      return _heroes;
    }
    set {
      __isset.heroes = true;
      this._heroes = value;
    }
  }

  /// <summary>
  /// The key depends on use_schema: "1" and "2" when true, "colosseum" and "heroes" when false. A
  /// null entry leaves the earlier field and its flag untouched.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _f_name_id = null;
    if (use_schema) {
      _f_name_id = "1";
    }
    else {
      _f_name_id = "colosseum";
    }
    if (_v_a_l_u_e[_f_name_id] != null) {
      __isset.colosseum = true;
      // A fresh MsgColosseum is created before reading, so any object this instance already held
      // is replaced rather than updated in place.
      this._colosseum = new MsgColosseum();
      _colosseum.Read(_v_a_l_u_e[_f_name_id], use_schema);
    }
    string _f_name_id0 = null;
    if (use_schema) {
      _f_name_id0 = "2";
    }
    else {
      _f_name_id0 = "heroes";
    }
    // The element count follows the JSON array. An empty array gives an empty but flagged list,
    // which Write still sends as a zero-length list.
    if (_v_a_l_u_e[_f_name_id0] != null) {
      __isset.heroes = true;
      this._heroes = new List<MsgHero>();
      JsonData _iter12 = _v_a_l_u_e[_f_name_id0];
      for (int _i12 = 0; _i12 < _iter12.Count; _i12++) {
        MsgHero _elem13 = new MsgHero();
        _elem13.Read(_iter12[_i12], use_schema);
        _heroes.Add(_elem13);
      }
    }
  }

  /// <summary>
  /// Loops until the Stop field. Ids other than 1 and 2, or either id arriving with a different
  /// wire type, are skipped so the remaining fields still decode.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Colosseum = new MsgColosseum();
            Colosseum.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              TList _list14 = iprot.ReadListBegin();
              for( int _i15 = 0; _i15 < _list14.Count; ++_i15)
              {
                MsgHero _elem16 = new MsgHero();
                _elem16 = new MsgHero();
                _elem16.Read(iprot);
                Heroes.Add(_elem16);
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
    TStruct struc = new TStruct("MsgColosseumRetreatResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both the flag and a non-null reference are required. Assigning null through the setter
    // raises the flag but still keeps the field off the wire.
    if (Colosseum != null && __isset.colosseum) {
      field.Name = "colosseum";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Colosseum.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter17 in Heroes)
        {
          _iter17.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgColosseumRetreatResponse(");
    __sb.Append("Colosseum: ");
    // A null colosseum prints as <null> rather than as nothing.
    __sb.Append(Colosseum== null ? "<null>" : Colosseum.ToString());
    __sb.Append(",Heroes: ");
    __sb.Append(Heroes);
    __sb.Append(")");
    return __sb.ToString();
  }

}
