using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgReportRaidhistoryRequest : TBase
{
  private string _report_id;

  public MsgReportRaidhistoryRequest() {
  }

  public string Report_id
  {
    get
    {
      return _report_id;
    }
    set
    {
      __isset.report_id = true;
      this._report_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool report_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // With use_schema the key is "1", otherwise "report_id"; a null entry leaves the property and
    // its flag unset.
    string key_report_id = null;
    if (use_schema) {
      key_report_id = "1";
    }else {
      key_report_id = "report_id";
    }
    if (_value[key_report_id] != null) {
      this.__isset.report_id = true;
      Report_id = (string)_value[key_report_id];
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
          // A field 1 with a non-string wire type is skipped rather than read, so Report_id keeps
          // its earlier value.
          if (field.Type == TType.String) {
            Report_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgReportRaidhistoryRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Assigning null through the setter still raises the flag, so both tests are needed before
    // writing.
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgReportRaidhistoryRequest(");
    __sb.Append("Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
