/*
 * Holds one optional boolean request flag and converts it between objects, LitJson trees and
 * Thrift protocol streams. The setter records presence in __isset, and both Read overloads assign
 * through that setter. Write emits field 1 only when the flag is recorded, so a value that was
 * never set is left out instead of being sent as false.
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
public class MsgHeroIndexRequest : TBase
{
  private bool _reset_new;

  public MsgHeroIndexRequest() {
  }

  public bool Reset_new
  {
    get
    {
      return _reset_new;
    }
    set
    {
      __isset.reset_new = true;
      this._reset_new = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool reset_new;
  }

  /// <summary>
  /// With use_schema the key is the numeric field id "1", otherwise the name "reset_new"; for
  /// example {"1": true} read with use_schema true sets Reset_new to true and marks it present, and
  /// the cast expects a JSON boolean.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_reset_new = null;
    if (use_schema) {
      key_reset_new = "1";
    }else {
      key_reset_new = "reset_new";
    }
    if (_value[key_reset_new] != null) {
      this.__isset.reset_new = true;
      Reset_new = (bool)_value[key_reset_new];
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
        // A field with id 1 but a non-bool wire type, such as an integer, is skipped rather than
        // read, leaving Reset_new and its flag as they were.
        case 1:
          if (field.Type == TType.Bool) {
            Reset_new = iprot.ReadBool();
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
    TStruct struc = new TStruct("MsgHeroIndexRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.reset_new) {
      field.Name = "reset_new";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Reset_new);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Append(bool) writes True or False, and an unset flag shows as False, just like an explicit
  /// false.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroIndexRequest(");
    __sb.Append("Reset_new: ");
    __sb.Append(Reset_new);
    __sb.Append(")");
    return __sb.ToString();
  }

}
