/*
 * Wraps a single MsgBattleReport as struct field 1, converting it from LitJson data and to and
 * from a Thrift stream. The report's own Read and Write methods handle its contents, and this
 * class only frames it. Write sends the report only when __isset.report is up and Report is
 * non-null.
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
public class MsgLandBattleinfoResponse : TBase
{
  private MsgBattleReport _report;

  public MsgLandBattleinfoResponse() {
  }

  public MsgBattleReport Report
  {
    get
    {
      return _report;
    }
    set
    {
      __isset.report = true;
      this._report = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool report;
  }

  /// <summary>
  /// Uses the key "1" when use_schema is true, otherwise "report". A null value leaves Report and
  /// its flag as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_report = null;
    if (use_schema) {
      key_report = "1";
    }else {
      key_report = "report";
    }
    if (_value[key_report] != null) {
      this.__isset.report = true;
      // A fresh MsgBattleReport is built for each read, so nothing from an earlier report is
      // merged in.
      Report = new MsgBattleReport();
      Report.Read(_value[key_report], use_schema);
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
          // Field 1 is only read when it arrives as a Struct; any other type, or any other id, is
          // skipped to keep the stream aligned.
          if (field.Type == TType.Struct) {
            Report = new MsgBattleReport();
            Report.Read(iprot);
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
    TStruct struc = new TStruct("MsgLandBattleinfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Needs both the flag and a non-null value; setting Report to null raises the flag but omits
    // the field.
    if (Report != null && __isset.report) {
      field.Name = "report";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandBattleinfoResponse(");
    __sb.Append("Report: ");
    // A null Report appends nothing after "Report: ".
    __sb.Append(Report);
    __sb.Append(")");
    return __sb.ToString();
  }

}
