/*
 * Describes an equipment slot (an optional nested MsgEquip, an unlocked flag, an opening level
 * integer, a slot id and a slot type string) and serializes it through LitJson or a Thrift
 * protocol. Each setter flags its field in __isset. The two Read methods assign through the
 * setters, so anything they read becomes eligible for Write. Write emits value-typed fields
 * whenever they are flagged, and reference-typed fields only when they are flagged and non-null.
 * IDs 1 to 5 are shared by the numeric JSON keys and the binary stream.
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
public class MsgEquipSlot : TBase
{
  private MsgEquip _equip;
  private bool _is_unlocked;
  private int _open_lv;
  private string _slot_id;
  private string _type_equip_slot;

  public MsgEquipSlot() {
  }

  public MsgEquip Equip
  {
    get
    {
      return _equip;
    }
    set
    {
      __isset.equip = true;
      this._equip = value;
    }
  }

  public bool Is_unlocked
  {
    get
    {
      return _is_unlocked;
    }
    set
    {
      __isset.is_unlocked = true;
      this._is_unlocked = value;
    }
  }

  public int Open_lv
  {
    get
    {
      return _open_lv;
    }
    set
    {
      __isset.open_lv = true;
      this._open_lv = value;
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

  public string Type_equip_slot
  {
    get
    {
      return _type_equip_slot;
    }
    set
    {
      __isset.type_equip_slot = true;
      this._type_equip_slot = value;
    }
  }

  /// <summary>
  /// Presence flags. An Open_lv of 0 is written only if open_lv is true, so "absent" and "zero"
  /// stay distinguishable in the output.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool equip;
    public bool is_unlocked;
    public bool open_lv;
    public bool slot_id;
    public bool type_equip_slot;
  }

  /// <summary>
  /// use_schema selects the keys "1" to "5" instead of field names. Only entries that are present
  /// and non-null are applied; other properties keep their current values.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_equip = null;
    if (use_schema) {
      key_equip = "1";
    }else {
      key_equip = "equip";
    }
    if (_value[key_equip] != null) {
      this.__isset.equip = true;
      // A new MsgEquip is created and filled from the nested object, with use_schema passed
      // through.
      Equip = new MsgEquip();
      Equip.Read(_value[key_equip], use_schema);
    }
    string key_is_unlocked = null;
    if (use_schema) {
      key_is_unlocked = "2";
    }else {
      key_is_unlocked = "is_unlocked";
    }
    if (_value[key_is_unlocked] != null) {
      this.__isset.is_unlocked = true;
      Is_unlocked = (bool)_value[key_is_unlocked];
    }
    string key_open_lv = null;
    if (use_schema) {
      key_open_lv = "3";
    }else {
      key_open_lv = "open_lv";
    }
    if (_value[key_open_lv] != null) {
      this.__isset.open_lv = true;
      // The explicit cast expects a JSON integer. For example, a value 10 under "open_lv" (or
      // under "3" in schema mode) sets Open_lv to 10 and flags it.
      Open_lv = (int)_value[key_open_lv];
    }
    string key_slot_id = null;
    if (use_schema) {
      key_slot_id = "4";
    }else {
      key_slot_id = "slot_id";
    }
    if (_value[key_slot_id] != null) {
      this.__isset.slot_id = true;
      Slot_id = (string)_value[key_slot_id];
    }
    string key_type_equip_slot = null;
    if (use_schema) {
      key_type_equip_slot = "5";
    }else {
      key_type_equip_slot = "type_equip_slot";
    }
    if (_value[key_type_equip_slot] != null) {
      this.__isset.type_equip_slot = true;
      Type_equip_slot = (string)_value[key_type_equip_slot];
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
            // Equip is replaced by a new instance before MsgEquip.Read consumes the nested struct
            // from the same protocol.
            Equip = new MsgEquip();
            Equip.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Is_unlocked = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // Accepted only as a 32-bit integer; any other wire type for ID 3 is skipped and Open_lv
          // keeps its prior value.
          if (field.Type == TType.I32) {
            Open_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Slot_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Type_equip_slot = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 5 are skipped, so unknown fields are consumed and parsing continues
        // with the next field.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgEquipSlot");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The nested equip is written between its field header and WriteFieldEnd. A null Equip is
    // omitted even if flagged.
    if (Equip != null && __isset.equip) {
      field.Name = "equip";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Equip.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_unlocked) {
      field.Name = "is_unlocked";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_unlocked);
      oprot.WriteFieldEnd();
    }
    if (__isset.open_lv) {
      field.Name = "open_lv";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Open_lv);
      oprot.WriteFieldEnd();
    }
    if (Slot_id != null && __isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Slot_id);
      oprot.WriteFieldEnd();
    }
    if (Type_equip_slot != null && __isset.type_equip_slot) {
      field.Name = "type_equip_slot";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_equip_slot);
      oprot.WriteFieldEnd();
    }
    // Terminates the struct for Read's Stop check.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Shows all fields regardless of their flags. Equip relies on MsgEquip's ToString, and a null
  /// Equip prints nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgEquipSlot(");
    __sb.Append("Equip: ");
    __sb.Append(Equip);
    __sb.Append(",Is_unlocked: ");
    __sb.Append(Is_unlocked);
    __sb.Append(",Open_lv: ");
    __sb.Append(Open_lv);
    __sb.Append(",Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(",Type_equip_slot: ");
    __sb.Append(Type_equip_slot);
    __sb.Append(")");
    return __sb.ToString();
  }

}
