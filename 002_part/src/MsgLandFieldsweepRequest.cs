/*
 * Holds two optional strings, a field id and a hero id, and converts them to and from a LitJson
 * tree or a Thrift protocol stream. Each property setter also sets a flag in __isset. Write sends
 * a value only when its flag is set and it is non-null. Both Read methods assign only the values
 * the input contains, so a reused instance keeps earlier values for keys that are absent.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandFieldsweepRequest : TBase
{
  private string _field_id;
  private string _hero_id;

  [Serializable]
  public struct Isset {
    public bool field_id;
    public bool hero_id;
  }
  /// <summary>
  /// Records which properties have been assigned. All flags start false, so a fresh instance writes
  /// a struct holding nothing but the stop marker.
  /// </summary>
  public Isset __isset;
  public MsgLandFieldsweepRequest() {
  }

  public string Field_id {
    get {
      return _field_id;
    }
    set {
      __isset.field_id = true;
      this._field_id = value;
    }
  }

  public string Hero_id {
    get {
      return _hero_id;
    }
    set {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  /// <summary>
  /// With use_schema true, the keys are the field numbers as strings: "1" for field_id and "2" for
  /// hero_id. These match the IDs used by the binary Read and Write. Otherwise the snake_case names
  /// are used as keys. A key whose value is null is treated like an absent key.
  /// </summary>
  public void Read (JsonData _value_, bool use_schema) {
    string field_id_param_name = null;
    if (use_schema) {
      field_id_param_name = "1";
    } else {
      field_id_param_name = "field_id";
    }
    if (_value_[field_id_param_name] != null){
      __isset.field_id = true;
      Field_id = (string)_value_[field_id_param_name];
    }
    string hero_id_param_name = null;
    if (use_schema) {
      hero_id_param_name = "2";
    } else {
      hero_id_param_name = "hero_id";
    }
    if (_value_[hero_id_param_name] != null){
      __isset.hero_id = true;
      Hero_id = (string)_value_[hero_id_param_name];
    }
  }

  /// <summary>
  /// Reads fields in whatever order they arrive until the Stop marker. An ID other than 1 or 2, or
  /// a known ID carrying a type other than String, is skipped whole so the stream stays aligned. In
  /// that case the property and its flag keep their previous state.
  /// </summary>
  public void Read (TProtocol iprot) {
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
            Field_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLandFieldsweepRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A property set to null still has its flag true, but it is left out here, so a reader sees
    // the field as absent.
    if (Field_id != null && __isset.field_id) {
      field.Name = "field_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Field_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandFieldsweepRequest(");
    __sb.Append("Field_id: ");
    __sb.Append(Field_id);
    __sb.Append(",Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
