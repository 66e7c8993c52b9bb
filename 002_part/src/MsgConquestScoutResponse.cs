/*
 * Carries the result of a scout: a conquest, its areas, its parties, a required morale value, a
 * fort and a second conquest. It converts these between objects, LitJson trees and Thrift protocol
 * streams. Each setter flags presence in __isset, both readers fill properties through those
 * setters, and Write emits flagged fields in ID order 1 to 6, then a stop marker. Nested structs
 * and list elements are created fresh and filled by their own Read, so a read replaces earlier
 * values rather than merging with them. Need_morale is a value type, so Write checks only its
 * flag, while the reference fields must also be non-null.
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
public class MsgConquestScoutResponse : TBase
{
  private MsgConquest _conquest;
  private List<MsgConquestArea> _areas;
  private List<MsgConquestParty> _parties;
  /// <summary>
  /// Defaults to 0. Only the need_morale flag tells this default apart from a morale of 0 that was
  /// actually set or received.
  /// </summary>
  private int _need_morale;

  public MsgConquest Conquest
  {
    get
    {
      return _conquest;
    }
    set
    {
      __isset.conquest = true;
      this._conquest = value;
    }
  }

  public List<MsgConquestArea> Areas
  {
    get
    {
      return _areas;
    }
    set
    {
      __isset.areas = true;
      this._areas = value;
    }
  }

  public List<MsgConquestParty> Parties
  {
    get
    {
      return _parties;
    }
    set
    {
      __isset.parties = true;
      this._parties = value;
    }
  }

  public int Need_morale
  {
    get
    {
      return _need_morale;
    }
    set
    {
      __isset.need_morale = true;
      this._need_morale = value;
    }
  }


  /// <summary>
  /// This is field 5 on the wire. It is declared after the first four, together with
  /// Conquest_other, which is field 6.
  /// </summary>
  private MsgFort _fort;
  public MsgFort Fort
  {
    get
    {
      return _fort;
    }
    set
    {
      __isset.fort = true;
      this._fort = value;
    }
  }

  private MsgConquest _conquest_other;
  public MsgConquest Conquest_other
  {
    get
    {
      return _conquest_other;
    }
    set
    {
      __isset.conquest_other = true;
      this._conquest_other = value;
    }
  }

  /// <summary>
  /// Six flags, one per field, all false on a new instance. Assigning a property sets its flag even
  /// when the value is null or 0.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool conquest;
    public bool areas;
    public bool parties;
    public bool need_morale;
    public bool fort;
    public bool conquest_other;
  }

  public MsgConquestScoutResponse() {
  }

  /// <summary>
  /// use_schema switches every key between the numeric field ID and the field name, for example "4"
  /// versus "need_morale". Given {"3": [p], "4": 20} with use_schema true, Parties gets one element
  /// and Need_morale becomes 20 with its flag set. Fields 1, 2, 5 and 6 keep their earlier values.
  /// </summary>
  public void Read (JsonData _value, bool use_schema) {
    string conquest_v_a_l_u_e;
    if (use_schema) {conquest_v_a_l_u_e = "1";}else {conquest_v_a_l_u_e = "conquest";}
    if (_value[conquest_v_a_l_u_e] != null) {
        __isset.conquest = true;
      Conquest = new MsgConquest();
      Conquest.Read(_value[conquest_v_a_l_u_e], use_schema);
    }
    string areas_v_a_l_u_e;
    if (use_schema) {areas_v_a_l_u_e = "2";}else {areas_v_a_l_u_e = "areas";}
    if (_value[areas_v_a_l_u_e] != null) {
        __isset.areas = true;
      Areas = new List<MsgConquestArea>();
      JsonData _value_2_0 = _value[areas_v_a_l_u_e];
      for(int i = 0; i < _value_2_0.Count; i++) {
        MsgConquestArea _elem7 = new MsgConquestArea();
        _elem7.Read(_value_2_0[i], use_schema);
        Areas.Add(_elem7);
      }
    }
    string parties_v_a_l_u_e;
    if (use_schema) {parties_v_a_l_u_e = "3";}else {parties_v_a_l_u_e = "parties";}
    if (_value[parties_v_a_l_u_e] != null) {
        __isset.parties = true;
      Parties = new List<MsgConquestParty>();
      JsonData _value_3_0 = _value[parties_v_a_l_u_e];
      for(int i = 0; i < _value_3_0.Count; i++) {
        MsgConquestParty _elem8 = new MsgConquestParty();
        _elem8.Read(_value_3_0[i], use_schema);
        Parties.Add(_elem8);
      }
    }
    string need_morale_v_a_l_u_e;
    if (use_schema) {need_morale_v_a_l_u_e = "4";}else {need_morale_v_a_l_u_e = "need_morale";}
    if (_value[need_morale_v_a_l_u_e] != null) {
        __isset.need_morale = true;
      // The entry is cast straight to int through LitJson's explicit conversion.
      Need_morale = (int)_value[need_morale_v_a_l_u_e];
    }
    // Fort and Conquest_other choose their key with a conditional expression. They rely on the
    // property setter alone to set their flags.
    string fort_key = use_schema ? "5" : "fort";
    if (_value[fort_key] != null) {
      Fort = new MsgFort();
      Fort.Read(_value[fort_key], use_schema);
    }
    string conquest_other_key = use_schema ? "6" : "conquest_other";
    if (_value[conquest_other_key] != null) {
      Conquest_other = new MsgConquest();
      Conquest_other.Read(_value[conquest_other_key], use_schema);
    }
  }

  /// <summary>
  /// Reads fields until Stop, in whatever order they arrive. Each case checks the wire type before
  /// reading. A mismatch, or an ID outside 1 to 6, is skipped with TProtocolUtil.Skip so that later
  /// fields still parse.
  /// </summary>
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
          if (field.Type == TType.Struct) {
            Conquest = new MsgConquest();
            Conquest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Areas = new List<MsgConquestArea>();
              // The list header gives the element count, and each element is read as a nested
              // struct.
              TList _list9 = iprot.ReadListBegin();
              for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
              {
                MsgConquestArea _elem11;
                _elem11 = new MsgConquestArea();
                _elem11.Read(iprot);
                Areas.Add(_elem11);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Parties = new List<MsgConquestParty>();
              TList _list12 = iprot.ReadListBegin();
              for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
              {
                MsgConquestParty _elem14;
                _elem14 = new MsgConquestParty();
                _elem14.Read(iprot);
                Parties.Add(_elem14);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Need_morale must arrive as a 32-bit integer. Any other type is skipped and leaves the
        // value unchanged.
        case 4:
          if (field.Type == TType.I32) {
            Need_morale = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            Fort = new MsgFort();
            Fort.Read(iprot);
          } else {
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            Conquest_other = new MsgConquest();
            Conquest_other.Read(iprot);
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
    TStruct struc = new TStruct("MsgConquestScoutResponse");
    oprot.WriteStructBegin(struc);
    // The single TField is refilled before every WriteFieldBegin.
    TField field = new TField();
    if (Conquest != null && __isset.conquest) {
      field.Name = "conquest";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Conquest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Areas != null && __isset.areas) {
      field.Name = "areas";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Areas.Count));
        foreach (MsgConquestArea _iter15 in Areas)
        {
          _iter15.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Parties != null && __isset.parties) {
      field.Name = "parties";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
        foreach (MsgConquestParty _iter16 in Parties)
        {
          _iter16.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Only the flag gates this field, so an instance that set Need_morale to 0 still writes a 0.
    if (__isset.need_morale) {
      field.Name = "need_morale";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_morale);
      oprot.WriteFieldEnd();
    }
    if (Fort != null && __isset.fort) {
      field.Name = "fort";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Fort.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Conquest_other != null && __isset.conquest_other) {
      field.Name = "conquest_other";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Conquest_other.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Conquest prints through its own ToString, or "&lt;null&gt;" when absent. The lists go through
  /// Append(object), which writes List&lt;T&gt;.ToString().
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestScoutResponse(");
    __sb.Append("Conquest: ");
    __sb.Append(Conquest== null ? "<null>" : Conquest.ToString());
    __sb.Append(",Areas: ");
    __sb.Append(Areas);
    __sb.Append(",Parties: ");
    __sb.Append(Parties);
    __sb.Append(",Need_morale: ");
    __sb.Append(Need_morale);
    __sb.Append(")");
    return __sb.ToString();
  }

}
