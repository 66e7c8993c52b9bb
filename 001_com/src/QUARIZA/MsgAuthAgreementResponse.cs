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
  public class MsgAuthAgreementResponse : TBase
  {
    private MsgAccountInfo _account_info;

    public MsgAuthAgreementResponse() {
    }

    public MsgAccountInfo Account_info
    {
      get
      {
        return _account_info;
      }
      set
      {
        __isset.account_info = true;
        this._account_info = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool account_info;
    }

    public void Read (JsonData _value)
    {
      if (_value["account_info"] != null) {
        this.__isset.account_info = true;
        // A new instance is created before delegating, so the nested reader starts from defaults
        // rather than from the previous value.
        Account_info = new MsgAccountInfo();
        Account_info.Read(_value["account_info"]);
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
            if (field.Type == TType.Struct) {
              Account_info = new MsgAccountInfo();
              Account_info.Read(iprot);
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
      TStruct struc = new TStruct("MsgAuthAgreementResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Skipped when null even if flagged, since calling Write on a null reference would throw.
      if (Account_info != null && __isset.account_info) {
        field.Name = "account_info";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Account_info.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthAgreementResponse(");
      __sb.Append("Account_info: ");
      // Uses the object overload, so the nested struct's own ToString supplies the text, and a
      // null appends nothing.
      __sb.Append(Account_info);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
