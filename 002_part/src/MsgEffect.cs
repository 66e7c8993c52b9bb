/*
 * Carries one optional 32-bit integer, expires_in, and converts it to and from JSON and a Thrift
 * protocol. The setter records each assignment in __isset.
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
public class MsgEffect : TBase
{
  private int _expires_in;

  public MsgEffect() {
  }

  public int Expires_in
  {
    get
    {
      return _expires_in;
    }
    set
    {
      __isset.expires_in = true;
      this._expires_in = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool expires_in;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "1";
    }else {
      key_expires_in = "expires_in";
    }
    // With use_schema the key is "1", otherwise "expires_in". A null value leaves Expires_in and
    // its flag unchanged.
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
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
          // Only an I32 on the wire is accepted for id 1; any other type is skipped, and the
          // property stays as it was.
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgEffect");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An int cannot be null, so only the flag gates output. A fresh object writes no field, while
    // setting Expires_in to 0 writes field 1 with the value 0.
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints 0 when Expires_in was never set, so the text alone does not show whether the field was
  /// assigned.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgEffect(");
    __sb.Append("Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(")");
    return __sb.ToString();
  }

}
