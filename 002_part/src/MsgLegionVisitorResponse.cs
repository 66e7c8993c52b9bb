/*
 * Carries an optional MsgLord and an optional list of MsgVisitor entries, filling them from a
 * LitJson tree or a Thrift stream and writing them back to a Thrift stream. JSON keys are "1" and
 * "2" when use_schema is true, and "lord_simple" and "visitors" otherwise. On the stream they are
 * field IDs 1 (Struct) and 2 (List of Struct). Each setter raises its __isset flag, and Write
 * sends a field only when that flag is raised and the value is non-null.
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
public class MsgLegionVisitorResponse : TBase
{
  private MsgLord _lord_simple;
  /// <summary>
  /// The setter keeps the caller's list instance, so entries added to it later are included by the
  /// next Write.
  /// </summary>
  private List<MsgVisitor> _visitors;

  public MsgLegionVisitorResponse() {
  }

  public MsgLord Lord_simple
  {
    get
    {
      return _lord_simple;
    }
    set
    {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public List<MsgVisitor> Visitors
  {
    get
    {
      return _visitors;
    }
    set
    {
      __isset.visitors = true;
      this._visitors = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool visitors;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_lord_simple = null;
    if (use_schema) {
      key_lord_simple = "1";
    }else {
      key_lord_simple = "lord_simple";
    }
    if (_value[key_lord_simple] != null) {
      this.__isset.lord_simple = true;
      Lord_simple = new MsgLord();
      Lord_simple.Read(_value[key_lord_simple], use_schema);
    }
    string key_visitors = null;
    if (use_schema) {
      key_visitors = "2";
    }else {
      key_visitors = "visitors";
    }
    if (_value[key_visitors] != null) {
      this.__isset.visitors = true;
      // A new list replaces any earlier one. An empty JSON array still yields an empty, flagged
      // list, which Write sends as a zero-length list. Each element reads with the same
      // use_schema, so nested keys follow the same style.
      Visitors = new List<MsgVisitor>();
      JsonData _list1 = _value[key_visitors];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgVisitor _elem3;
        _elem3 = new MsgVisitor();
        _elem3.Read(_list1[_i2], use_schema);
        Visitors.Add(_elem3);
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
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Visitors = new List<MsgVisitor>();
              TList _list4 = iprot.ReadListBegin();
              // The count comes from the list header; with a count of 0 the loop body never runs
              // and Visitors ends up empty but set.
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgVisitor _elem6;
                _elem6 = new MsgVisitor();
                _elem6.Read(iprot);
                Visitors.Add(_elem6);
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
    TStruct struc = new TStruct("MsgLegionVisitorResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Visitors != null && __isset.visitors) {
      field.Name = "visitors";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header carries Visitors.Count as it is at this moment, and exactly that many nested
        // structs follow it.
        oprot.WriteListBegin(new TList(TType.Struct, Visitors.Count));
        foreach (MsgVisitor _iter7 in Visitors)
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
    StringBuilder __sb = new StringBuilder("MsgLegionVisitorResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Visitors: ");
    // List<T> keeps the default ToString, so this prints the list's type name rather than its
    // visitors.
    __sb.Append(Visitors);
    __sb.Append(")");
    return __sb.ToString();
  }

}
