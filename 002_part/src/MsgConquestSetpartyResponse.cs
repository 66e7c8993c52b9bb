/*
 * Holds a response made of one MsgConquest and a list of MsgConquestArea entries, each paired with
 * a flag that records whether it was assigned. Data comes in from LitJson JsonData, keyed by field
 * number or by field name, or from a Thrift protocol stream, and goes out through the Thrift Write
 * path. Nested values are filled and emitted by calling the Read or Write of MsgConquest and
 * MsgConquestArea, and the same key mode is passed down to them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using Thrift; 
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgConquestSetpartyResponse : TBase
{
  private MsgConquest _conquest;
  private List<MsgConquestArea> _areas;

  /// <summary>
  /// Presence flags. Each setter raises its flag, and Write emits a field only when its flag is set
  /// and its value is non-null, so assigning null still raises the flag but writes nothing.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool conquest;
    public bool areas;
  }

  #region MsgConquestSetpartyResponse construct
  public MsgConquestSetpartyResponse() {
  }
  #endregion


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

  #region Read Write
  /// <summary>
  /// When use_schema is true, entries are looked up by the Thrift field numbers "1" and "2";
  /// otherwise they are looked up by the names "conquest" and "areas".
  /// </summary>
  public void Read ( JsonData _v_a_l_u_e, bool use_schema){
    string _idx_conquest = null;
    if (use_schema) {
      _idx_conquest = "1";
    }
    else {
      _idx_conquest = "conquest";
    }
    if ((object)_v_a_l_u_e[_idx_conquest] != null) {
      __isset.conquest = true;
      Conquest = new MsgConquest();
      Conquest.Read (_v_a_l_u_e[_idx_conquest], use_schema);
    }
    string _idx_areas = null;
    if (use_schema) {
      _idx_areas = "2";
    }
    else {
      _idx_areas = "areas";
    }
    // A present areas entry replaces Areas with a fresh list filled in array order, so an empty
    // JSON array yields an empty, non-null list.
    if ((object)_v_a_l_u_e[_idx_areas] != null) {
      __isset.areas = true;
      Areas = new List<MsgConquestArea>();
      JsonData _e_l_m__l_i_s_t = _v_a_l_u_e[_idx_areas];
      for( int _i = 0; _i < _e_l_m__l_i_s_t.Count; ++_i )
      {
        MsgConquestArea _elem1;
        _elem1 = new MsgConquestArea();
        _elem1.Read (_e_l_m__l_i_s_t[_i], use_schema);
        Areas.Add(_elem1);
      }
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker. A field with an unknown ID or an unexpected wire type is
  /// skipped rather than rejected, so extra fields sent by a peer do not break decoding.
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
            Conquest = new MsgConquest();
            Conquest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // Each read of field 2 builds a new list, so if the field appears twice only the
              // last list is kept.
              Areas = new List<MsgConquestArea>();
          		TList _list2 = iprot.ReadListBegin();
              for( int _i3 = 0; _i3 < _list2.Count; ++_i3)
              {
                MsgConquestArea _elem4;
                _elem4 = new MsgConquestArea();
                _elem4 = new MsgConquestArea();
                _elem4.Read(iprot);
                Areas.Add(_elem4);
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
    TStruct struc = new TStruct("MsgConquestSetpartyResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Conquest != null && __isset.conquest) {
      field.Name = "conquest";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Conquest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // An empty but non-null Areas still writes field 2, with a zero-length list header.
    if (Areas != null && __isset.areas) {
      field.Name = "areas";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and Areas.Count, so the number of elements written
        // must equal that count for a reader to stay aligned.
        oprot.WriteListBegin(new TList(TType.Struct, Areas.Count));
        foreach (MsgConquestArea _iter5 in Areas)
        {
          _iter5.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgConquestSetpartyResponse(");
    __sb.Append("Conquest: ");
    __sb.Append(Conquest== null ? "<null>" : Conquest.ToString());
    __sb.Append(",Areas: ");
    // Areas goes through Append(object), which uses the list's own ToString, so the elements are
    // not printed one by one; a null list appends nothing.
    __sb.Append(Areas);
    __sb.Append(")");
    return __sb.ToString();
  }

  #endregion

}
