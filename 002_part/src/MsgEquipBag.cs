/*
 * Holds three fields (an open flag, an item type string and a slot id string) and moves them
 * between a LitJson tree and a Thrift protocol stream. The JSON tree is keyed either by field name
 * or by field number. Every property setter marks its field in __isset, and Write uses those marks
 * to decide what to emit. So a field assigned by code or by either Read is serialized, while an
 * untouched one is left out. Both Read methods fill only the fields found in the input, so fields
 * absent there keep whatever the object held before.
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
public class MsgEquipBag : TBase
{
  private bool _is_open;
  private string _item_type;
  private string _slot_id;

  public MsgEquipBag() {
  }

  public bool Is_open
  {
    get
    {
      return _is_open;
    }
    set
    {
      __isset.is_open = true;
      this._is_open = value;
    }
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

  public string Slot_id
  {
    get
    {
      return _slot_id;
    }
    set
    {
      __isset.slot_id = true;
      this._slot_id = value;
    }
  }

  /// <summary>
  /// Presence flags, one per field, all false on a new object. A field whose flag stays false is
  /// not written: Is_open left at its default false is omitted until it is assigned.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool is_open;
    public bool item_type;
    public bool slot_id;
  }

  /// <summary>
  /// With use_schema true the keys are the field numbers as strings, "1" to "3", which are the same
  /// IDs Write uses. Otherwise the keys are the field names. A field is assigned only when its
  /// lookup is non-null, and each cast expects the JSON value to hold the matching type.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_is_open = null;
    if (use_schema) {
      key_is_open = "1";
    }else {
      key_is_open = "is_open";
    }
    if (_value[key_is_open] != null) {
      this.__isset.is_open = true;
      Is_open = (bool)_value[key_is_open];
    }
    string key_item_type = null;
    if (use_schema) {
      key_item_type = "2";
    }else {
      key_item_type = "item_type";
    }
    if (_value[key_item_type] != null) {
      this.__isset.item_type = true;
      Item_type = (string)_value[key_item_type];
    }
    string key_slot_id = null;
    if (use_schema) {
      key_slot_id = "3";
    }else {
      key_slot_id = "slot_id";
    }
    if (_value[key_slot_id] != null) {
      this.__isset.slot_id = true;
      Slot_id = (string)_value[key_slot_id];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Reads fields until the Stop marker that Write emits last. The order of fields in the stream
    // does not matter because each one is dispatched by its ID.
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Bool) {
            Is_open = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Item_type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Slot_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped here, and known IDs with the wrong wire type are skipped in the
        // else branches above. Either way the stream stays aligned on the next field.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgEquipBag");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field; each block overwrites Name, Type and ID before writing
    // its header.
    TField field = new TField();
    if (__isset.is_open) {
      field.Name = "is_open";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_open);
      oprot.WriteFieldEnd();
    }
    // Strings need both a set flag and a non-null value, unlike the bool above, which needs only
    // its flag. Assigning Item_type = null marks it set but still leaves it out of the output.
    if (Item_type != null && __isset.item_type) {
      field.Name = "item_type";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Item_type);
      oprot.WriteFieldEnd();
    }
    if (Slot_id != null && __isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Slot_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field regardless of __isset, so an unset bool shows False and a null string
  /// appends nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgEquipBag(");
    __sb.Append("Is_open: ");
    __sb.Append(Is_open);
    __sb.Append(",Item_type: ");
    __sb.Append(Item_type);
    __sb.Append(",Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
