/*
 * Holds a shop label record, an integer Expires_in plus Label and Shop_item_id strings, and
 * converts it to and from JSON and a Thrift protocol stream. Property setters raise __isset flags,
 * both Read methods assign through the setters, and Write emits flagged fields, requiring a
 * non-null value only for the two strings. IDs 1 to 3 act as binary field IDs and, when use_schema
 * is true, as JSON keys.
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
public class MsgShopLabel : TBase
{
  private int _expires_in;
  private string _label;
  private string _shop_item_id;

  public MsgShopLabel() {
  }

  public int Expires_in
  {
    get
    {
      return _expires_in;
    }
    set
    {
      __isset.expires_in = true;
      this._expires_in = value;
    }
  }

  public string Label
  {
    get
    {
      return _label;
    }
    set
    {
      __isset.label = true;
      this._label = value;
    }
  }

  public string Shop_item_id
  {
    get
    {
      return _shop_item_id;
    }
    set
    {
      __isset.shop_item_id = true;
      this._shop_item_id = value;
    }
  }

  /// <summary>
  /// Presence flags; for Expires_in the flag is the only sign a value was given, since an unset int
  /// and an explicit 0 look the same.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool expires_in;
    public bool label;
    public bool shop_item_id;
  }

  /// <summary>
  /// Keys are "1", "2", "3" with use_schema and the field names without; for example {"expires_in":
  /// 30} sets Expires_in to 30 and raises its flag, leaving the other fields as they were.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_expires_in = null;
    if (use_schema) {
      key_expires_in = "1";
    }else {
      key_expires_in = "expires_in";
    }
    if (_value[key_expires_in] != null) {
      this.__isset.expires_in = true;
      Expires_in = (int)_value[key_expires_in];
    }
    string key_label = null;
    if (use_schema) {
      key_label = "2";
    }else {
      key_label = "label";
    }
    if (_value[key_label] != null) {
      this.__isset.label = true;
      Label = (string)_value[key_label];
    }
    string key_shop_item_id = null;
    if (use_schema) {
      key_shop_item_id = "3";
    }else {
      key_shop_item_id = "shop_item_id";
    }
    if (_value[key_shop_item_id] != null) {
      this.__isset.shop_item_id = true;
      Shop_item_id = (string)_value[key_shop_item_id];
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
          // Expires_in is accepted only as I32; any other wire type for ID 1 is skipped and the
          // property keeps its previous value.
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Label = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Shop_item_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgShopLabel");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Written whenever flagged, including the value 0; the string fields below also need a
    // non-null value.
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    if (Label != null && __isset.label) {
      field.Name = "label";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Label);
      oprot.WriteFieldEnd();
    }
    if (Shop_item_id != null && __isset.shop_item_id) {
      field.Name = "shop_item_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Shop_item_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgShopLabel(");
    __sb.Append("Expires_in: ");
    // Expires_in always prints a number, 0 when never set, while null strings print nothing.
    __sb.Append(Expires_in);
    __sb.Append(",Label: ");
    __sb.Append(Label);
    __sb.Append(",Shop_item_id: ");
    __sb.Append(Shop_item_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
