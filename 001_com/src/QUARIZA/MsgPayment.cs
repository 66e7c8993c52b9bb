/*
 * Wraps one transaction ID string, sent as field 1 in Thrift and read from the key "tx_id" in
 * JSON, with an __isset flag raised by its setter. MsgPaymentPurchase2Response builds a list of
 * these, calling Read on each list element when receiving and Write on each one when sending.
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
  public class MsgPayment : TBase
  {
    private string _tx_id;

    public MsgPayment() {
    }

    public string Tx_id
    {
      get
      {
        return _tx_id;
      }
      set
      {
        __isset.tx_id = true;
        this._tx_id = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool tx_id;
    }

    public void Read (JsonData _value)
    {
      // When the key is absent, Tx_id and its flag keep their earlier values.
      if (_value["tx_id"] != null) {
        this.__isset.tx_id = true;
        Tx_id = (string)_value["tx_id"];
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
        // Only ID 1 with a string type is kept; anything else is skipped one field at a time until
        // the Stop marker.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Tx_id = iprot.ReadString();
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
      TStruct struc = new TStruct("MsgPayment");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A payment with a null ID is written as an empty struct that holds only the stop marker.
      if (Tx_id != null && __isset.tx_id) {
        field.Name = "tx_id";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Tx_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgPayment(");
      __sb.Append("Tx_id: ");
      __sb.Append(Tx_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
