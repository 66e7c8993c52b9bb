/*
 * Carries a bag slot and an item id, both strings, and converts them to and from JSON and a Thrift
 * protocol stream. Setters raise __isset flags, both Read overloads assign through the setters,
 * and Write emits a field only when it is both flagged and non-null. Field IDs 1 and 2 also serve
 * as the JSON keys when use_schema is true.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgItemBagRequest : TBase
{
  private string _bag_slot;
  private string _item_id;

  public MsgItemBagRequest() {
  }

  public string Bag_slot
  {
    get
    {
      return _bag_slot;
    }
    set
    {
      // Assigning null still raises the flag, but Write then omits the field.
      __isset.bag_slot = true;
      this._bag_slot = value;
    }
  }

  public string Item_id
  {
    get
    {
      return _item_id;
    }
    set
    {
      __isset.item_id = true;
      this._item_id = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool bag_slot;
    public bool item_id;
  }

  /// <summary>
  /// With use_schema false the keys are "bag_slot" and "item_id", with it true they are "1" and
  /// "2". A key whose value is null leaves the property unchanged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_bag_slot = null;
    if (use_schema) {
      key_bag_slot = "1";
    }else {
      key_bag_slot = "bag_slot";
    }
    if (_value[key_bag_slot] != null) {
      this.__isset.bag_slot = true;
      Bag_slot = (string)_value[key_bag_slot];
    }
    string key_item_id = null;
    if (use_schema) {
      key_item_id = "2";
    }else {
      key_item_id = "item_id";
    }
    if (_value[key_item_id] != null) {
      this.__isset.item_id = true;
      Item_id = (string)_value[key_item_id];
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
      // Both fields must arrive as strings; any other type under ID 1 or 2 is skipped, and the
      // property keeps its earlier value.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Bag_slot = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Item_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgItemBagRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Bag_slot != null && __isset.bag_slot) {
      field.Name = "bag_slot";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Bag_slot);
      oprot.WriteFieldEnd();
    }
    if (Item_id != null && __isset.item_id) {
      field.Name = "item_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Item_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null field prints as nothing, as in MsgItemBagRequest(Bag_slot: ,Item_id: 7).
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemBagRequest(");
    __sb.Append("Bag_slot: ");
    __sb.Append(Bag_slot);
    __sb.Append(",Item_id: ");
    __sb.Append(Item_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
