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
  public class MsgAuthCodelinkResponse : TBase
  {
    private string _type_result;

    public MsgAuthCodelinkResponse() {
    }

    public string Type_result
    {
      get
      {
        return _type_result;
      }
      set
      {
        __isset.type_result = true;
        this._type_result = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool type_result;
    }

    public void Read (JsonData _value)
    {
      // The flag is raised both here and by the setter below, so a JSON input carrying this key
      // leaves type_result flagged for Write.
      if (_value["type_result"] != null) {
        this.__isset.type_result = true;
        Type_result = (string)_value["type_result"];
      }
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // The loop ends only on a Stop header. If field 1 arrives twice, the later value wins.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Type_result = iprot.ReadString();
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
      TStruct struc = new TStruct("MsgAuthCodelinkResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Both checks are needed: the flag covers a field that was never assigned, and the null test
      // covers an explicit null.
      if (Type_result != null && __isset.type_result) {
        field.Name = "type_result";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthCodelinkResponse(");
      __sb.Append("Type_result: ");
      __sb.Append(Type_result);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
