/*
 * Holds a single trade id string and moves it between an object and two wire forms: a JSON tree
 * read through LitJson, and a Thrift protocol stream that is read and written field by field.
 * Setting Trade_id through its property marks it in __isset. Write emits the field only when that
 * flag is set and the value is non-null, so a request that is created and never assigned writes
 * just the stop marker.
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
public class MsgPortalTradereceiveRequest : TBase
{
  private string _trade_id;

  public MsgPortalTradereceiveRequest() {
  }

  public string Trade_id
  {
    get
    {
      return _trade_id;
    }
    set
    {
      __isset.trade_id = true;
      this._trade_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool trade_id;
  }

  /// <summary>
  /// use_schema picks the key: the field id "1" when true, the name "trade_id" otherwise. For
  /// example, {"1":"abc"} read with true and {"trade_id":"abc"} read with false both give "abc".
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_trade_id = null;
    if (use_schema) {
      key_trade_id = "1";
    }else {
      key_trade_id = "trade_id";
    }
    if (_value[key_trade_id] != null) {
      this.__isset.trade_id = true;
      Trade_id = (string)_value[key_trade_id];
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
        // Only field id 1 with the String wire type is taken. Any other id, or a wrong type, is
        // skipped, and Trade_id and its flag stay as they were.
        case 1:
          if (field.Type == TType.String) {
            Trade_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgPortalTradereceiveRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Trade_id != null && __isset.trade_id) {
      field.Name = "trade_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Trade_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalTradereceiveRequest(");
    __sb.Append("Trade_id: ");
    __sb.Append(Trade_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
