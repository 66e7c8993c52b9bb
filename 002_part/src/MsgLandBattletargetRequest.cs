/*
 * Holds a battle_id string, an is_auto_mode bool and an int target as fields 1 to 3, converting
 * them from LitJson data and to and from a Thrift stream. Each setter raises its __isset flag.
 * Write uses those flags to decide what to send: the string also needs a non-null value, while the
 * bool and int are sent whenever their flag is up, even when they hold false or 0.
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
public class MsgLandBattletargetRequest : TBase
{
  /// <summary>
  /// The bool and int fields default to false and 0, so only their flags show whether a value was
  /// actually given.
  /// </summary>
  private string _battle_id;
  private bool _is_auto_mode;
  private int _target;

  public MsgLandBattletargetRequest() {
  }

  public string Battle_id
  {
    get
    {
      return _battle_id;
    }
    set
    {
      __isset.battle_id = true;
      this._battle_id = value;
    }
  }

  public bool Is_auto_mode
  {
    get
    {
      return _is_auto_mode;
    }
    set
    {
      __isset.is_auto_mode = true;
      this._is_auto_mode = value;
    }
  }

  public int Target
  {
    get
    {
      return _target;
    }
    set
    {
      __isset.target = true;
      this._target = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool battle_id;
    public bool is_auto_mode;
    public bool target;
  }

  /// <summary>
  /// With use_schema the three keys are "1", "2" and "3", otherwise the field names. Each value is
  /// read only when non-null, so absent fields keep their earlier values and flags.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_battle_id = null;
    if (use_schema) {
      key_battle_id = "1";
    }else {
      key_battle_id = "battle_id";
    }
    if (_value[key_battle_id] != null) {
      this.__isset.battle_id = true;
      Battle_id = (string)_value[key_battle_id];
    }
    string key_is_auto_mode = null;
    if (use_schema) {
      key_is_auto_mode = "2";
    }else {
      key_is_auto_mode = "is_auto_mode";
    }
    if (_value[key_is_auto_mode] != null) {
      this.__isset.is_auto_mode = true;
      // LitJson's explicit conversions here expect a JSON boolean for is_auto_mode and a JSON
      // integer for target.
      Is_auto_mode = (bool)_value[key_is_auto_mode];
    }
    string key_target = null;
    if (use_schema) {
      key_target = "3";
    }else {
      key_target = "target";
    }
    if (_value[key_target] != null) {
      this.__isset.target = true;
      Target = (int)_value[key_target];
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
      // Each id is accepted only with its expected wire type: String for 1, Bool for 2 and I32 for
      // 3. Mismatches and unknown ids are skipped so later fields still line up.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Battle_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Bool) {
            Is_auto_mode = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Target = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgLandBattletargetRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Battle_id != null && __isset.battle_id) {
      field.Name = "battle_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle_id);
      oprot.WriteFieldEnd();
    }
    // Checking only the flag means Is_auto_mode = false, once set, is still written as a Bool
    // field with id 2.
    if (__isset.is_auto_mode) {
      field.Name = "is_auto_mode";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_auto_mode);
      oprot.WriteFieldEnd();
    }
    // Likewise Target = 0, once set, is written; a target never set is omitted.
    if (__isset.target) {
      field.Name = "target";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Target);
      oprot.WriteFieldEnd();
    }
    // The field stop closes the struct for the reader's loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandBattletargetRequest(");
    __sb.Append("Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(",Is_auto_mode: ");
    // Bools append as "True" or "False", and an unset Target shows as 0, the same as a target set
    // to 0.
    __sb.Append(Is_auto_mode);
    __sb.Append(",Target: ");
    __sb.Append(Target);
    __sb.Append(")");
    return __sb.ToString();
  }

}
