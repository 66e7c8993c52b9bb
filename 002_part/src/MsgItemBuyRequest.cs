/*
 * Carries a shop item ID string and an amount, converting them to and from LitJson data or a
 * Thrift protocol stream, with __isset flags deciding which fields Write emits.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;


[Serializable]
public class MsgItemBuyRequest : TBase
{
  private string _shop_item_id;
  private int _amount;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool shop_item_id;
    public bool amount;
  }

  public MsgItemBuyRequest() {
  }

  public string Shop_item_id {
    get {
      return _shop_item_id;
    }
    set {
      __isset.shop_item_id = true;
      this._shop_item_id = value;
    }
  }

  public int Amount {
    get {
      return _amount;
    }
    set {
      __isset.amount = true;
      this._amount = value;
    }
  }

  /// <summary>
  /// Keys are "1" and "2" with use_schema, otherwise "shop_item_id" and "amount"; a key whose entry
  /// is null leaves that field and its flag as they were.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
	string id;
	if (use_schema) {
		id = "1";
	} else {
		id = "shop_item_id";
	}
	if (_v_a_l_u_e [id] != null) {
		__isset.shop_item_id = true;
		Shop_item_id = (string)_v_a_l_u_e [id];
	}
	if (use_schema) {
		id = "2";
	} else {
		id = "amount";
	}
	if (_v_a_l_u_e [id] != null) {
		__isset.amount = true;
		Amount = (int)_v_a_l_u_e [id];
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
          // Field 1 is accepted only as a Thrift string and field 2 only as I32; any other type
          // for either is skipped.
          if (field.Type == TType.String) {
            Shop_item_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Amount = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgItemBuyRequest");
    oprot.WriteStructBegin(struc);
    TField field1 = new TField();
    // The ID is written only when it is flagged and non-null, since assigning null through the
    // property still raises the flag.
    if (Shop_item_id != null && __isset.shop_item_id) {
      field1.Name = "shop_item_id";
      field1.Type = TType.String;
      field1.ID = 1;
      oprot.WriteFieldBegin(field1);
      oprot.WriteString(Shop_item_id);
      oprot.WriteFieldEnd();
    }
    // Amount has no null state, so a flagged 0 is sent as 0, while an unassigned amount is left
    // out.
    if (__isset.amount) {
      field1.Name = "amount";
      field1.Type = TType.I32;
      field1.ID = 2;
      oprot.WriteFieldBegin(field1);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    var __sb = new StringBuilder("MsgItemBuyRequest(");
    __sb.Append("Shop_item_id: ");
    // A null ID appends nothing, leaving "Shop_item_id: " followed directly by the comma.
    __sb.Append(Shop_item_id);
    __sb.Append(",Amount: ");
    __sb.Append(Amount);
    __sb.Append(")");
    return __sb.ToString();
  }
}
