/*
 * Holds three boolean toggles and converts them between a LitJson object and a Thrift protocol
 * stream. Assigning any toggle through its property flags it in __isset, and Write emits exactly
 * the flagged toggles. So a toggle set to false is sent, while an unassigned one is left out. Both
 * Read methods assign through the same properties, so only toggles present in the input change;
 * the rest keep their previous value and flag.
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
public class MsgEventSwitch : TBase
{
  private bool _enable_guild_skill;
  private bool _enable_menu_cafe;
  private bool _enable_invite_event;

  public MsgEventSwitch() {
  }

  public bool Enable_guild_skill
  {
    get
    {
      return _enable_guild_skill;
    }
    set
    {
      __isset.enable_guild_skill = true;
      this._enable_guild_skill = value;
    }
  }

  public bool Enable_menu_cafe
  {
    get
    {
      return _enable_menu_cafe;
    }
    set
    {
      __isset.enable_menu_cafe = true;
      this._enable_menu_cafe = value;
    }
  }

  public bool Enable_invite_event
  {
    get
    {
      return _enable_invite_event;
    }
    set
    {
      __isset.enable_invite_event = true;
      this._enable_invite_event = value;
    }
  }

  /// <summary>
  /// Presence flags. Because every field here is a bool, these flags are the only thing that
  /// distinguishes "set to false" from "not provided".
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool enable_guild_skill;
    public bool enable_menu_cafe;
    public bool enable_invite_event;
  }

  /// <summary>
  /// Uses the numeric keys "1" to "3" in schema mode and the field names otherwise. Each value is
  /// cast straight to bool, so the JSON entry is expected to be a boolean.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_enable_guild_skill = null;
    if (use_schema) {
      key_enable_guild_skill = "1";
    }else {
      key_enable_guild_skill = "enable_guild_skill";
    }
    if (_value[key_enable_guild_skill] != null) {
      this.__isset.enable_guild_skill = true;
      Enable_guild_skill = (bool)_value[key_enable_guild_skill];
    }
    string key_enable_menu_cafe = null;
    if (use_schema) {
      key_enable_menu_cafe = "2";
    }else {
      key_enable_menu_cafe = "enable_menu_cafe";
    }
    if (_value[key_enable_menu_cafe] != null) {
      this.__isset.enable_menu_cafe = true;
      Enable_menu_cafe = (bool)_value[key_enable_menu_cafe];
    }
    string key_enable_invite_event = null;
    if (use_schema) {
      key_enable_invite_event = "3";
    }else {
      key_enable_invite_event = "enable_invite_event";
    }
    if (_value[key_enable_invite_event] != null) {
      this.__isset.enable_invite_event = true;
      Enable_invite_event = (bool)_value[key_enable_invite_event];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // Loops until Stop. All three IDs accept only TType.Bool, and any other type or ID is
      // skipped.
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Bool) {
            Enable_guild_skill = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Enable_menu_cafe = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Bool) {
            Enable_invite_event = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Closes the field after it was read or skipped, before the next header.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgEventSwitch");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // No null check is needed for value types. For example, after setting only Enable_menu_cafe =
    // false, the output holds field 2 alone with the value false.
    if (__isset.enable_guild_skill) {
      field.Name = "enable_guild_skill";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Enable_guild_skill);
      oprot.WriteFieldEnd();
    }
    if (__isset.enable_menu_cafe) {
      field.Name = "enable_menu_cafe";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Enable_menu_cafe);
      oprot.WriteFieldEnd();
    }
    if (__isset.enable_invite_event) {
      field.Name = "enable_invite_event";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Enable_invite_event);
      oprot.WriteFieldEnd();
    }
    // Stop marker that ends Read's loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all three values. An unassigned toggle shows False, the same as one that was set to
  /// false.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgEventSwitch(");
    __sb.Append("Enable_guild_skill: ");
    __sb.Append(Enable_guild_skill);
    __sb.Append(",Enable_menu_cafe: ");
    __sb.Append(Enable_menu_cafe);
    __sb.Append(",Enable_invite_event: ");
    __sb.Append(Enable_invite_event);
    __sb.Append(")");
    return __sb.ToString();
  }

}
