using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgReportReplaybattleRequest : TBase
{
  private string _link_id;

  public MsgReportReplaybattleRequest() {
  }

  public string Link_id
  {
    get
    {
      return _link_id;
    }
    set
    {
      __isset.link_id = true;
      this._link_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool link_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // use_schema selects the key: "1" when true, "link_id" when false. A null entry leaves Link_id
    // and its flag untouched.
    string key_link_id = null;
    if (use_schema) {
      key_link_id = "1";
    }else {
      key_link_id = "link_id";
    }
    if (_value[key_link_id] != null) {
      this.__isset.link_id = true;
      Link_id = (string)_value[key_link_id];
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
          // A field 1 of any type other than String is skipped, so Link_id is not overwritten by
          // mistyped data.
          if (field.Type == TType.String) {
            Link_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgReportReplaybattleRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both tests are needed because the setter raises the flag even when null is assigned.
    if (Link_id != null && __isset.link_id) {
      field.Name = "link_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Link_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgReportReplaybattleRequest(");
    __sb.Append("Link_id: ");
    __sb.Append(Link_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
