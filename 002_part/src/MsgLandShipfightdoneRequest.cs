/*
 * Carries one string field ID for a request and converts it to and from JSON or a Thrift protocol.
 * The Field_id setter raises __isset.field_id, and Write sends field 1 only when that flag is up
 * and the string is non-null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandShipfightdoneRequest : TBase
{
  private string _field_id;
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

  public MsgLandShipfightdoneRequest() {
  }

  /// <summary>
  /// Reads key "1" when use_schema is true or "field_id" otherwise; the entry is cast to string,
  /// and only a non-null entry changes the field.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    String field_id_string = null;
    if (use_schema)
    {
      field_id_string = "1";
    }
    else
    {
      field_id_string = "field_id";
    }
    if (_v_a_l_u_e[field_id_string] != null)
    {
      __isset.field_id = true;
      Field_id = (string)_v_a_l_u_e[field_id_string];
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
      // Every field, skipped or not, is closed so the next ReadFieldBegin starts at a field
      // boundary.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandShipfightdoneRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Field_id != null && __isset.field_id) {
      field.Name = "field_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Field_id);
      oprot.WriteFieldEnd();
    }
    // Without the Stop marker the reader's loop would have no signal that this struct has ended.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandShipfightdoneRequest(");
    __sb.Append("Field_id: ");
    __sb.Append(Field_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
