/*
 * Response message for a deposit list: the deposits, a has-new flag and a lord, serialized to and
 * from JSON or a Thrift protocol. Setters mark __isset, and Write consults it field by field. The
 * list and the lord must also be non-null, while the bool is written whenever flagged, so an
 * explicitly set false Has_new is still sent. Field IDs 1 to 3 match the numeric JSON keys used
 * when use_schema is true.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using LitJson;
using Thrift.Collections;
using Thrift.Protocol;

[Serializable]
public partial class MsgDepoboxListResponse : TBase
{
  private List<MsgDeposit> _depos;
  private bool _has_new;
  private MsgLord _lord;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool depos;
    public bool has_new;
    public bool lord;
  }

  public MsgDepoboxListResponse() {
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

  /// <summary>
  /// Because bool defaults to false, only __isset.has_new tells an explicit false apart from an
  /// absent field.
  /// </summary>
  public bool Has_new {
    get {
      return _has_new;
    }
    set {
      __isset.has_new = true;
      this._has_new = value;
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
      // The list is rebuilt from scratch, so a second Read replaces the earlier deposits rather
      // than merging with them.
      Depos = new List<MsgDeposit>();
      {
        JsonData _list30 = (JsonData)(_jsonData[_key]);
        for (int _i31 = 0; _i31 < _list30.Count; ++_i31)
        {
          MsgDeposit _elem32;
          _elem32 = new MsgDeposit();
            _elem32.Read(_list30[_i31], use_schema);
          Depos.Add(_elem32);
        }
      }
    }
    _key = use_schema ? "2" : "has_new";
    if (_jsonData[_key] != null) {
      __isset.has_new = true;
      // The cast relies on the JSON value holding a boolean.
      Has_new = (bool) _jsonData[_key];
    }
    _key = use_schema ? "3" : "lord";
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
      // Fields may come in any order. ID 1 is accepted only as a List, ID 2 only as a Bool and ID
      // 3 only as a Struct, and anything else is skipped.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              Depos = new List<MsgDeposit>();
              TList _list33 = iprot.ReadListBegin();
              for( int _i34 = 0; _i34 < _list33.Count; ++_i34)
              {
                MsgDeposit _elem35;
                _elem35 = new MsgDeposit();
                _elem35 = new MsgDeposit();
                _elem35.Read(iprot);
                Depos.Add(_elem35);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Has_new = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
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
    TStruct struc = new TStruct("MsgDepoboxListResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Depos != null && __isset.depos) {
      field.Name = "depos";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header count must equal the number of structs that follow, because the reader loops
        // exactly that many times. An empty list writes a count of 0 and no bodies.
        oprot.WriteListBegin(new TList(TType.Struct, Depos.Count));
        foreach (MsgDeposit _iter36 in Depos)
        {
          _iter36.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Unlike the list and the lord, no null check applies here, so a flagged false is written.
    if (__isset.has_new) {
      field.Name = "has_new";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_new);
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgDepoboxListResponse(");
    __sb.Append("Depos: ");
    __sb.Append(Depos);
    __sb.Append(",Has_new: ");
    __sb.Append(Has_new);
    __sb.Append(",Lord: ");
    // A null nested lord prints as <null>, whereas the list above prints through its own ToString,
    // which shows its type name.
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
