/*
 * Carries a MsgLord and a MsgItem as nested structs and converts them to and from LitJson data or
 * a Thrift protocol stream. Both nested values are decoded and encoded by their own Read and
 * Write, called in the middle of this struct's field sequence.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;


[Serializable]
public class MsgItemBuyResponse : TBase
{
  private MsgLord _lord_simple;
  private MsgItem _item;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool item;
  }

  public MsgItemBuyResponse() {
  }

  public MsgLord Lord_simple {
    get {
      return _lord_simple;
    }
    // Setting null raises the flag, but Write still skips a null value.
    set {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public MsgItem Item {
    get {
      return _item;
    }
    set {
      __isset.item = true;
      this._item = value;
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
	// Each present key builds a fresh MsgLord or MsgItem and passes the nested JSON object, with
	// the same use_schema setting, down to it.
	if (_v_a_l_u_e [id] != null) {
		__isset.lord_simple = true;
		this._lord_simple = new MsgLord();
		_lord_simple.Read(_v_a_l_u_e [id], use_schema);
	}
	if (use_schema) {
		id = "2";
	} else {
		id = "item";
	}
	if (_v_a_l_u_e [id] != null) {
		__isset.item = true;
		this._item = new MsgItem();
		_item.Read(_v_a_l_u_e [id], use_schema);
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
          // The nested struct is read from the same stream before ReadFieldEnd, so its fields must
          // be consumed completely before the next header here.
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Item = new MsgItem();
            Item.Read(iprot);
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
    TStruct struc = new TStruct("MsgItemBuyResponse");
    oprot.WriteStructBegin(struc);
    TField field1 = new TField();
    // Each nested struct is written between its own field header and WriteFieldEnd, and only when
    // it is flagged and non-null.
    if (Lord_simple != null && __isset.lord_simple) {
      field1.Name = "lord_simple";
      field1.Type = TType.Struct;
      field1.ID = 1;
      oprot.WriteFieldBegin(field1);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Item != null && __isset.item) {
      field1.Name = "item";
      field1.Type = TType.Struct;
      field1.ID = 2;
      oprot.WriteFieldBegin(field1);
      Item.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    var __sb = new StringBuilder("MsgItemBuyResponse(");
    __sb.Append("Lord_simple: ");
    // A null Lord_simple appends nothing, whereas a null Item is shown as "<null>".
    __sb.Append(Lord_simple);
    __sb.Append(",Item: ");
    __sb.Append(Item == null ? "<null>" : Item.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }
}
