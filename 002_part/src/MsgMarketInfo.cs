/*
 * Holds two optional strings, a market id and a product id, and converts them to and from Thrift
 * and LitJson forms. Each property setter raises a matching flag in __isset. Write consults that
 * flag, together with a null check, to decide whether to emit the field. Both Read overloads
 * assign through the properties, so whatever they read is marked as set and will be written again.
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
public class MsgMarketInfo : TBase
{
  private string _market_id;
  private string _product_id;

  public MsgMarketInfo() {
  }

  public string Market_id
  {
    get
    {
      return _market_id;
    }
    set
    {
      __isset.market_id = true;
      this._market_id = value;
    }
  }

  public string Product_id
  {
    get
    {
      return _product_id;
    }
    set
    {
      __isset.product_id = true;
      this._product_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool market_id;
    public bool product_id;
  }

  /// <summary>
  /// With use_schema true the keys are the field ids as strings ("1", "2"); otherwise they are the
  /// field names ("market_id", "product_id"). A key whose lookup yields null leaves the current
  /// value and flag untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_market_id = null;
    if (use_schema) {
      key_market_id = "1";
    }else {
      key_market_id = "market_id";
    }
    if (_value[key_market_id] != null) {
      this.__isset.market_id = true;
      Market_id = (string)_value[key_market_id];
    }
    string key_product_id = null;
    if (use_schema) {
      key_product_id = "2";
    }else {
      key_product_id = "product_id";
    }
    if (_value[key_product_id] != null) {
      this.__isset.product_id = true;
      Product_id = (string)_value[key_product_id];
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
          // A field with the expected ID but a type other than String is skipped, so the property
          // keeps its earlier value and flag.
          if (field.Type == TType.String) {
            Market_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Product_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgMarketInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both conditions must hold: setting Market_id = null marks it set, but a null is still
    // omitted from the output.
    if (Market_id != null && __isset.market_id) {
      field.Name = "market_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Market_id);
      oprot.WriteFieldEnd();
    }
    if (Product_id != null && __isset.product_id) {
      field.Name = "product_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Product_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMarketInfo(");
    __sb.Append("Market_id: ");
    __sb.Append(Market_id);
    __sb.Append(",Product_id: ");
    __sb.Append(Product_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
