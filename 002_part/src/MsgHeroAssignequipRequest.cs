/*
 * Carries three string identifiers for a request and converts them both ways between a LitJson
 * JSON object and any Thrift protocol, through the Read overloads and Write. Each property setter
 * also sets its matching flag in __isset, so a field counts as present once it is assigned,
 * whether by a caller or by either Read. Write emits only fields that are both flagged and
 * non-null. Both Read paths leave fields missing from the input untouched, so a fresh instance
 * keeps them null and unflagged.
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
public class MsgHeroAssignequipRequest : TBase
{
  private string _equip_id;
  private string _hero_id;
  private string _slot_id;

  public MsgHeroAssignequipRequest() {
  }

  public string Equip_id
  {
    get
    {
      return _equip_id;
    }
    set
    {
      __isset.equip_id = true;
      this._equip_id = value;
    }
  }

  public string Hero_id
  {
    get
    {
      return _hero_id;
    }
    set
    {
      __isset.hero_id = true;
      this._hero_id = value;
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
  /// Presence flags, one per field. Assigning null through a property still sets the flag, but
  /// Write skips the field because it also checks for null.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool equip_id;
    public bool hero_id;
    public bool slot_id;
  }

  /// <summary>
  /// With use_schema the keys are the Thrift field IDs written as strings ("1", "2", "3");
  /// otherwise they are the field names. A key is used only when the indexer returns non-null, and
  /// the cast expects a JSON string.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_equip_id = null;
    if (use_schema) {
      key_equip_id = "1";
    }else {
      key_equip_id = "equip_id";
    }
    if (_value[key_equip_id] != null) {
      this.__isset.equip_id = true;
      Equip_id = (string)_value[key_equip_id];
    }
    string key_hero_id = null;
    if (use_schema) {
      key_hero_id = "2";
    }else {
      key_hero_id = "hero_id";
    }
    if (_value[key_hero_id] != null) {
      this.__isset.hero_id = true;
      Hero_id = (string)_value[key_hero_id];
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

  /// <summary>
  /// Reads fields until the Stop marker. Each field is matched by its ID and accepted only if its
  /// type is String; otherwise its value is skipped so the stream stays aligned. Fields with
  /// unknown IDs are skipped the same way.
  /// </summary>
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
          if (field.Type == TType.String) {
            Equip_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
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
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Every field, whether read or skipped, must be closed here before the next ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroAssignequipRequest");
    oprot.WriteStructBegin(struc);
    // One TField is reused for all fields, so each block sets Name, Type and ID before
    // WriteFieldBegin.
    TField field = new TField();
    if (Equip_id != null && __isset.equip_id) {
      field.Name = "equip_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Equip_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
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
    // The Stop marker ends the field list; Read relies on it to leave its loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null field appends nothing. For example, with only Hero_id "h1" set the result is
  /// "MsgHeroAssignequipRequest(Equip_id: ,Hero_id: h1,Slot_id: )".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroAssignequipRequest(");
    __sb.Append("Equip_id: ");
    __sb.Append(Equip_id);
    __sb.Append(",Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
