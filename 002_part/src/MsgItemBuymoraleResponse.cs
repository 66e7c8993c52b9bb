/*
 * Wraps one MsgLord value for transfer as LitJson data or over a Thrift protocol. The matching
 * __isset flag, raised by the property setter and by both Read methods, controls whether Write
 * includes it.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;


[Serializable]
public class MsgItemBuymoraleResponse : TBase
{
  private MsgLord _lord_simple;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_simple;
  }

  public MsgItemBuymoraleResponse() {
  }

  public MsgLord Lord_simple {
    get {
      return _lord_simple;
    }
    set {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
	string id;
	if (use_schema) {
		id = "1";
	} else {
		id = "lord_simple";
	}
	// When the entry is non-null, a new MsgLord replaces any earlier one and reads the nested JSON
	// with the same use_schema choice of keys.
	if (_v_a_l_u_e [id] != null) {
		__isset.lord_simple = true;
		this._lord_simple = new MsgLord();
		_lord_simple.Read(_v_a_l_u_e [id], use_schema);
	}
  }

  public void Read (TProtocol iprot)
  {
    TField field;   
  	iprot.ReadStructBegin();
  	while (true)
    {
      // Headers are consumed until Stop. Anything other than a struct under ID 1 is skipped, so
      // the next header is read from the right position.
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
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
    TStruct struc = new TStruct("MsgItemBuymoraleResponse");
    oprot.WriteStructBegin(struc);
    TField field1 = new TField();
    // Writing requires both a non-null value and the flag, since the setter raises the flag even
    // for null.
    if (Lord_simple != null && __isset.lord_simple) {
      field1.Name = "lord_simple";
      field1.Type = TType.Struct;
      field1.ID = 1;
      oprot.WriteFieldBegin(field1);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    var __sb = new StringBuilder("MsgItemBuymoraleResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(")");
    return __sb.ToString();
  }
}
