/*
 * Carries an Auto_joined flag and a nested MsgLord, read from LitJson data or a Thrift stream and
 * written to a Thrift stream. The nested lord is handled by MsgLord's own Read and Write, so this
 * type only frames field 2 around it. The bool is written whenever its __isset flag is raised,
 * while the lord must also be non-null.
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
public class MsgLegionApplyResponse : TBase
{
  private bool _auto_joined;
  private MsgLord _lord;

  public MsgLegionApplyResponse() {
  }

  public bool Auto_joined
  {
    get
    {
      return _auto_joined;
    }
    set
    {
      __isset.auto_joined = true;
      this._auto_joined = value;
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool auto_joined;
    public bool lord;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_auto_joined = null;
    if (use_schema) {
      key_auto_joined = "1";
    }else {
      key_auto_joined = "auto_joined";
    }
    // The cast expects a JSON boolean; {"1":true} with use_schema sets Auto_joined to true and
    // raises its flag.
    if (_value[key_auto_joined] != null) {
      this.__isset.auto_joined = true;
      Auto_joined = (bool)_value[key_auto_joined];
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "2";
    }else {
      key_lord = "lord";
    }
    // A fresh MsgLord parses the nested object using the same key mode as this message.
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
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
          // Auto_joined is only taken from a Bool field. Any other type under ID 1 is skipped,
          // which leaves the flag false on a new instance.
          if (field.Type == TType.Bool) {
            Auto_joined = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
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
    TStruct struc = new TStruct("MsgLegionApplyResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Because only the flag is tested, an explicitly set false is sent, whereas an untouched
    // instance sends no field 1 at all.
    if (__isset.auto_joined) {
      field.Name = "auto_joined";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Auto_joined);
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionApplyResponse(");
    __sb.Append("Auto_joined: ");
    __sb.Append(Auto_joined);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(")");
    return __sb.ToString();
  }

}
