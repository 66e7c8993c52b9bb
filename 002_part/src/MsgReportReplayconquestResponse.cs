using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgReportReplayconquestResponse : TBase
{
  private MsgConquestReport _battle_report;

  public MsgReportReplayconquestResponse() {
  }

  public MsgConquestReport Battle_report
  {
    get
    {
      return _battle_report;
    }
    set
    {
      __isset.battle_report = true;
      this._battle_report = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool battle_report;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // use_schema picks the key ("1" or "battle_report") and is forwarded so the nested object
    // reads its own keys the same way.
    string key_battle_report = null;
    if (use_schema) {
      key_battle_report = "1";
    }else {
      key_battle_report = "battle_report";
    }
    if (_value[key_battle_report] != null) {
      this.__isset.battle_report = true;
      Battle_report = new MsgConquestReport();
      Battle_report.Read(_value[key_battle_report], use_schema);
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
          // Only a Struct wire type is read into a new object; any other type under ID 1 is
          // skipped without touching Battle_report.
          if (field.Type == TType.Struct) {
            Battle_report = new MsgConquestReport();
            Battle_report.Read(iprot);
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
    TStruct struc = new TStruct("MsgReportReplayconquestResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Battle_report != null && __isset.battle_report) {
      field.Name = "battle_report";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Battle_report.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgReportReplayconquestResponse(");
    __sb.Append("Battle_report: ");
    __sb.Append(Battle_report);
    __sb.Append(")");
    return __sb.ToString();
  }

}
