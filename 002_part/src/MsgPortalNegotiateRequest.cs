/*
 * Carries two string identifiers, an option and a spot, and converts them to and from LitJson data
 * and a Thrift protocol. Setters raise the matching __isset flag. Write emits a string only when
 * that flag is set and the value is non-null, while the readers fill the fields by key or by field
 * IDs 1 and 2.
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
public class MsgPortalNegotiateRequest : TBase
{
  private string _option_id;
  private string _spot_id;

  public MsgPortalNegotiateRequest() {
  }

  public string Option_id
  {
    get
    {
      return _option_id;
    }
    set
    {
      __isset.option_id = true;
      this._option_id = value;
    }
  }

  public string Spot_id
  {
    get
    {
      return _spot_id;
    }
    set
    {
      __isset.spot_id = true;
      this._spot_id = value;
    }
  }

  /// <summary>
  /// Presence flags; both are false on a new instance until a setter or a reader assigns the field.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool option_id;
    public bool spot_id;
  }

  /// <summary>
  /// The key choice follows use_schema: "1" and "2" in schema mode, "option_id" and "spot_id"
  /// otherwise. A field is set only when its node is non-null.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_option_id = null;
    if (use_schema) {
      key_option_id = "1";
    }else {
      key_option_id = "option_id";
    }
    if (_value[key_option_id] != null) {
      this.__isset.option_id = true;
      // The explicit string conversion expects a JSON string node.
      Option_id = (string)_value[key_option_id];
    }
    string key_spot_id = null;
    if (use_schema) {
      key_spot_id = "2";
    }else {
      key_spot_id = "spot_id";
    }
    if (_value[key_spot_id] != null) {
      this.__isset.spot_id = true;
      Spot_id = (string)_value[key_spot_id];
    }
  }

  /// <summary>
  /// Reads until the stop field. A field arriving under any type other than TType.String is
  /// skipped, which leaves the property and its flag untouched.
  /// </summary>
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
          if (field.Type == TType.String) {
            Option_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Spot_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgPortalNegotiateRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An Option_id of null produces no field 1, even after the setter has marked it present.
    if (Option_id != null && __isset.option_id) {
      field.Name = "option_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Option_id);
      oprot.WriteFieldEnd();
    }
    if (Spot_id != null && __isset.spot_id) {
      field.Name = "spot_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Spot_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalNegotiateRequest(");
    __sb.Append("Option_id: ");
    __sb.Append(Option_id);
    __sb.Append(",Spot_id: ");
    __sb.Append(Spot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
