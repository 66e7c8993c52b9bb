/*
 * Carries one string, type, and converts it to and from LitJson data or a Thrift protocol stream,
 * sending it only when its __isset flag is set.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;


[Serializable]
public class MsgItemBuypackRequest : TBase
{
  private string _type;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type;
  }

  public MsgItemBuypackRequest() {
  }

  public string Type {
    get {
      return _type;
    }
    set {
      __isset.type = true;
      this._type = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
	string id;
	if (use_schema) {
		id = "1";
	} else {
		id = "type";
	}
	// The key is "1" with use_schema and "type" otherwise; a null entry leaves Type and its flag
	// unchanged.
	if (_v_a_l_u_e [id] != null) {
		__isset.type = true;
		Type = (string)_v_a_l_u_e [id];
	}
  }

  public void Read (TProtocol iprot)
  {
    TField field;   
  	iprot.ReadStructBegin();
  	while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // Field 1 must arrive as a Thrift string; any other wire type, and any other ID, is
          // skipped.
          if (field.Type == TType.String) {
            Type = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgItemBuypackRequest");
    oprot.WriteStructBegin(struc);
    TField field1 = new TField();
    // A null Type is never written even if flagged, so the output is then just the Stop marker.
    if (Type != null && __isset.type) {
      field1.Name = "type";
      field1.Type = TType.String;
      field1.ID = 1;
      oprot.WriteFieldBegin(field1);
      oprot.WriteString(Type);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    var __sb = new StringBuilder("MsgItemBuypackRequest(");
    __sb.Append("Type: ");
    // A null Type appends nothing after the label.
    __sb.Append(Type);
    __sb.Append(")");
    return __sb.ToString();
  }
}
