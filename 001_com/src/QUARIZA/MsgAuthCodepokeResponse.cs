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
  public class MsgAuthCodepokeResponse : TBase
  {
    private string _code_user_id;

    public MsgAuthCodepokeResponse() {
    }

    public string Code_user_id
    {
      get
      {
        return _code_user_id;
      }
      set
      {
        __isset.code_user_id = true;
        this._code_user_id = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool code_user_id;
    }

    public void Read (JsonData _value)
    {
      if (_value["code_user_id"] != null) {
        this.__isset.code_user_id = true;
        // The string cast is LitJson's explicit conversion and expects a JSON string at this key.
        Code_user_id = (string)_value["code_user_id"];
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
        // Because dispatch is by ID, field 1 is found wherever it sits among other fields in the
        // stream.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Code_user_id = iprot.ReadString();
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
      TStruct struc = new TStruct("MsgAuthCodepokeResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Code_user_id != null && __isset.code_user_id) {
        field.Name = "code_user_id";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Code_user_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Prints the value even if it was never assigned, in which case nothing follows the label.
      StringBuilder __sb = new StringBuilder("MsgAuthCodepokeResponse(");
      __sb.Append("Code_user_id: ");
      __sb.Append(Code_user_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
