/*
 * Carries one string, item_type, as field ID 1. It can be filled from LitJson data or a Thrift
 * stream and written to Thrift. The setter raises __isset.item_type, and Write sends the value
 * only when that flag is set and the string is not null.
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
public class MsgItemHeroboxinfoRequest : TBase
{
  private string _item_type;

  public MsgItemHeroboxinfoRequest() {
  }

  public string Item_type
  {
    get
    {
      return _item_type;
    }
    set
    {
      __isset.item_type = true;
      this._item_type = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool item_type;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_item_type = null;
    // Schema mode keys the JSON by field ID, so item_type is read from "1". Otherwise it is read
    // from "item_type".
    if (use_schema) {
      key_item_type = "1";
    }else {
      key_item_type = "item_type";
    }
    if (_value[key_item_type] != null) {
      this.__isset.item_type = true;
      Item_type = (string)_value[key_item_type];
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
          // A mismatched wire type for ID 1, or any unknown ID, is skipped rather than raising an
          // error.
          if (field.Type == TType.String) {
            Item_type = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgItemHeroboxinfoRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An empty string counts as present and is written. Only null, or never having been assigned,
    // suppresses the field.
    if (Item_type != null && __isset.item_type) {
      field.Name = "item_type";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Item_type);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemHeroboxinfoRequest(");
    __sb.Append("Item_type: ");
    __sb.Append(Item_type);
    __sb.Append(")");
    return __sb.ToString();
  }

}
