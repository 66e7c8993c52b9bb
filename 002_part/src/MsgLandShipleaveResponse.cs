/*
 * Wraps one optional nested MsgField and moves it between an object, a JSON tree and a Thrift
 * stream. Reading allocates a fresh MsgField and lets it read its own content from the same JSON
 * node or stream position. Write places that object's own Write between the field header and
 * footer. The setter tracks presence in __isset.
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
public class MsgLandShipleaveResponse : TBase
{
  private MsgField _field;

  public MsgLandShipleaveResponse() {
  }

  public MsgField Field
  {
    get
    {
      return _field;
    }
    set
    {
      __isset.field = true;
      this._field = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool field;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_field = null;
    if (use_schema) {
      key_field = "1";
    }else {
      key_field = "field";
    }
    if (_value[key_field] != null) {
      this.__isset.field = true;
      // A new instance is created on every read, so a MsgField object held from before is
      // replaced, not updated.
      Field = new MsgField();
      Field.Read(_value[key_field], use_schema);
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
          if (field.Type == TType.Struct) {
            Field = new MsgField();
            Field.Read(iprot);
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
    TStruct struc = new TStruct("MsgLandShipleaveResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both the flag and a non-null value are required. Assigning null through the setter raises
    // the flag but still keeps the field out of the output.
    if (Field != null && __isset.field) {
      field.Name = "field";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Field.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandShipleaveResponse(");
    __sb.Append("Field: ");
    __sb.Append(Field);
    __sb.Append(")");
    return __sb.ToString();
  }

}
