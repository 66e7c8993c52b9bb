/*
 * Carries one spot identifier for a request and translates it between a Thrift protocol, a LitJson
 * tree and a debug string. The setter records presence, and Write depends on that record plus a
 * non-null value. The binary reader accepts only field 1 typed as a string.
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
public class MsgPortalScoutRequest : TBase
{
  private string _spot_id;

  public MsgPortalScoutRequest() {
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool spot_id;
  }

  /// <summary>
  /// Reads from key "1" when use_schema is true or from "spot_id" otherwise, and touches the field
  /// only for a non-null node.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_spot_id = null;
    if (use_schema) {
      key_spot_id = "1";
    }else {
      key_spot_id = "spot_id";
    }
    if (_value[key_spot_id] != null) {
      this.__isset.spot_id = true;
      Spot_id = (string)_value[key_spot_id];
    }
  }

  /// <summary>
  /// Unmatched IDs and a wrongly typed field 1 are skipped, so the loop stays aligned until it
  /// reaches the stop marker.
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
    TStruct struc = new TStruct("MsgPortalScoutRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Spot_id != null && __isset.spot_id) {
      field.Name = "spot_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Spot_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null Spot_id prints as an empty value after the label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalScoutRequest(");
    __sb.Append("Spot_id: ");
    __sb.Append(Spot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
