/*
 * Holds a status string and a list of MsgPayment entries, sent as Thrift fields 1 and 2 and
 * readable from the JSON keys "status" and "payments". Both readers rebuild Payments from scratch
 * and hand each element to MsgPayment.Read. Write sends a list header with a struct element type,
 * then calls MsgPayment.Write for each entry. The setters raise __isset flags, and Write leaves
 * out any field that is null or unflagged.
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
  public class MsgPaymentPurchase2Response : TBase
  {
    private string _status;
    private List<MsgPayment> _payments;

    public MsgPaymentPurchase2Response() {
    }

    public string Status
    {
      get
      {
        return _status;
      }
      set
      {
        __isset.status = true;
        this._status = value;
      }
    }

    public List<MsgPayment> Payments
    {
      get
      {
        return _payments;
      }
      set
      {
        __isset.payments = true;
        this._payments = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool status;
      public bool payments;
    }

    public void Read (JsonData _value)
    {
      if (_value["status"] != null) {
        this.__isset.status = true;
        Status = (string)_value["status"];
      }
      if (_value["payments"] != null) {
        this.__isset.payments = true;
        // A "payments" key that is present replaces the list even when its array is empty, so []
        // yields an empty list with the flag set.
        Payments = new List<MsgPayment>();
        JsonData _list1 = _value["payments"];
        // Elements are read in array order, and each index holds one payment object whose own
        // "tx_id" key is read by MsgPayment.
        for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
          MsgPayment _elem3;
          _elem3 = new MsgPayment();
          _elem3.Read(_list1[_i2]);
          Payments.Add(_elem3);
        }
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
              Status = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // The header's count fixes how many MsgPayment structs follow, and ReadListEnd must
            // come after the last one to close the list.
            if (field.Type == TType.List) {
              {
                Payments = new List<MsgPayment>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  MsgPayment _elem6;
                  _elem6 = new MsgPayment();
                  _elem6.Read(iprot);
                  Payments.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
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
      TStruct struc = new TStruct("MsgPaymentPurchase2Response");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Status != null && __isset.status) {
        field.Name = "status";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Status);
        oprot.WriteFieldEnd();
      }
      if (Payments != null && __isset.payments) {
        field.Name = "payments";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The count is written before the loop, and each element then writes itself as a full
          // struct that ends in its own stop marker.
          oprot.WriteListBegin(new TList(TType.Struct, Payments.Count));
          foreach (MsgPayment _iter7 in Payments)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgPaymentPurchase2Response(");
      __sb.Append("Status: ");
      // With Status "OK" and Payments null, the result is "MsgPaymentPurchase2Response(Status:
      // OK,Payments: )". A non-null list appends its type name, not its entries.
      __sb.Append(Status);
      __sb.Append(",Payments: ");
      __sb.Append(Payments);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
