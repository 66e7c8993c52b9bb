/*
 * Carries one optional string, Effect_id, to and from LitJson data and the Thrift binary protocol.
 * Assigning the property raises its __isset flag. Write emits field 1 only when that flag is set
 * and the value is non-null. Read(TProtocol) fills the property from field 1 when the wire type is
 * String and skips everything else until the stop marker.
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
public class MsgBattleGlobalEffect : TBase
{
  private string _effect_id;

  public MsgBattleGlobalEffect() {
  }

  public string Effect_id
  {
    get
    {
      return _effect_id;
    }
    set
    {
      __isset.effect_id = true;
      this._effect_id = value;
    }
  }

  /// <summary>
  /// Presence flags; on a fresh instance every flag is false, so Write then emits only the field
  /// stop.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool effect_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_effect_id = null;
    // With use_schema the field ID "1" is the JSON key; otherwise the field name is.
    if (use_schema) {
      key_effect_id = "1";
    }else {
      key_effect_id = "effect_id";
    }
    if (_value[key_effect_id] != null) {
      this.__isset.effect_id = true;
      Effect_id = (string)_value[key_effect_id];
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
          if (field.Type == TType.String) {
            Effect_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgBattleGlobalEffect");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Effect_id != null && __isset.effect_id) {
      field.Name = "effect_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Effect_id);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the field loop in Read(TProtocol).
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattleGlobalEffect(");
    __sb.Append("Effect_id: ");
    __sb.Append(Effect_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
