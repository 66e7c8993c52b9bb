/*
 * Carries a conquest and its list of areas, and converts them to and from two forms: a LitJson
 * tree and a Thrift protocol stream, read and written field by field. Each property setter records
 * presence in __isset. Write emits a field only when its flag is set and its value is non-null, so
 * a newly constructed instance writes just the stop marker. Both readers build each nested value
 * as a fresh MsgConquest or MsgConquestArea and hand the matching subtree or stream to that
 * object's own Read.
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
public class MsgConquestRetreatpartyResponse : TBase
{
  private MsgConquest _conquest;
  private List<MsgConquestArea> _areas;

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


  /// <summary>
  /// Presence flags start all false on construction. Assigning a property sets its flag even when
  /// the value is null.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool conquest;
    public bool areas;
  }

  public MsgConquestRetreatpartyResponse() {
  }

  /// <summary>
  /// use_schema picks the JSON key: the numeric field IDs "1" and "2" when true, or the names
  /// "conquest" and "areas" when false. For example, {"2": [x, y]} read with use_schema true gives
  /// Areas two elements and leaves Conquest as it was.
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
      // A new list replaces any earlier one, so reading twice does not append.
      Areas = new List<MsgConquestArea>();
      JsonData _value_1_0 = _value[areas_v_a_l_u_e];
      for(int i = 0; i < _value_1_0.Count; i++) {
        MsgConquestArea _elem2 = new MsgConquestArea();
        _elem2.Read(_value_1_0[i], use_schema);
        Areas.Add(_elem2);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Reads until the Stop field. A field with an unknown ID or an unexpected wire type is
    // skipped, so the stream stays aligned for the next field.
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
              TList _list3 = iprot.ReadListBegin();
              for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
              {
                MsgConquestArea _elem5;
                _elem5 = new MsgConquestArea();
                _elem5.Read(iprot);
                Areas.Add(_elem5);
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
    TStruct struc = new TStruct("MsgConquestRetreatpartyResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field; its Name, Type and ID are overwritten before each
    // WriteFieldBegin.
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
        // The list header carries the element type and count. For example, three areas write
        // (Struct, 3) followed by three nested structs.
        oprot.WriteListBegin(new TList(TType.Struct, Areas.Count));
        foreach (MsgConquestArea _iter6 in Areas)
        {
          _iter6.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the field loop in Read(TProtocol).
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestRetreatpartyResponse(");
    __sb.Append("Conquest: ");
    __sb.Append(Conquest== null ? "<null>" : Conquest.ToString());
    __sb.Append(",Areas: ");
    // Append(object) writes the List's own ToString, which is its type name, not the areas.
    __sb.Append(Areas);
    __sb.Append(")");
    return __sb.ToString();
  }

}
