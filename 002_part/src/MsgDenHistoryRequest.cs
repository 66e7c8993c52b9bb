/*
 * Defines a message with no fields. Read(JsonData) does nothing, Read(TProtocol) skips every field
 * until Stop, and Write emits only an empty struct.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

// *** WARRING: Do not modify the generated code!! ***

[Serializable]
public class MsgDenHistoryRequest : TBase
{

  public MsgDenHistoryRequest() {
  }


  public void Read (JsonData _value, bool use_schema)
  {
  }

  /// <summary>
  /// Any field sent to this type is consumed and discarded through TProtocolUtil.Skip, which keeps
  /// the stream aligned for whatever follows.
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
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgDenHistoryRequest");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgDenHistoryRequest(");
    __sb.Append(")");
    return __sb.ToString();
  }

}
