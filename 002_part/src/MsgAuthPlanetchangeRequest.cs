/*
 * Defines a request message that carries no fields. Serializing it writes only struct framing and
 * a stop marker. Deserializing from a protocol consumes and discards whatever fields the sender
 * included, using each field's declared type so the stream stays aligned for the next read. The
 * JSON Read leaves the object unchanged whatever tree it receives.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

namespace TTypes
{
  [Serializable]
  public class MsgAuthPlanetchangeRequest : TBase
  {

    public MsgAuthPlanetchangeRequest() {
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
    }

    public void Read (JsonData _value, bool use_schema)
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
      TStruct struc = new TStruct("MsgAuthPlanetchangeRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthPlanetchangeRequest(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
