/*
 * Carries one nested MsgField in a response and moves it between objects and JSON or a Thrift
 * protocol. The Field setter raises __isset.field, and Write emits field 1 only when that flag is
 * up and Field is non-null. Reading never clears Field, so a reused instance keeps its old value
 * when field 1 is not in the input.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandShipexchangeResponse : TBase
{
  private MsgField _field;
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

  public MsgLandShipexchangeResponse() {
  }

  /// <summary>
  /// Key "1" is used when use_schema is true, otherwise "field"; the same flag is passed down so
  /// MsgField reads its own members with the same key style.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    String field_string = null;
    if (use_schema)
    {
      field_string = "1";
    }
    else
    {
      field_string = "field";
    }
    if (_v_a_l_u_e[field_string] != null)
    {
      __isset.field = true;
      Field = new MsgField();
      Field.Read (_v_a_l_u_e[field_string], use_schema);
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field;
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // A new MsgField is built for each field 1 received, so a second occurrence replaces the
          // first rather than merging into it.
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
    TStruct struc = new TStruct("MsgLandShipexchangeResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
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
    StringBuilder __sb = new StringBuilder("MsgLandShipexchangeResponse(");
    __sb.Append("Field: ");
    __sb.Append(Field== null ? "<null>" : Field.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
