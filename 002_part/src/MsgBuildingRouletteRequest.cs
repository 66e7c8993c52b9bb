/*
 * Carries a roulette request: a free-use flag and a roulette identifier, converted between LitJson
 * trees, Thrift streams and a readable string. The readers fill both fields through their
 * properties, which raise the __isset flags, and Write uses those flags to decide what to send.
 * The bool is sent whenever its flag is set, even when it is false, while the string must also be
 * non-null.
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
public class MsgBuildingRouletteRequest : TBase
{
  private bool _is_free_use;
  private string _roulette_id;

  public MsgBuildingRouletteRequest() {
  }

  public bool Is_free_use
  {
    get
    {
      return _is_free_use;
    }
    set
    {
      __isset.is_free_use = true;
      this._is_free_use = value;
    }
  }

  public string Roulette_id
  {
    get
    {
      return _roulette_id;
    }
    set
    {
      __isset.roulette_id = true;
      this._roulette_id = value;
    }
  }

  /// <summary>
  /// For Is_free_use the flag is the only way to tell an explicit false from a value that was never
  /// assigned, since both read as false.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool is_free_use;
    public bool roulette_id;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_is_free_use = null;
    // Under use_schema the keys are "1" and "2", matching the Thrift IDs. Otherwise the field
    // names are used.
    if (use_schema) {
      key_is_free_use = "1";
    }else {
      key_is_free_use = "is_free_use";
    }
    if (_value[key_is_free_use] != null) {
      this.__isset.is_free_use = true;
      Is_free_use = (bool)_value[key_is_free_use];
    }
    string key_roulette_id = null;
    if (use_schema) {
      key_roulette_id = "2";
    }else {
      key_roulette_id = "roulette_id";
    }
    if (_value[key_roulette_id] != null) {
      this.__isset.roulette_id = true;
      Roulette_id = (string)_value[key_roulette_id];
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
          // ID 1 is accepted only as Bool and ID 2 only as String. A mismatched type is skipped
          // and the property is left untouched.
          if (field.Type == TType.Bool) {
            Is_free_use = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Roulette_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgBuildingRouletteRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // There is no null check because a bool cannot be null. An explicit false is written as long
    // as the flag is set.
    if (__isset.is_free_use) {
      field.Name = "is_free_use";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_free_use);
      oprot.WriteFieldEnd();
    }
    if (Roulette_id != null && __isset.roulette_id) {
      field.Name = "roulette_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Roulette_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBuildingRouletteRequest(");
    __sb.Append("Is_free_use: ");
    // Is_free_use prints as True or False through bool's ToString, whether or not it was ever set.
    __sb.Append(Is_free_use);
    __sb.Append(",Roulette_id: ");
    __sb.Append(Roulette_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
