/*
 * Defines a message with no fields. The Thrift reader reads past every incoming field until the
 * stop marker and keeps nothing, Write sends a struct made of only the stop marker, and the JSON
 * reader is empty.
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
  public class MsgPaymentPurchaseResponse : TBase
  {

    public MsgPaymentPurchaseResponse() {
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public void Read (JsonData _value)
    {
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
        // Every field ID goes to default, so each field is skipped by its declared type, which
        // keeps the stream aligned up to the stop marker.
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgPaymentPurchaseResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // No fields are written, only the stop marker that closes the struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // The output never varies: "MsgPaymentPurchaseResponse()".
      StringBuilder __sb = new StringBuilder("MsgPaymentPurchaseResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
