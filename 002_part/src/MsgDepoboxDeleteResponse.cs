/*
 * Response message holding a list of deposits and a lord, each decoded or encoded by delegating to
 * the element types' own Read and Write methods. Both Read overloads replace Depos with a fresh
 * list rather than appending to it. They also create a new MsgLord before reading into it. Write
 * emits each field only when it is non-null and flagged, list first (ID 1), lord second (ID 2),
 * then a Stop marker.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using LitJson;
using Thrift.Collections;
using Thrift.Protocol;

[Serializable]
public partial class MsgDepoboxDeleteResponse : TBase
{
  private List<MsgDeposit> _depos;
  private MsgLord _lord;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool depos;
    public bool lord;
  }

  public MsgDepoboxDeleteResponse() {
  }

  public List<MsgDeposit> Depos {
    get {
      return _depos;
    }
    set {
      __isset.depos = true;
      this._depos = value;
    }
  }

  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public void Read (JsonData _jsonData, bool use_schema) {
    string _key = null;

    _key = use_schema ? "1" : "depos";
    if (_jsonData[_key] != null) {
      __isset.depos = true;
      Depos = new List<MsgDeposit>();
      {
        // Each JSON array element is read with the same use_schema, so nested objects must use the
        // same key style as this one. An empty array yields an empty but flagged list.
        JsonData _list32 = (JsonData)(_jsonData[_key]);
        for (int _i33 = 0; _i33 < _list32.Count; ++_i33)
        {
          MsgDeposit _elem34;
          _elem34 = new MsgDeposit();
            _elem34.Read(_list32[_i33], use_schema);
          Depos.Add(_elem34);
        }
      }
    }
    _key = use_schema ? "2" : "lord";
    if (_jsonData[_key] != null) {
      __isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_jsonData[_key], use_schema);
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
              Depos = new List<MsgDeposit>();
              // The element count comes from the list header, and exactly that many structs are
              // read before ReadListEnd.
              TList _list35 = iprot.ReadListBegin();
              for( int _i36 = 0; _i36 < _list35.Count; ++_i36)
              {
                MsgDeposit _elem37;
                _elem37 = new MsgDeposit();
                _elem37 = new MsgDeposit();
                _elem37.Read(iprot);
                Depos.Add(_elem37);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // A lord field sent with a non-struct type is skipped, leaving any earlier Lord in
          // place.
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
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
    TStruct struc = new TStruct("MsgDepoboxDeleteResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Depos != null && __isset.depos) {
      field.Name = "depos";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header records Struct as the element type plus the current count. For example, three
        // deposits give TList(Struct, 3) followed by three struct bodies, which the reader loops
        // over exactly three times.
        oprot.WriteListBegin(new TList(TType.Struct, Depos.Count));
        foreach (MsgDeposit _iter38 in Depos)
        {
          _iter38.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDepoboxDeleteResponse(");
    __sb.Append("Depos: ");
    // Appending the List itself prints its type name rather than its elements.
    __sb.Append(Depos);
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
