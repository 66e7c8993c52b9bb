/*
 * Bundles a list of MsgPrisonHistory, a MsgLord and a list of MsgPrisoner under field ids 1 to 3,
 * and converts them to and from LitJson data and Thrift protocols. Nested objects and list
 * elements are created fresh and then read or write themselves. The JSON path passes the same
 * use_schema choice down to them. Setters flag presence in __isset, and Write emits a field only
 * when it is both flagged and non-null. Fields absent from the input keep whatever the instance
 * already held.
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
public class MsgPrisonDismissResponse : TBase
{
  private List<MsgPrisonHistory> _histories;
  private MsgLord _lord;
  private List<MsgPrisoner> _prisoners;

  public MsgPrisonDismissResponse() {
  }

  public List<MsgPrisonHistory> Histories
  {
    get
    {
      return _histories;
    }
    set
    {
      __isset.histories = true;
      this._histories = value;
    }
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public List<MsgPrisoner> Prisoners
  {
    get
    {
      return _prisoners;
    }
    set
    {
      __isset.prisoners = true;
      this._prisoners = value;
    }
  }

  /// <summary>
  /// Setting a property to null still raises its flag, but Write also checks for null, so such a
  /// field is simply left out.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool histories;
    public bool lord;
    public bool prisoners;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_histories = null;
    if (use_schema) {
      key_histories = "1";
    }else {
      key_histories = "histories";
    }
    // Each read builds a new list rather than appending, so any earlier Histories is dropped. The
    // node is indexed by position, and an empty array yields an empty list that still counts as
    // present.
    if (_value[key_histories] != null) {
      this.__isset.histories = true;
      Histories = new List<MsgPrisonHistory>();
      JsonData _list1 = _value[key_histories];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgPrisonHistory _elem3;
        _elem3 = new MsgPrisonHistory();
        // The element reads with the same use_schema, so numeric keys apply at every nesting
        // level.
        _elem3.Read(_list1[_i2], use_schema);
        Histories.Add(_elem3);
      }
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "2";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_prisoners = null;
    if (use_schema) {
      key_prisoners = "3";
    }else {
      key_prisoners = "prisoners";
    }
    if (_value[key_prisoners] != null) {
      this.__isset.prisoners = true;
      Prisoners = new List<MsgPrisoner>();
      JsonData _list4 = _value[key_prisoners];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgPrisoner _elem6;
        _elem6 = new MsgPrisoner();
        _elem6.Read(_list4[_i5], use_schema);
        Prisoners.Add(_elem6);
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
          // The list header supplies the element count, and exactly that many structs are read
          // before ReadListEnd. A count of 0 gives an empty list. If field 1 appears twice, the
          // second list replaces the first.
          if (field.Type == TType.List) {
            {
              Histories = new List<MsgPrisonHistory>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgPrisonHistory _elem9;
                _elem9 = new MsgPrisonHistory();
                _elem9.Read(iprot);
                Histories.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // A lord field that arrives with any type other than struct is skipped, and Lord keeps
          // its earlier value.
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Prisoners = new List<MsgPrisoner>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgPrisoner _elem12;
                _elem12 = new MsgPrisoner();
                _elem12.Read(iprot);
                Prisoners.Add(_elem12);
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
    TStruct struc = new TStruct("MsgPrisonDismissResponse");
    oprot.WriteStructBegin(struc);
    // A single TField is reused. Its name, type and id are overwritten before each
    // WriteFieldBegin.
    TField field = new TField();
    if (Histories != null && __isset.histories) {
      field.Name = "histories";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header is written with the element count taken before the loop. The list must
        // therefore not change while it is being written, or the count would disagree with the
        // elements that follow.
        oprot.WriteListBegin(new TList(TType.Struct, Histories.Count));
        foreach (MsgPrisonHistory _iter13 in Histories)
        {
          _iter13.Write(oprot);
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
    if (Prisoners != null && __isset.prisoners) {
      field.Name = "prisoners";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Prisoners.Count));
        foreach (MsgPrisoner _iter14 in Prisoners)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPrisonDismissResponse(");
    __sb.Append("Histories: ");
    // StringBuilder appends the list's own ToString, which gives its type name rather than its
    // elements. A null property appends nothing after its label.
    __sb.Append(Histories);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Prisoners: ");
    __sb.Append(Prisoners);
    __sb.Append(")");
    return __sb.ToString();
  }

}
