/*
 * Wraps a single integer, cool_time, converted between LitJson data, a Thrift protocol and a
 * readable string. Its setter raises the one __isset flag, and Write sends field 1 only while that
 * flag is raised. An explicit 0 is therefore sent, but a value never touched is not.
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
public class MsgRoulette : TBase
{
  private int _cool_time;

  public MsgRoulette() {
  }

  public int Cool_time
  {
    get
    {
      return _cool_time;
    }
    set
    {
      __isset.cool_time = true;
      this._cool_time = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool cool_time;
  }

  /// <summary>
  /// Uses key "1" when use_schema is true and "cool_time" otherwise. A null entry leaves the value
  /// and its flag unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_cool_time = null;
    if (use_schema) {
      key_cool_time = "1";
    }else {
      key_cool_time = "cool_time";
    }
    if (_value[key_cool_time] != null) {
      this.__isset.cool_time = true;
      Cool_time = (int)_value[key_cool_time];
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
          // A field 1 of any type other than I32 is skipped, as are all other IDs, so the stream
          // stays aligned.
          if (field.Type == TType.I32) {
            Cool_time = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgRoulette");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.cool_time) {
      field.Name = "cool_time";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Cool_time);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Shows the value even when it was never set, in which case it prints 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgRoulette(");
    __sb.Append("Cool_time: ");
    __sb.Append(Cool_time);
    __sb.Append(")");
    return __sb.ToString();
  }

}
