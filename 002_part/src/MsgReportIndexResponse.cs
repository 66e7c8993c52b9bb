using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgReportIndexResponse : TBase
{
  private List<MsgReport> _reports;

  public MsgReportIndexResponse() {
  }

  public List<MsgReport> Reports
  {
    get
    {
      return _reports;
    }
    set
    {
      __isset.reports = true;
      this._reports = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool reports;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // With use_schema the JSON key is the field ID as text, "1"; otherwise it is the field name
    // "reports".
    string key_reports = null;
    if (use_schema) {
      key_reports = "1";
    }else {
      key_reports = "reports";
    }
    if (_value[key_reports] != null) {
      this.__isset.reports = true;
      // A fresh list replaces any earlier one, and elements are appended in JSON array order, each
      // parsed with the same use_schema choice.
      Reports = new List<MsgReport>();
      JsonData _list1 = _value[key_reports];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgReport _elem3;
        _elem3 = new MsgReport();
        _elem3.Read(_list1[_i2], use_schema);
        Reports.Add(_elem3);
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
          // Field 1 with any wire type other than List is skipped, leaving Reports as it was.
          if (field.Type == TType.List) {
            {
              Reports = new List<MsgReport>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgReport _elem6;
                _elem6 = new MsgReport();
                _elem6.Read(iprot);
                Reports.Add(_elem6);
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
    TStruct struc = new TStruct("MsgReportIndexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Reports != null && __isset.reports) {
      field.Name = "reports";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header records the element type and count, so the count must match the number of
        // elements written below it.
        oprot.WriteListBegin(new TList(TType.Struct, Reports.Count));
        foreach (MsgReport _iter7 in Reports)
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
    StringBuilder __sb = new StringBuilder("MsgReportIndexResponse(");
    __sb.Append("Reports: ");
    __sb.Append(Reports);
    __sb.Append(")");
    return __sb.ToString();
  }

}
