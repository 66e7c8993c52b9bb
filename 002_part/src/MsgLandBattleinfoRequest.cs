/*
 * Carries one optional string, battle_id, as field 1, read from LitJson data or a Thrift stream
 * and written to a Thrift stream. The setter raises __isset.battle_id, and Write sends the string
 * only when that flag is up and the value is non-null.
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
public class MsgLandBattleinfoRequest : TBase
{
  private string _battle_id;

  public MsgLandBattleinfoRequest() {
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool battle_id;
  }

  /// <summary>
  /// Looks the value up under "1" when use_schema is true, otherwise under "battle_id". A null
  /// value leaves Battle_id and its flag unchanged.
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
          // Only a String-typed field 1 is taken; a mismatched type, or any other id, is skipped
          // so the next field header is read correctly.
          if (field.Type == TType.String) {
            Battle_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgLandBattleinfoRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Assigning null through the setter raises the flag, but the null check keeps the field off
    // the wire.
    if (Battle_id != null && __isset.battle_id) {
      field.Name = "battle_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Battle_id);
      oprot.WriteFieldEnd();
    }
    // The field stop ends the reader's loop on the other side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandBattleinfoRequest(");
    __sb.Append("Battle_id: ");
    __sb.Append(Battle_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
