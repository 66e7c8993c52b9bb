/*
 * Carries one optional string, Opp_lord_id, and moves it between plain objects, LitJson trees and
 * Thrift protocols. The setter and both Read methods raise the field's flag in __isset. Write
 * emits field 1 only when that flag is set and the value is non-null, so an unset or null id
 * leaves the struct with just its stop marker. Reads never clear the flag, so a reused instance
 * keeps its earlier value when a later Thrift message omits the field.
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
public class MsgVfcRevengedefenceinfoRequest : TBase
{
  private string _opp_lord_id;

  public MsgVfcRevengedefenceinfoRequest() {
  }

  public string Opp_lord_id
  {
    get
    {
      return _opp_lord_id;
    }
    set
    {
      // Assigning null still sets the flag; Write's null check is what keeps such a value off the
      // wire.
      __isset.opp_lord_id = true;
      this._opp_lord_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool opp_lord_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_opp_lord_id = null;
    // With use_schema the key is the Thrift field id written as a string, so {"1":"x"} and
    // {"opp_lord_id":"x"} fill the same property.
    if (use_schema) {
      key_opp_lord_id = "1";
    }else {
      key_opp_lord_id = "opp_lord_id";
    }
    if (_value[key_opp_lord_id] != null) {
      this.__isset.opp_lord_id = true;
      Opp_lord_id = (string)_value[key_opp_lord_id];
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
          if (field.Type == TType.String) {
            Opp_lord_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgVfcRevengedefenceinfoRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Opp_lord_id != null && __isset.opp_lord_id) {
      field.Name = "opp_lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Opp_lord_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVfcRevengedefenceinfoRequest(");
    __sb.Append("Opp_lord_id: ");
    __sb.Append(Opp_lord_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
