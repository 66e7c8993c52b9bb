/*
 * Wraps one optional notice string for transport over JSON or a Thrift protocol. Setting Notice
 * raises its presence flag, and Write emits the string only when that flag is set and the value is
 * not null.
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
public class MsgLegionNoticeRequest : TBase
{
  private string _notice;

  public MsgLegionNoticeRequest() {
  }

  public string Notice
  {
    get
    {
      return _notice;
    }
    set
    {
      __isset.notice = true;
      this._notice = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool notice;
  }

  /// <summary>
  /// Reads key "1" under use_schema, otherwise "notice"; a null JSON value leaves Notice and its
  /// flag unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_notice = null;
    if (use_schema) {
      key_notice = "1";
    }else {
      key_notice = "notice";
    }
    if (_value[key_notice] != null) {
      this.__isset.notice = true;
      Notice = (string)_value[key_notice];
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
          // Only a String-typed field 1 is accepted; anything else is skipped.
          if (field.Type == TType.String) {
            Notice = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionNoticeRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An empty string is still written, since only null is excluded.
    if (Notice != null && __isset.notice) {
      field.Name = "notice";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Notice);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionNoticeRequest(");
    __sb.Append("Notice: ");
    __sb.Append(Notice);
    __sb.Append(")");
    return __sb.ToString();
  }

}
