/*
 * Carries five strings for a purchase: an access token, a log context, a product ID, a receipt and
 * a market type. They travel as Thrift fields 1 to 5 and under JSON keys of the same lower-case
 * names. Each property setter raises its own __isset flag, and both readers assign through the
 * setters. Write emits the fields in ID order and leaves out any that are null or unflagged. The
 * fields do not depend on each other, so no order of assignment is needed and any subset can be
 * sent.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

namespace QUARIZA
{
  [Serializable]
  public class MsgPaymentPurchase2Request : TBase
  {
    private string _access_token;
    private string _log_context;
    private string _product_id;
    private string _receipt;
    private string _type_market;

    public MsgPaymentPurchase2Request() {
    }

    public string Access_token
    {
      get
      {
        return _access_token;
      }
      set
      {
        __isset.access_token = true;
        this._access_token = value;
      }
    }

    public string Log_context
    {
      get
      {
        return _log_context;
      }
      set
      {
        __isset.log_context = true;
        this._log_context = value;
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

    public string Receipt
    {
      get
      {
        return _receipt;
      }
      set
      {
        __isset.receipt = true;
        this._receipt = value;
      }
    }

    public string Type_market
    {
      get
      {
        return _type_market;
      }
      set
      {
        __isset.type_market = true;
        this._type_market = value;
      }
    }

    /// <summary>
    /// There is one flag per property, and all five stay false until a setter or a reader runs.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool access_token;
      public bool log_context;
      public bool product_id;
      public bool receipt;
      public bool type_market;
    }

    public void Read (JsonData _value)
    {
      // Each key is tested on its own, so a JSON object may carry any subset of the five. A
      // missing key leaves the earlier value and flag as they were.
      if (_value["access_token"] != null) {
        this.__isset.access_token = true;
        Access_token = (string)_value["access_token"];
      }
      if (_value["log_context"] != null) {
        this.__isset.log_context = true;
        Log_context = (string)_value["log_context"];
      }
      if (_value["product_id"] != null) {
        this.__isset.product_id = true;
        Product_id = (string)_value["product_id"];
      }
      if (_value["receipt"] != null) {
        this.__isset.receipt = true;
        Receipt = (string)_value["receipt"];
      }
      if (_value["type_market"] != null) {
        this.__isset.type_market = true;
        Type_market = (string)_value["type_market"];
      }
    }

    public void Read (TProtocol iprot)
    {
      // Fields absent from the stream keep whatever value the object already held, so reading a
      // second message into the same instance can mix the two.
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Each ID is paired with one property and must arrive as TType.String. A field with a
        // known ID but another type is skipped and leaves that property unchanged.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Access_token = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Log_context = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Product_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Receipt = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Type_market = iprot.ReadString();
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
      TStruct struc = new TStruct("MsgPaymentPurchase2Request");
      oprot.WriteStructBegin(struc);
      // One TField is reused for all five fields, and its Name, Type and ID are overwritten in
      // each block.
      TField field = new TField();
      // The wire order follows these blocks, 1 through 5. For example, with only Access_token "t"
      // and Receipt "r" set and the rest null, the output is field 1, then field 4, then the stop
      // marker.
      if (Access_token != null && __isset.access_token) {
        field.Name = "access_token";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Access_token);
        oprot.WriteFieldEnd();
      }
      if (Log_context != null && __isset.log_context) {
        field.Name = "log_context";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Log_context);
        oprot.WriteFieldEnd();
      }
      if (Product_id != null && __isset.product_id) {
        field.Name = "product_id";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Product_id);
        oprot.WriteFieldEnd();
      }
      if (Receipt != null && __isset.receipt) {
        field.Name = "receipt";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Receipt);
        oprot.WriteFieldEnd();
      }
      if (Type_market != null && __isset.type_market) {
        field.Name = "type_market";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_market);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Every string, including the access token and the receipt, is appended as it is, and null
      // values append nothing.
      StringBuilder __sb = new StringBuilder("MsgPaymentPurchase2Request(");
      __sb.Append("Access_token: ");
      __sb.Append(Access_token);
      __sb.Append(",Log_context: ");
      __sb.Append(Log_context);
      __sb.Append(",Product_id: ");
      __sb.Append(Product_id);
      __sb.Append(",Receipt: ");
      __sb.Append(Receipt);
      __sb.Append(",Type_market: ");
      __sb.Append(Type_market);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
