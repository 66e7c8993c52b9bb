/*
 * Carries one string, Apply_lord_id, in a message that can be filled from LitJson data or from a
 * Thrift protocol stream, and written back to a Thrift stream. The property setter raises the
 * matching __isset flag. Write checks that flag and a null test before emitting field 1, so a
 * value read by either Read method is written back out as it came in.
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
public class MsgLegionAcceptRequest : TBase
{
  private string _apply_lord_id;

  public MsgLegionAcceptRequest() {
  }

  public string Apply_lord_id
  {
    get
    {
      return _apply_lord_id;
    }
    set
    {
      __isset.apply_lord_id = true;
      this._apply_lord_id = value;
    }
  }

  /// <summary>
  /// Tracks which fields were assigned. It starts all false, so a fresh instance writes an empty
  /// struct.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool apply_lord_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_apply_lord_id = null;
    // With use_schema the key is the field ID as text, so {"1":"x"} in schema mode and
    // {"apply_lord_id":"x"} otherwise both give Apply_lord_id "x".
    if (use_schema) {
      key_apply_lord_id = "1";
    }else {
      key_apply_lord_id = "apply_lord_id";
    }
    if (_value[key_apply_lord_id] != null) {
      this.__isset.apply_lord_id = true;
      Apply_lord_id = (string)_value[key_apply_lord_id];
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
          if (field.Type == TType.String) {
            Apply_lord_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLegionAcceptRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Apply_lord_id != null && __isset.apply_lord_id) {
      field.Name = "apply_lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Apply_lord_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionAcceptRequest(");
    __sb.Append("Apply_lord_id: ");
    __sb.Append(Apply_lord_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
