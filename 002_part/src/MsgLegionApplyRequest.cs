/*
 * Holds two optional strings, Legion_id and Report_id, and converts them between LitJson data,
 * Thrift streams and a readable string. Legion_id is field 1 and Report_id is field 2, and those
 * numbers also serve as JSON keys when use_schema is set. Each setter records the assignment in
 * __isset. Write emits a field only if it was assigned and is non-null, so either or both may be
 * absent.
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
public class MsgLegionApplyRequest : TBase
{
  private string _legion_id;
  private string _report_id;

  public MsgLegionApplyRequest() {
  }

  public string Legion_id
  {
    get
    {
      return _legion_id;
    }
    set
    {
      __isset.legion_id = true;
      this._legion_id = value;
    }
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
    public bool legion_id;
    public bool report_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_legion_id = null;
    if (use_schema) {
      key_legion_id = "1";
    }else {
      key_legion_id = "legion_id";
    }
    // Both fields are looked up on their own. On a new instance, {"legion_id":"L"} alone sets
    // Legion_id and leaves Report_id null and unflagged.
    if (_value[key_legion_id] != null) {
      this.__isset.legion_id = true;
      Legion_id = (string)_value[key_legion_id];
    }
    string key_report_id = null;
    if (use_schema) {
      key_report_id = "2";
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
      // A string under ID 2 sets Report_id. A field 2 of another type is skipped, and Report_id
      // keeps its previous value.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Legion_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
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
    TStruct struc = new TStruct("MsgLegionApplyRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Legion_id != null && __isset.legion_id) {
      field.Name = "legion_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Legion_id);
      oprot.WriteFieldEnd();
    }
    // Legion_id and Report_id are independent: either may be written without the other, always in
    // ID order 1 then 2.
    if (Report_id != null && __isset.report_id) {
      field.Name = "report_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Report_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionApplyRequest(");
    __sb.Append("Legion_id: ");
    // Null strings append nothing, so an empty request prints as "MsgLegionApplyRequest(Legion_id:
    // ,Report_id: )".
    __sb.Append(Legion_id);
    __sb.Append(",Report_id: ");
    __sb.Append(Report_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
