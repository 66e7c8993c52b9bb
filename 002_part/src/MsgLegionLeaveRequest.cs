/*
 * Carries one flag, To_auto_join, in a request and moves it between LitJson JSON, a Thrift
 * TProtocol stream and back, with presence tracked in __isset.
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
public class MsgLegionLeaveRequest : TBase
{
  /// <summary>
  /// Defaults to false. That default is never sent on its own, because Write depends on __isset and
  /// not on the value.
  /// </summary>
  private bool _to_auto_join;

  public MsgLegionLeaveRequest() {
  }

  public bool To_auto_join
  {
    get
    {
      return _to_auto_join;
    }
    set
    {
      __isset.to_auto_join = true;
      this._to_auto_join = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool to_auto_join;
  }

  /// <summary>
  /// The key is "1" with use_schema and "to_auto_join" otherwise; the cast expects a JSON boolean.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_to_auto_join = null;
    if (use_schema) {
      key_to_auto_join = "1";
    }else {
      key_to_auto_join = "to_auto_join";
    }
    if (_value[key_to_auto_join] != null) {
      this.__isset.to_auto_join = true;
      To_auto_join = (bool)_value[key_to_auto_join];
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
          if (field.Type == TType.Bool) {
            To_auto_join = iprot.ReadBool();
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
    TStruct struc = new TStruct("MsgLegionLeaveRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Only the flag is checked, since a bool cannot be null. Once the property is set, even false
    // is written: To_auto_join = false gives field 1 with value false, then Stop.
    if (__isset.to_auto_join) {
      field.Name = "to_auto_join";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(To_auto_join);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionLeaveRequest(");
    __sb.Append("To_auto_join: ");
    // This prints False both when the field was never set and when false was set, so the text
    // cannot tell the two apart.
    __sb.Append(To_auto_join);
    __sb.Append(")");
    return __sb.ToString();
  }

}
