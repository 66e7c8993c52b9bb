/*
 * Carries a single optional string, field_id, with readers for JSON and Thrift and a writer for
 * Thrift. The setter flags the value in __isset. Write includes the value only when it is flagged
 * and non-null; otherwise only the stop marker is written.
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
public class MsgLandInvaderdoneRequest : TBase
{
  private string _field_id;

  public MsgLandInvaderdoneRequest() {
  }

  public string Field_id
  {
    get
    {
      return _field_id;
    }
    set
    {
      __isset.field_id = true;
      this._field_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool field_id;
  }

  /// <summary>
  /// The JSON key is "1" when use_schema is true and "field_id" otherwise. A non-null value found
  /// there is cast to string and stored.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_field_id = null;
    if (use_schema) {
      key_field_id = "1";
    }else {
      key_field_id = "field_id";
    }
    if (_value[key_field_id] != null) {
      this.__isset.field_id = true;
      Field_id = (string)_value[key_field_id];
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
          // A field 1 that is not a string is skipped, leaving any earlier Field_id in place.
          if (field.Type == TType.String) {
            Field_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLandInvaderdoneRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Setting Field_id to null still raises the flag, but this null check keeps the field out of
    // the output.
    if (Field_id != null && __isset.field_id) {
      field.Name = "field_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Field_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandInvaderdoneRequest(");
    __sb.Append("Field_id: ");
    __sb.Append(Field_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
