/*
 * Wraps a single optional string, an area id, with readers for a LitJson tree or a Thrift stream,
 * a writer for a Thrift stream, and a text form. The setter and the JSON reader both raise
 * __isset.area_id. Write sends the field only when that flag is up and the value is non-null.
 */
using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandAreaRequest : TBase
{

  private string _area_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool area_id;
  }

  public MsgLandAreaRequest() {
  }

  public string Area_id {
    get {
      return _area_id;
    }
    set {
      __isset.area_id = true;
      this._area_id = value;
    }
  }

  /// <summary>
  /// The key is "1" when use_schema is true and "area_id" otherwise. If the lookup yields null, the
  /// field and its flag stay as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
      string area_id_key = null;
      if (use_schema) {
        area_id_key = "1";
      } else {
        area_id_key = "area_id";
      }
  
      if ((Object) _value[area_id_key] != null) {
        this.__isset.area_id = true;
        this._area_id = (string) _value[area_id_key];
      }
  }

  /// <summary>
  /// Only ID 1 with the String wire type is stored. Every other field is skipped until the Stop
  /// marker.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            this.Area_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLandAreaRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Area_id != null && __isset.area_id) {
      field.Name = "area_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Area_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandAreaRequest(");
    __sb.Append("Area_id: ");
    __sb.Append(Area_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
